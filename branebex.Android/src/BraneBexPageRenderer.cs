/*
 * Keeps the action bar's home-as-up indicator on the empty drawable while BraneBexPage is shown.
 * The indicator is set when an element attaches. It is set again on every resize and measure pass,
 * which also writes "BraneBexPage" into BraneBexApp.CurrentPage, so both are reapplied whenever
 * the page is laid out.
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

[assembly: ExportRenderer (typeof(BraneBexPage), typeof(BraneBexPageRenderer))]
namespace branebex.Android
{
	internal class BraneBexPageRenderer : PageRenderer
	{
		private int defaultIndicatorResId = Resource.Drawable.Icon_Android16;	
		private int emptyIndicatorResId = Resource.Drawable.Icon_Android_Empty;	

		/// <summary>
		/// Context must be the AndroidActivity, or the as-cast yields null and the indicator call
		/// throws.
		/// </summary>
		protected override void OnElementChanged (ElementChangedEventArgs<Page> e)
		{
			base.OnElementChanged (e);

			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(emptyIndicatorResId);
		}

		protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged (w, h, oldw, oldh);

			BraneBexApp.CurrentPage = "BraneBexPage";
			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(emptyIndicatorResId);
		}

		protected override void OnMeasure (int a, int b)
		{
			base.OnMeasure (a, b);

			BraneBexApp.CurrentPage = "BraneBexPage";
			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(emptyIndicatorResId);
		}
	}
}
