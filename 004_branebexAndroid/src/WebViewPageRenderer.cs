using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using branebex;
using branebex.Android;

[assembly:ExportRenderer (typeof(WebViewPage), typeof(WebViewPageRenderer))]

namespace branebex.Android
{
	/// <summary>
	/// Keeps the action-bar up indicator and the shared current-page name in step with this page
	/// whenever it is created, measured or resized.
	/// </summary>
	class WebViewPageRenderer : PageRenderer
	{
		/// <summary>
		/// Raw resource IDs are build-generated, so they must be checked again whenever resources
		/// change.
		/// </summary>
		int defaultIndicatorResId = 2130837721;
		int emptyIndicatorResId = 2130837717;

		protected override void OnElementChanged (ElementChangedEventArgs<Page> e)
		{
			base.OnElementChanged (e);
			((global::Android.App.Activity)this.Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator (this.defaultIndicatorResId);
		}

		protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged (w, h, oldw, oldh);
			// Set on every size and measure pass so back handling in the activity treats this page
			// as the current one.
			BraneBexApp.CurrentPage = "WebViewPage";
			((global::Android.App.Activity)this.Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator (this.defaultIndicatorResId);
		}

		protected override void OnMeasure (int a, int b)
		{
			base.OnMeasure (a, b);
			BraneBexApp.CurrentPage = "WebViewPage";
			((global::Android.App.Activity)this.Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator (this.defaultIndicatorResId);
		}
	}
}
