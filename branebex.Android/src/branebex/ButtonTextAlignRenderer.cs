/*
 * Renders ButtonTextAlign with centered Spinnaker text and no padding, and routes taps through one
 * shared native click listener. The listener finds the renderer through the native view's Tag. It
 * raises the element's Clicked event with SendClicked, then copies the element's Text back onto
 * the native button.
 */
using System;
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


[assembly: ExportRenderer(typeof(ButtonTextAlign), typeof(ButtonTextAlignRenderer))]
namespace branebex {
    public class ButtonTextAlignRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer {

        public global::Android.Widget.Button btn { get; set; }


        /// <summary>
        /// 
        /// http://forums.xamarin.com/discussion/19456/button-click-state-with-custom-renderer
        /// http://forums.xamarin.com/discussion/63527/underlining-text-in-a-controltemplate-button
        /// </summary>
        protected override void OnElementChanged (ElementChangedEventArgs<Xamarin.Forms.Button> e) {
            base.OnElementChanged (e);

            // The check only requires a native control, so the setup runs again on each element
            // change.
            if(Control != null) {
                var button = Control;
                button.TextAlignment = global::Android.Views.TextAlignment.Center;
                // Android keeps one click listener per view, so this listener replaces any set
                // before it.
                button.SetOnClickListener (ButtonClickListener.Instance.Value);
                button.Text = Element.Text;

                var font = Typeface.CreateFromAsset (Context.Assets, "Spinnaker-Regular.ttf");

                button.SetPadding (0, 0, 0, 0);

                button.Typeface = font;
                Control.Text = Element.Text;
            }
        }

        /// <summary>
        /// Copies the element's Text onto the native control, overwriting whatever the control
        /// currently shows.
        /// </summary>
        private void ForceUpdateText() {
            Control.Text = Element.Text;
        }

        private void HandleClick (object sender, EventArgs e) {
            ForceUpdateText ();
        }

        /// <summary>
        /// Assigns the control's own text back to it each time a child's drawable state changes,
        /// such as on press.
        /// </summary>
        public override void ChildDrawableStateChanged (AView child) {
            base.ChildDrawableStateChanged (child);
            Control.Text = Control.Text;
        }

        class ButtonClickListener : Java.Lang.Object, AView.IOnClickListener {
            public static readonly System.Lazy<ButtonClickListener> Instance =
                new System.Lazy<ButtonClickListener> (() => new ButtonClickListener ());


            public void OnClick (AView v) {
                // Views whose Tag is not this renderer type are ignored.
                if (v.Tag is ButtonTextAlignRenderer renderer) {
                    ButtonTextAlign buttonTextAlign = (ButtonTextAlign)renderer.Element;
                    buttonTextAlign.SendClicked();

                    // The text is restored only after SendClicked has run the element's click
                    // handlers.
                    renderer.ForceUpdateText ();

                }
            }
        }
    }
}
