/*
 * Android renderer for ButtonTryAgain. On first attachment it zeroes the native button's padding,
 * gives it the Spinnaker-Regular.ttf typeface from the app assets and sets the ButtonTryAgain
 * drawable as its background.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using branebex;
using branebex.Android;

[assembly: ExportRenderer (typeof(ButtonTryAgain), typeof(ButtonTryAgainRenderer))]

namespace branebex.Android
{
	public class ButtonTryAgainRenderer : ButtonRenderer
	{
		ButtonTryAgain _thisButton;
		global::Android.Widget.Button btn { get; set; }

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
		{
			base.OnElementChanged(e);
			// Skipped when the renderer moves from an old element to a new one.
			if (e.OldElement == null)
			{
				this._thisButton = (ButtonTryAgain)this.Element;
				this.btn = Control;
			
				Typeface t = Typeface.CreateFromAsset(Forms.Context.Assets, "Spinnaker-Regular.ttf");

				btn.SetPadding (0, 0, 0, 0);
				btn.Typeface = t;
				btn.SetBackgroundResource (Resource.Drawable.ButtonTryAgain);
			}
		}
	}
}
