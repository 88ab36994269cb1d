/*
 * Xamarin.Forms button whose four enable and disable methods each call the method of the same name
 * on an optional Datasource.
 */
using Xamarin.Forms;

namespace branebex
{
    public class ButtonWithBackground : Button
    {
		/// <summary>
		/// Assigned from outside the class. Every method below checks it for null before each call,
		/// so it can be left unset.
		/// </summary>
		public ButtonWithBackgroundDatasource Datasource;

		public void enableButtonWithBackground()
		{
			if (Datasource != null)
				Datasource.enableButtonWithBackground();
		}

		public void disableButtonWithBackground()
		{
			if (Datasource != null)
				Datasource.disableButtonWithBackground();
		}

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
