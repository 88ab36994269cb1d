/*
 * Keeps the action bar's home-as-up indicator on the empty drawable for ReceiptPage. The indicator
 * is set on attach and again on every resize and measure pass. Those passes also store
 * "ReceiptPage" in BraneBexApp.CurrentPage, so both values are reapplied each time the page is
 * laid out.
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

[assembly: ExportRenderer (typeof(ReceiptPage), typeof(ReceiptPageRenderer))]
namespace branebex.Android
{
	public class ReceiptPageRenderer : PageRenderer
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

			BraneBexApp.CurrentPage = "ReceiptPage";
			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(emptyIndicatorResId);
		}

		protected override void OnMeasure (int a, int b)
		{
			base.OnMeasure (a, b);

			BraneBexApp.CurrentPage = "ReceiptPage";
			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(emptyIndicatorResId);
		}
	}
}
