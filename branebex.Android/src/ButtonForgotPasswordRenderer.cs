/*
 * Gives ButtonForgotPassword the Spinnaker font on first attachment.
 */
using branebex;
using branebex.Android;
using Android.Graphics;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

[assembly: ExportRenderer (typeof(ButtonForgotPassword), typeof( ButtonForgotPasswordRenderer ))]
namespace branebex.Android{
	public class ButtonForgotPasswordRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer {
		protected override void OnElementChanged (ElementChangedEventArgs<Button> e) {
			base.OnElementChanged (e);

			if(e.OldElement == null) {
				var button = Control;
				var font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Spinnaker-Regular.ttf");

				button.Typeface = font;

				// Only the bottom padding is set, to 60 pixels, which moves the text up inside the
				// button.
				button.SetPadding (0, 0, 0, 60);
			}
		}
	}
}
