/*
 * Renders ButtonWithBackground and registers itself as the element's Datasource, so shared code
 * can switch the button between an enabled and a disabled look. Each switch changes the native
 * button's Enabled and Clickable flags, the element's colors, and the native background drawable.
 * The font is loaded again on every switch. A new button starts in the disabled look.
 */
using branebex;
using branebex.Android;
using Android.Graphics;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(ButtonWithBackground), typeof(ButtonWithBackgroundRenderer))]
namespace branebex.Android
{
    public class ButtonWithBackgroundRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer, ButtonWithBackgroundDatasource
    {
        /// <summary>
        /// The Forms element, kept so the switch methods can set its colors. It is assigned before
        /// btn, so whenever btn is non-null this field is set too.
        /// </summary>
        ButtonWithBackground _thisButton;

        /// <summary>
        /// The native button. While it is null, every switch method returns without doing anything,
        /// so calls made before the element attaches are ignored.
        /// </summary>
        public global::Android.Widget.Button btn { get; set; }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged (e);

            if(e.OldElement == null)
            {
                _thisButton = (ButtonWithBackground)Element;
                _thisButton.Datasource = this;
                btn = Control;
                // This is the same drawable the disable methods use; ButtonWithBackgroundEnabled is
                // the one the enable methods use.
                btn.SetBackgroundResource(Resource.Drawable.ButtonWithBackgroundDisabled);
                Typeface font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Spinnaker-Regular.ttf");
                btn.Typeface = font;

                btn.SetPadding (0, 0, 0, 0);

                // The button starts in the disabled look, with native Enabled and Clickable both
                // false.
                disableButtonWithBackground ();
            }        
        }

        /// <summary>
        /// Has the same effect as enableButtonWithBackground, and also resets the padding to zero.
        /// </summary>
        public void enableButtonWithBackgroundStyle()
        {
            if (btn == null) return;

            btn.Enabled = true;
            btn.Clickable = true;
            btn.SetPadding(0, 0, 0, 0);
            _thisButton.IsEnabled = true;
            _thisButton.BackgroundColor = Xamarin.Forms.Color.Transparent;
            // In the enabled look, the border is the enabled green and the text is white over the
            // enabled drawable.
            _thisButton.BorderColor = UI.Color.AppButtonEnabledGreen.ToFormsColor();
            _thisButton.TextColor = Xamarin.Forms.Color.White;
            btn.SetBackgroundResource(Resource.Drawable.ButtonWithBackgroundEnabled);
            Typeface font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Spinnaker-Regular.ttf");
            btn.Typeface = font;
        }

        /// <summary>
        /// Has the same effect as disableButtonWithBackground, and also resets the padding to zero.
        /// </summary>
        public void disableButtonWithBackgroundStyle()
        {
            if (btn == null) return;

            btn.Enabled = false;
            btn.Clickable = false;
            btn.SetPadding(0, 0, 0, 0);
            _thisButton.IsEnabled = true;
            _thisButton.BackgroundColor = Xamarin.Forms.Color.Transparent;
            // In the disabled look, both the border and the text use the disabled green.
            _thisButton.BorderColor = UI.Color.AppButtonDisabledGreen.ToFormsColor();
            _thisButton.TextColor = UI.Color.AppButtonDisabledGreen.ToFormsColor();
            btn.SetBackgroundResource(Resource.Drawable.ButtonWithBackgroundDisabled);
            Typeface font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Spinnaker-Regular.ttf");
            btn.Typeface = font;

        }

        public void enableButtonWithBackground()
        {
            if (btn == null) return;

            btn.Enabled = true;
            btn.Clickable = true;
            _thisButton.IsEnabled = true;
            _thisButton.BackgroundColor = Xamarin.Forms.Color.Transparent;
            _thisButton.BorderColor = UI.Color.AppButtonEnabledGreen.ToFormsColor();
            _thisButton.TextColor = Xamarin.Forms.Color.White;
            btn.SetBackgroundResource(Resource.Drawable.ButtonWithBackgroundEnabled);
            Typeface font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Spinnaker-Regular.ttf");
            btn.Typeface = font;
        }

        /// <summary>
        /// Called once from OnElementChanged to set the starting state.
        /// </summary>
        public void disableButtonWithBackground()
        {
            if (btn == null) return;

            btn.Enabled = false;
            btn.Clickable = false;
            _thisButton.IsEnabled = true;
            _thisButton.BackgroundColor = Xamarin.Forms.Color.Transparent;
            _thisButton.BorderColor = UI.Color.AppButtonDisabledGreen.ToFormsColor();
            _thisButton.TextColor = UI.Color.AppButtonDisabledGreen.ToFormsColor();
            btn.SetBackgroundResource(Resource.Drawable.ButtonWithBackgroundDisabled);
            Typeface font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Spinnaker-Regular.ttf");
            btn.Typeface = font;
        }
    }
}
