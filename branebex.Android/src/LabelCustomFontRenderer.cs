/*
 * Renders LabelCustomFont as a native TextView whose typeface comes from an asset named after the
 * label's font family, using the label's size and color and no padding. A TextChanged handler
 * reapplies that styling and copies the element's text in whenever the native text differs from
 * the last text seen.
 */
using System;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using branebex;
using branebex.Android;

using Android.Content;
using Android.Runtime;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Widget;


using branebex.UI;

[assembly: ExportRenderer (typeof(LabelCustomFont), typeof(LabelCustomFontRenderer))]
namespace branebex.Android
{
	public class LabelCustomFontRenderer: LabelRenderer
	{
		private LabelCustomFont _thisLabel;
		private TextView nativeTextView;

		protected override void OnElementChanged (ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged (e);

			if (Control != null) {
				_thisLabel = (LabelCustomFont)Element;

				nativeTextView = Control;

				// A FontFamily of "Lato-Black" loads the asset Lato-Black.ttf, so the asset must
				// exist under that name.
				var fontFile = _thisLabel.Font.FontFamily+".ttf";
				float fontSize = Convert.ToSingle(_thisLabel.Font.FontSize);
				var textColor = _thisLabel.TextColor;
				var font = Typeface.CreateFromAsset (Forms.Context.Assets, fontFile );

				nativeTextView.Typeface = font;
				nativeTextView.TextSize = fontSize;
				nativeTextView.SetTextColor (textColor.ToAndroid());
				nativeTextView.SetPadding(0,0,0,0);
				nativeTextView.Text = _thisLabel.Text;

				SetNativeControl (nativeTextView);

				// The handler captures oldText and updates it before setting Text; the TextChanged
				// raised by that assignment then finds no difference and stops.
				var oldText = nativeTextView.Text;
				nativeTextView.TextChanged += (sender, evt)
				=> {
					if (oldText != nativeTextView.Text) {
						nativeTextView.Typeface = font;
						nativeTextView.TextSize = fontSize;
						nativeTextView.SetTextColor (textColor.ToAndroid());
						nativeTextView.SetPadding(0,0,0,0);

						oldText = _thisLabel.Text;
						nativeTextView.Text = _thisLabel.Text;
					}
				};
			}
		}
	}
}
