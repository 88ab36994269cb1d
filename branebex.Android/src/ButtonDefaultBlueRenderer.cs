/*
 * Renders ButtonDefaultBlue as a native button in the Spinnaker-Regular font with the ButtonBlue
 * background. It hands itself to the element as Datasource, so shared code can call enable and
 * disable to switch between the ButtonBlue and ButtonBlueDisable backgrounds. Those calls take
 * effect only after the first OnElementChanged has stored the native control in btn.
 */
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using branebex;
using branebex.Android;

using Android.Content;
using Android.Runtime;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Widget;


using branebex.UI;

[assembly: ExportRenderer (typeof(ButtonDefaultBlue), typeof(ButtonDefaultBlueRenderer))]
namespace branebex.Android
{
	public class ButtonDefaultBlueRenderer: ButtonRenderer, ButtonDefaultBlueDatasource
	{
		private ButtonDefaultBlue _thisButton;
		private global::Android.Widget.Button btn { get; set; }

		protected override void OnElementChanged (ElementChangedEventArgs<Xamarin.Forms.Button> e)
		{
			base.OnElementChanged (e);

			if (e.OldElement == null) {
				_thisButton = (ButtonDefaultBlue)Element;
				// This registration is the only route by which shared code reaches enable and
				// disable.
				_thisButton.Datasource = this;

				btn = Control;

				var font = Typeface.CreateFromAsset (Forms.Context.Assets, "Spinnaker-Regular.ttf");
				btn.SetPadding (0,0,0,0);
				btn.Typeface = font;

				btn.SetBackgroundResource (Resource.Drawable.ButtonBlue);
			}
		}

		public void enable()
		{
			// Before the first attach btn is still null, so the call does nothing.
			if (btn == null) {
				return;
			}
			var font = Typeface.CreateFromAsset (Forms.Context.Assets, "Spinnaker-Regular.ttf");
			btn.Typeface = font;
			btn.SetBackgroundResource (Resource.Drawable.ButtonBlue);
		}

		public void disable()
		{
			if (btn == null) {
				return;
			}
			var font = Typeface.CreateFromAsset (Forms.Context.Assets, "Spinnaker-Regular.ttf");
			btn.Typeface = font;
			btn.SetBackgroundResource (Resource.Drawable.ButtonBlueDisable);
		}
	}
}
