/*
 * Renders ButtonWithBackgroundStyle and registers itself as the element's Datasource. This lets
 * shared code switch the button between a green enabled look and a muted disabled look. Unlike the
 * ButtonWithBackground renderer, both methods here leave the native button enabled and clickable.
 * Only the colors, padding and background drawable change. A new button starts in the disabled
 * look.
 */
using branebex;
using branebex.Android;
using Android.Graphics;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(ButtonWithBackgroundStyle), typeof(ButtonWithBackgroundStyleRenderer))]
namespace branebex.Android
{
    public class ButtonWithBackgroundStyleRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer, ButtonWithBackgroundStyleDatasource
    {
        ButtonWithBackgroundStyle _thisButton;

        /// <summary>
        /// Null until OnElementChanged runs; until then both methods return without doing anything.
        /// </summary>
        public global::Android.Widget.Button btn { get; set; }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged (e);

            if(e.OldElement == null)
            {
                _thisButton = (ButtonWithBackgroundStyle)Element;
                _thisButton.Datasource = this;
                btn = Control;
                btn.SetBackgroundResource(Resource.Drawable.ButtonWithBackgroundDisabled);
                Typeface font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Spinnaker-Regular.ttf");
                btn.Typeface = font;

                btn.SetPadding (0, 0, 0, 0);

                // Applies the disabled colors and drawable as soon as the element attaches.
                disableButtonWithBackgroundStyle ();
            }        
        }

        public void enableButtonWithBackgroundStyle()
        {
            if (btn == null) return;

            btn.Enabled = true;
            btn.Clickable = true;
            btn.SetPadding(0, 0, 0, 0);
            _thisButton.IsEnabled = true;
            _thisButton.BackgroundColor = Xamarin.Forms.Color.Transparent;
            _thisButton.BorderColor = UI.Color.AppButtonEnabledGreen.ToFormsColor();
            _thisButton.TextColor = Xamarin.Forms.Color.White;
            btn.SetBackgroundResource(Resource.Drawable.ButtonWithBackgroundEnabled);
            Typeface font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Spinnaker-Regular.ttf");
            btn.Typeface = font;
        }

        /// <summary>
        /// Native Enabled and Clickable are set to true here as well, so a button in this look
        /// still takes taps.
        /// </summary>
        public void disableButtonWithBackgroundStyle()
        {
            if (btn == null) return;

            btn.Enabled = true;
            btn.Clickable = true;
            btn.SetPadding(0, 0, 0, 0);
            _thisButton.IsEnabled = true;
            _thisButton.BackgroundColor = Xamarin.Forms.Color.Transparent;
            _thisButton.BorderColor = UI.Color.AppButtonDisabledGreen.ToFormsColor();
            // The disabled green is used for both the border and the text.
            _thisButton.TextColor = UI.Color.AppButtonDisabledGreen.ToFormsColor();
            btn.SetBackgroundResource(Resource.Drawable.ButtonWithBackgroundDisabled);
            Typeface font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Spinnaker-Regular.ttf");
            btn.Typeface = font;
        }
    }
}
