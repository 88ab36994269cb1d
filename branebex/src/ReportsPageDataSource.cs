/*
 * Declares the same single setHomeIndicator callback as the payment details datasource.
 */
namespace branebex
{
	public interface ReportsPageDataSource
	{
		void setHomeIndicator();
	}
}
