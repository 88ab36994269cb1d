/*
 * Xamarin.Forms button that passes requests to enable or disable user interaction on to an
 * optional Datasource. While no Datasource is set, both calls do nothing.
 */
using Xamarin.Forms;

namespace branebex
{
    public class ButtonInteractionControlled : Button
    {
		public ButtonInteractionControlledDatasource Datasource;

		public void enableUserInteraction()
		{
			if (Datasource != null)
				Datasource.enableUserInteraction();
		}

		public void disableUserInteraction()
		{
			if (Datasource != null)
				Datasource.disableUserInteraction();
		}
	}
}
