/*
 * Keeps the up indicator for PaymentDetailsPage on the default icon. The indicator is set again on
 * element change, each size change and each measure pass. The page receives this renderer as its
 * datasource so it can call setHomeIndicator itself.
 */
using Android.Widget;
using Android.App;
using branebex;
using branebex.Android;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(PaymentDetailsPage), typeof(PaymentDetailsPageRenderer))]
namespace branebex.Android
{
    internal class PaymentDetailsPageRenderer : Xamarin.Forms.Platform.Android.PageRenderer, PaymentDetailsPageDatasource
    {
        int defaultIndicatorResId = Resource.Drawable.Icon_Android16;
		int emptyIndicatorResId = Resource.Drawable.Icon_Android_Empty;

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

            (Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);

			PaymentDetailsPage page = (PaymentDetailsPage)Element;
			// Gives the page a handle to this renderer before the indicator is set.
			page.datasource = this;
            setHomeIndicator();
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // Runs on every size change, so the shared current-page name is rewritten whenever
            // this page is laid out again.
            BraneBexApp.CurrentPage = "PaymentDetailsPage";

            (Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
        }

        protected override void OnMeasure(int a, int b)
        {
            base.OnMeasure (a, b);
            // Measuring happens repeatedly during layout, so this name is kept current while the
            // page is on screen.
            BraneBexApp.CurrentPage = "PaymentDetailsPage";
            
            (Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
        }

        /// <summary>
        /// Called from shared page code through the datasource to restore the default up indicator.
        /// </summary>
        public void setHomeIndicator()
        {
            (Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
        }
    }
}
