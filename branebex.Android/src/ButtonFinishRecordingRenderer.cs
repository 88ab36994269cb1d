/*
 * Android renderer for ButtonFinishRecording, registered through the ExportRenderer attribute. On
 * first attachment it zeroes the native button's padding, loads the Spinnaker-Regular.ttf asset as
 * its typeface and sets the ButtonFinishRecording drawable as background.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using branebex;
using branebex.Android;

[assembly: ExportRenderer (typeof(ButtonFinishRecording), typeof(ButtonFinishRecordingRenderer))]

namespace branebex.Android
{
	public class ButtonFinishRecordingRenderer : ButtonRenderer
	{
		ButtonFinishRecording _thisButton;
		global::Android.Widget.Button btn { get; set; }

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
		{
			base.OnElementChanged(e);
			// Styling runs only when there was no previous element, so a renderer reused for a
			// replacement element keeps its earlier setup.
			if (e.OldElement == null)
			{
				this._thisButton = (ButtonFinishRecording)this.Element;
				this.btn = Control;

				Typeface t = Typeface.CreateFromAsset(Forms.Context.Assets, "Spinnaker-Regular.ttf");

				btn.SetPadding (0, 0, 0, 0);
				btn.Typeface = t;
				btn.SetBackgroundResource (Resource.Drawable.ButtonFinishRecording);
			}
		}
	}
}
