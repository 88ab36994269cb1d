/*
 * Hands this renderer to ReportsPage as its datasource and sets the action bar's home indicator to
 * the empty drawable on attach. Shared page code can call setHomeIndicator through that datasource
 * to reapply it. The size and measure overrides only call the base class.
 */
using branebex;
using branebex.Android;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Android.App;
using Android.Views;

[assembly: ExportRenderer (typeof(ReportsPage), typeof(ReportsPageRenderer))]
namespace branebex.Android
{
	internal class ReportsPageRenderer : PageRenderer, ReportsPageDataSource
	{
		protected override void OnElementChanged (ElementChangedEventArgs<Page> e)
		{
			base.OnElementChanged (e);

			// The cast relies on the ExportRenderer attribute pairing this renderer with
			// ReportsPage.
			var element = (ReportsPage)Element;
			element.datasource = this;

			setHomeIndicator ();
		}		

		protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged (w, h, oldw, oldh);
		}

		protected override void OnMeasure (int a, int b)
		{
			base.OnMeasure (a, b);
		}
			
		public void setHomeIndicator(){
			var emptyIndicatorResId = Resource.Drawable.Icon_Android_Empty;	
			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(emptyIndicatorResId);
		}
	}
}
