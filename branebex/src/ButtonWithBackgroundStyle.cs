/*
 * Xamarin.Forms button that passes the enabling and disabling of its background style on to an
 * optional Datasource. Both calls do nothing while Datasource is null.
 */
using Xamarin.Forms;

namespace branebex
{
	public class ButtonWithBackgroundStyle : Button
	{
		public ButtonWithBackgroundStyleDatasource Datasource;

		public void enableButtonWithBackgroundStyle()
		{
			if (Datasource != null)
				Datasource.enableButtonWithBackgroundStyle();
		}

		public void disableButtonWithBackgroundStyle()
		{
			if (Datasource != null)
				Datasource.disableButtonWithBackgroundStyle();
		}
	}
}
