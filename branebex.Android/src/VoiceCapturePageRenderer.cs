/*
 * Prepares voice recognition for VoiceCapturePage and keeps the action bar on the default
 * Icon_Android16 home indicator. On attach it fetches the IVoiceRecognition service from
 * DependencyService, stores it in the static VoiceCapturePage.VoiceRecognition and initialises it
 * with the activity context. Resize and measure passes set CurrentPage to "VoiceCapturePage" and
 * reapply the indicator.
 */
using branebex;
using branebex.Android;




using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(VoiceCapturePage), typeof(VoiceCapturePageRenderer))]
namespace branebex.Android
{
    public class VoiceCapturePageRenderer : PageRenderer
    {
		private int defaultIndicatorResId = Resource.Drawable.Icon_Android16;	
		private int emptyIndicatorResId = Resource.Drawable.Icon_Android_Empty;	

		protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);

			// The lookup and Initialize run on every element change. The cast requires the
			// registered service to be the Android VoiceRecognition class; any other type throws
			// InvalidCastException.
			VoiceCapturePage.VoiceRecognition = DependencyService.Get<IVoiceRecognition>();
			var voiceRecognition = (VoiceRecognition)VoiceCapturePage.VoiceRecognition;
			voiceRecognition.Initialize (Context);

			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
        }

		protected override void OnSizeChanged (int w, int h, int oldw, int oldh)
		{
			base.OnSizeChanged (w, h, oldw, oldh);

			BraneBexApp.CurrentPage = "VoiceCapturePage";
			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
		}

		protected override void OnMeasure (int a, int b)
		{
			base.OnMeasure (a, b);

			BraneBexApp.CurrentPage = "VoiceCapturePage";
			(Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator(defaultIndicatorResId);
		}
    }
}
