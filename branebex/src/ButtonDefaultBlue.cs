/*
 * Button that forwards enable and disable to its Datasource field; while that field is null, both
 * calls do nothing.
 */
using Xamarin.Forms;

namespace branebex
{
	public interface ButtonDefaultBlueDatasource {
		void enable();
		void disable();
	}

	public class ButtonDefaultBlue : Button
	{
		public ButtonDefaultBlueDatasource Datasource;

		public void enable() {
			if (Datasource != null) {
				Datasource.enable();
			}
		}
		public void disable() {
			if (Datasource != null) {
				Datasource.disable();
			}
		}

		public ButtonDefaultBlue ()
		{
		}
	}
}
