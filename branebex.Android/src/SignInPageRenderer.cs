/*
 * Shows the default Icon_Android16 home-as-up indicator on SignInPage. The indicator is set on
 * attach and reapplied on every resize and measure pass. Those passes also record "SignInPage" in
 * BraneBexApp.CurrentPage, so both stay in step with each layout of the page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using branebex;
using branebex.Android;

using Android.Runtime;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Graphics;

[assembly: ExportRenderer(typeof(SignInPage), typeof(SignInPageRenderer))]
namespace branebex.Android
{
	internal class SignInPageRenderer:PageRenderer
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

			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
		}

		protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged (w, h, oldw, oldh);

			BraneBexApp.CurrentPage = "SignInPage";
			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
		}

		protected override void OnMeasure (int a, int b)
		{
			base.OnMeasure (a, b);

			BraneBexApp.CurrentPage = "SignInPage";
			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
		}
	}
}
