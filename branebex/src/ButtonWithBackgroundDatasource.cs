/*
 * Toggles a button and its style; the style members repeat ButtonWithBackgroundStyleDatasource
 * without inheriting it.
 */
namespace branebex
{
	public interface ButtonWithBackgroundDatasource
	{
		void enableButtonWithBackground();
		void disableButtonWithBackground();

		void enableButtonWithBackgroundStyle();
		void disableButtonWithBackgroundStyle();
	}
}
