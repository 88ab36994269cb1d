/*
 * Every Forms Button on Android gets the Spinnaker font and zero padding. One shared touch
 * listener copies the element's Text onto the native button at the start of each press.
 */
using System;
using branebex.Android;
using Android.Graphics;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(Button), typeof(ButtonFontRenderer))]
namespace branebex.Android
{
	/// http://forums.xamarin.com/discussion/19456/button-click-state-with-custom-renderer
    public class ButtonFontRenderer : Xamarin.Forms.Platform.Android.ButtonRenderer
    {
        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged (e);
			if (e.OldElement == null)
			{
				var button = Control;
				var font = Typeface.CreateFromAsset (Xamarin.Forms.Forms.Context.Assets, "Spinnaker-Regular.ttf");

				button.SetPadding(0,0,0,0);

				button.Typeface = font;

				// One listener instance, created lazily on first use, serves every button this
				// renderer sets up.
				button.SetOnTouchListener(TouchListener.Instance.Value);
			}        
		}

		class TouchListener : Java.Lang.Object, global::Android.Views.View.IOnTouchListener
		{
			public static readonly System.Lazy<TouchListener> Instance = 
				new System.Lazy<TouchListener>(() => new TouchListener());


			public bool OnTouch(global::Android.Views.View v, MotionEvent e)
			{
				// Acts only on Down events, and only when the native view's Tag holds a
				// ButtonRenderer.
				if (v.Tag is ButtonRenderer renderer && e.Action == MotionEventActions.Down)
				{
					renderer.Control.Text = renderer.Element.Text;
				}
				// Returning false leaves the touch unconsumed, so the button's normal press and
				// click handling still runs.
				return false;
			}

		}
	}
}
