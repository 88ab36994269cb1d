/*
 * Renders ButtonUnderlined with underlined Spinnaker text and no padding. The setup runs whenever
 * a native control exists, so it is applied again on each element change.
 */
using branebex;
using branebex.Android;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using Color = Android.Graphics.Color;
using AView = Android.Views.View;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;


[assembly: ExportRenderer(typeof(ButtonUnderlined), typeof(ButtonUnderlinedRenderer))]
namespace branebex
{
    public class ButtonUnderlinedRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer {
        public global::Android.Widget.Button btn { get; set; }

        protected override void OnElementChanged (ElementChangedEventArgs<Xamarin.Forms.Button> e) {
            base.OnElementChanged (e);

            if(Control != null) {
                var button = Control;
                // The underline flag is added to the flags already set, such as anti-aliasing.
                button.PaintFlags |= PaintFlags.UnderlineText;
                // Zero padding on every side removes the native button's default inner spacing.
                button.SetPadding(0,0,0,0);
                // The font comes from the app's assets through the renderer's own Context.
                var font = Typeface.CreateFromAsset (Context.Assets, "Spinnaker-Regular.ttf");

                button.SetPadding (0, 0, 0, 0);

                button.Typeface = font;
            }
        }
    }
}
