/*
 * Registers a renderer for RoundedBoxView that adds nothing to BoxRenderer, so the view is drawn
 * as a plain box.
 */
using Android.Content;
using Android.App;
using Android.Widget;
using branebex;
using branebex.Android;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;


[assembly: ExportRenderer(typeof(RoundedBoxView), typeof (RoundedBoxViewRenderer))]
namespace branebex.Android
{
    internal class RoundedBoxViewRenderer : Xamarin.Forms.Platform.Android.BoxRenderer
    {
    }
}
