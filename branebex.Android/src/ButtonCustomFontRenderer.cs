/*
 * Renders ButtonCustomFont as a native Android button with the Spinnaker-Regular asset font and
 * zero padding.
 */
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using branebex;
using branebex.Android;

using Android.Content;
using Android.Runtime;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Widget;


using branebex.UI;

[assembly: ExportRenderer (typeof(ButtonCustomFont), typeof(ButtonCustomFontRenderer))]
namespace branebex.Android
{
	public class ButtonCustomFontRenderer: ButtonRenderer
	{
		private ButtonCustomFont _thisButton;
		public global::Android.Widget.Button btn { get; set; }

		protected override void OnElementChanged (ElementChangedEventArgs<Xamarin.Forms.Button> e)
		{
			base.OnElementChanged (e);

			// OldElement is null only when no element was attached before, so the font and padding
			// are applied once, on first attach.
			if (e.OldElement == null) {
				_thisButton = (ButtonCustomFont)Element;

				btn = Control;

				var font = Typeface.CreateFromAsset (Forms.Context.Assets, "Spinnaker-Regular.ttf");
				btn.SetPadding (0,0,0,0);
				btn.Typeface = font;
			}
		}
	}
}
