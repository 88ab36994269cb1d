/*
 * Button that passes requests for its record image or last-step image to the Datasource field;
 * while that field is null, either request does nothing.
 */
using Xamarin.Forms;

namespace branebex
{
	public interface  ButtonRecordVoiceDatasource {
		void setRecordImage();
		void setLastStepImage();
	}

	public class ButtonRecordVoice : Button
	{
		public ButtonRecordVoiceDatasource Datasource;

		public void setRecordImage() {
			if (Datasource != null) {
				Datasource.setRecordImage();

			}
		}

		public void setLastStepImage () {
			if (Datasource != null) {
				Datasource.setLastStepImage();
			}
		}

		public ButtonRecordVoice ()
		{
		}
	}
}
