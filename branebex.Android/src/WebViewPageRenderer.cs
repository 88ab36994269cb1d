/*
 * Android renderer for WebViewPage that sets BraneBexApp.CurrentPage to WebViewPage and the
 * action-bar up indicator to the default icon, so MainActivity's back handling gives this page its
 * default path.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using branebex;
using branebex.Android;

[assembly:ExportRenderer (typeof(WebViewPage), typeof(WebViewPageRenderer))]

namespace branebex.Android
{
	class WebViewPageRenderer : PageRenderer
	{
		/// <summary>
		/// The ids come from the generated Resource class, so they follow the resources on every build.
		/// </summary>
		int defaultIndicatorResId = Resource.Drawable.Icon_Android16;
		int emptyIndicatorResId = Resource.Drawable.Icon_Android_Empty;

		protected override void OnElementChanged (ElementChangedEventArgs<Page> e)
		{
			base.OnElementChanged (e);
			(this.Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator (this.defaultIndicatorResId);
		}

		protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged (w, h, oldw, oldh);
			// Reapplied on each size change and measure, so the page name and icon are restored if
			// other code changed them while this page is shown.
			BraneBexApp.CurrentPage = "WebViewPage";
			(this.Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator (this.defaultIndicatorResId);
		}

		protected override void OnMeasure (int a, int b)
		{
			base.OnMeasure (a, b);
			BraneBexApp.CurrentPage = "WebViewPage";
			(this.Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator (this.defaultIndicatorResId);
		}
	}
}
