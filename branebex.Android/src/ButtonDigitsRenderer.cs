/*
 * Renders ButtonDigits as a native button with a plain white background, zero padding and the
 * Spinnaker-Regular asset font, set once on first attach.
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
using Android.Graphics.Drawables;
using Android.Widget;


using branebex.UI;

[assembly: ExportRenderer (typeof(ButtonDigits), typeof(ButtonDigitsRenderer))]
namespace branebex.Android
{
	public class ButtonDigitsRenderer: ButtonRenderer
	{
		private ButtonDigits _thisButton;
		public global::Android.Widget.Button btn { get; set; }

		protected override void OnElementChanged (ElementChangedEventArgs<Xamarin.Forms.Button> e)
		{
			base.OnElementChanged (e);

			if (e.OldElement == null) {
				_thisButton = (ButtonDigits)Element;

				btn = Control;

				var font = Typeface.CreateFromAsset (Forms.Context.Assets, "Spinnaker-Regular.ttf");
				btn.SetPadding (0,0,0,0);
				// A plain color replaces the button's background drawable, so the default platform
				// button look is dropped.
				btn.SetBackgroundColor (global::Android.Graphics.Color.White);
				btn.Typeface = font;
			}
		}
	}
}
