/*
 * Sets up SignaturePage on Android. When the element is assigned, the page gets this renderer as
 * its datasource, the screen is locked to landscape, the default up indicator is set and the
 * action bar icon is hidden. Later size changes and measure passes record the page as current and
 * set the indicator again. The page can then show or hide the icon through setHomeIcon.
 */
using System;
using Android.Content;
using Android.App;
using branebex;
using branebex.Android;

using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(SignaturePage), typeof (SignaturePageRenderer))]
namespace branebex.Android
{
    public class SignaturePageRenderer : Xamarin.Forms.Platform.Android.PageRenderer, SignaturePageDatasource
    {
        private Int32 defaultIndicatorResId = Resource.Drawable.Icon_Android16;
		public Int32 emptyIndicatorResId = Resource.Drawable.Icon_Android_Empty;

        protected override void OnElementChanged (ElementChangedEventArgs<Page> e) {
            base.OnElementChanged (e);

            SignaturePage signaturePage = (SignaturePage)Element;
            // Must be set before the page can call setHomeIcon.
            signaturePage.datasource = this;

            // The landscape lock goes through the platform IAppExtensions service.
            DependencyService.Get<IAppExtensions>().lockLandscapeOrientation();

            (Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
            // The action bar icon starts hidden; the page can show it later through
            // setHomeIcon(true).
            setHomeIcon (false);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // Rewritten on each size change, so the shared current-page name follows this page
            // whenever it is laid out.
            BraneBexApp.CurrentPage = "SignaturePage";

            (Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
        }

        protected override void OnMeasure(int a, int b)
        {
            base.OnMeasure (a, b);
            // Measure passes run often, so the page name and up indicator are set again many times
            // per layout.
            BraneBexApp.CurrentPage = "SignaturePage";

            (Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
        }

        /// <summary>
        /// show selects drawable HomeIcon; otherwise HomeIconHidden is used.
        /// </summary>
        public void setHomeIcon (Boolean show) {
            // Both branches replace the action bar icon itself, not the up indicator.
            if (show) {
                int showResId = Resource.Drawable.HomeIcon;
                (Context as AndroidActivity).ActionBar.SetIcon(showResId);
            } else {
                int hideResId = Resource.Drawable.HomeIconHidden;
                (Context as AndroidActivity).ActionBar.SetIcon(hideResId);
            }
        }
    }
}
