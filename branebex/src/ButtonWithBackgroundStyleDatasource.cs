/*
 * Two parameterless callbacks that enable or disable a button's background style.
 */
namespace branebex
{
	public interface ButtonWithBackgroundStyleDatasource
	{
		void enableButtonWithBackgroundStyle();
		void disableButtonWithBackgroundStyle();
	}
}
