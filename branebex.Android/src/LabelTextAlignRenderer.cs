/*
 * Styles each LabelTextAlign on Android with the Lato Light font, green text, zero padding and
 * centered text alignment. The styling runs whenever a native control exists, so it is applied
 * again each time the element changes.
 */
using branebex;
using Android.Text;
using Android.Graphics;
using branebex.Android;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Runtime;
using Android.Content;
using Android.OS;
using Android.Views.Animations;
using Java.Lang;

[assembly: ExportRenderer(typeof(LabelTextAlign), typeof(LabelTextAlignRenderer))]
namespace branebex.Android
{
    public class LabelTextAlignRenderer : Xamarin.Forms.Platform.Android.LabelRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                var label = Control;
				// The font is loaded from the app's assets again on every element change.
				var font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Lato Light.ttf");

                label.Typeface = font;
				
				// The text and size are read before the font change and then written back to the
				// same control.
				var currentText = Control.Text;
				var textSize = Control.TextSize;
				label.Text = currentText;
				label.TextSize = textSize;
                label.SetTextColor(global::Android.Graphics.Color.Green);
                label.SetPadding(0,0,0,0);
                // Centers the text through the view's TextAlignment property.
                label.TextAlignment = global::Android.Views.TextAlignment.Center;

                label.TextChanged += delegate(object sender, global::Android.Text.TextChangedEventArgs evt)
                {
                    return;
                };
            }
        }
    }
}
