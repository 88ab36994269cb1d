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
	/// <summary>
	/// Loads the label's FontFamily as a ".ttf" asset and keeps font, size, colour and zero padding
	/// after the text changes.
	/// </summary>
	public class LabelCustomFontRenderer: LabelRenderer
	{
		private LabelCustomFont _thisLabel;
		private TextView nativeEditText;

		protected override void OnElementChanged (ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged (e);

			if (Control != null) {
				_thisLabel = (LabelCustomFont)Element;

				nativeEditText = Control;

				// FontFamily must name an asset file without its extension, for example
				// "Lato-Black" for "Lato-Black.ttf".
				var fontFile = _thisLabel.Font.FontFamily+".ttf";
				float fontSize = Convert.ToSingle(_thisLabel.Font.FontSize);
				var textColor = _thisLabel.TextColor;
				var font = Typeface.CreateFromAsset (Forms.Context.Assets, fontFile );

				nativeEditText.Typeface = font;
				nativeEditText.TextSize = fontSize;
				nativeEditText.SetTextColor (textColor.ToAndroid());
				nativeEditText.SetPadding(0,0,0,0);
				nativeEditText.Text = _thisLabel.Text;

				SetNativeControl (nativeEditText);

				// Comparing with oldText keeps the handler from reacting again to the Text it sets
				// itself.
				var oldText = nativeEditText.Text;
				nativeEditText.TextChanged += (sender, evt)
				=> {
					if (oldText != nativeEditText.Text) {
						nativeEditText.Typeface = font;
						nativeEditText.TextSize = fontSize;
						nativeEditText.SetTextColor (textColor.ToAndroid());
						nativeEditText.SetPadding(0,0,0,0);

						oldText = _thisLabel.Text;
						// oldText is updated before Text is set, so the TextChanged raised by this
						// assignment sees no change.
						nativeEditText.Text = _thisLabel.Text;
					}
				};
			}
		}
	}
}
