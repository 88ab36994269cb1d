/*
 * Keeps the action bar's home-as-up indicator on the default Icon_Android16 drawable for
 * SettingsPage. The indicator is set on attach and again on every resize and measure pass. Those
 * passes also set BraneBexApp.CurrentPage to "SettingsPage", so the name is current whenever the
 * page is laid out.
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

[assembly: ExportRenderer (typeof(SettingsPage), typeof(SettingsPageRenderer))]
namespace branebex.Android
{
	internal class SettingsPageRenderer : PageRenderer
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

			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
			BraneBexApp.CurrentPage = "SettingsPage";
		}

		protected override void OnMeasure (int a, int b)
		{
			base.OnMeasure (a, b);

			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
			BraneBexApp.CurrentPage = "SettingsPage";
		}
	}
}
