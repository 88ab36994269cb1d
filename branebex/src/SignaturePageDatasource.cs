/*
 * Single callback that shows or hides the home icon according to its flag.
 */
namespace branebex
{
	public interface SignaturePageDatasource
	{
		void setHomeIcon(bool show);
	}
}
