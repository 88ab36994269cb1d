/*
 * Renders WaveformAnimated as a RelativeLayout holding an ImageView that plays the ScaleGreen
 * frame animation, stretched with FitXy. Everything is built once on first attach. The renderer is
 * typed on BoxView, so it uses only BoxView members of the element.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using branebex;
using branebex.Android;
using branebex.Android.Renderers;

using Android.Widget;
using Android.Graphics.Drawables;
using Android.Views.Animations;
using Android.Views;
using Android.Graphics;
using Android.App;
using Android.Util;

[assembly: ExportRenderer (typeof (WaveformAnimated), typeof (WaveformAnimatedRenderer))]
namespace branebex.Android.Renderers
{
    public class WaveformAnimatedRenderer : ViewRenderer<BoxView, global::Android.Widget.RelativeLayout>
    {
		protected override void OnElementChanged (ElementChangedEventArgs<BoxView> e)
		{
			base.OnElementChanged (e);

			if (e.OldElement == null) {
				// The as-cast gives null unless the ScaleGreen drawable is a frame animation, and
				// Start would then throw.
				var frameImage = Resources.GetDrawable (Resource.Drawable.ScaleGreen) as AnimationDrawable;
				var view = new global::Android.Widget.RelativeLayout (Context);
				var imageView = new ImageView (Context);

				imageView.SetFitsSystemWindows (true);
				imageView.SetImageDrawable (frameImage);
				imageView.SetPadding(0,0,0,0);
				imageView.SetScaleType(ImageView.ScaleType.FitXy);

				// The ImageView's layout size is the full display size in pixels, not the
				// element's bounds.
				var metrics = base.Context.Resources.DisplayMetrics;
				int width = metrics.WidthPixels;
				int height = metrics.HeightPixels;

				var lp = new global::Android.Widget.RelativeLayout.LayoutParams(width, height);

				frameImage.Start ();

				view.AddView(imageView, lp);

				SetNativeControl(view);
			}
		}
    }
}
