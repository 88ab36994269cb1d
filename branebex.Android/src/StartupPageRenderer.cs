/*
 * Sets up StartUpPage on Android. It measures the physical screen in inches and sets the
 * isTablet1610 flag for two aspect ratios, hides the navigation bar for this page and sets the
 * default up indicator. Size changes and measure passes record the page as current.
 */
using System;
using Android.Content;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Util;
using branebex;
using branebex.Android;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(StartUpPage), typeof(StartupPageRenderer))]
namespace branebex.Android
{
    public class StartupPageRenderer : Xamarin.Forms.Platform.Android.PageRenderer
    {
        public object context = null;

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            DisplayMetrics displayMetrics = base.Context.Resources.DisplayMetrics;
            // Pixels divided by dots per inch give the screen's width and height in inches.
            float width = displayMetrics.WidthPixels / displayMetrics.Xdpi;
            float height = displayMetrics.HeightPixels / displayMetrics.Ydpi;
            double twoDecimalScale = Math.Pow(10, 2);
            // The aspect ratio is truncated to two decimals, since twoDecimalScale is 100. For
            // example, 10.0 by 5.88 inches gives 1.7006, which becomes 170 and then 1.7, so the
            // flag is set.
            double ratio = Math.Floor((width / height) * twoDecimalScale) / twoDecimalScale;
            // 0.65 is the portrait form of 1.7. For example, 5.88 by 9.0 inches gives 0.6533,
            // which becomes 65 and then 0.65. Any other ratio clears the flag.
            if (ratio == 0.65 || ratio == 1.7)
            {
                BraneBexApp.isTablet1610 = true;
            }
            else
            {
                // The flag is recomputed on every element change, so a previous true value does
                // not carry over.
                BraneBexApp.isTablet1610 = false;
            }
			
            var newPage = e.NewElement as StartUpPage;
            // The startup page is shown without the navigation bar.
            NavigationPage.SetHasNavigationBar(newPage, false);
            int defaultResId = Resource.Drawable.Icon_Android16;
            (Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultResId);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // Written on every size change and measure pass while the page is laid out.
            BraneBexApp.CurrentPage = "StartUpPage";
        }

        protected override void OnMeasure(int a, int b)
        {
            base.OnMeasure(a, b);
            BraneBexApp.CurrentPage = "StartUpPage";
        }
    }
}
