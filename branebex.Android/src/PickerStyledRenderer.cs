/*
 * Restyles the native control of PickerStyled with the Textfield drawable as its background, zero
 * padding and the app's blue text color, applied once on first attach.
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
using Android.Graphics.Drawables;
using Android.Text;
using Android.Widget;


using branebex.UI;

[assembly: ExportRenderer (typeof(PickerStyled), typeof(PickerStyledRenderer))]
namespace branebex.Android
{
	public class PickerStyledRenderer : PickerRenderer
	{
		public Picker customPicker { get; set; }
		protected override void OnElementChanged (ElementChangedEventArgs<Picker> e)
		{
			base.OnElementChanged (e);

			if (e.OldElement == null) {
				var nativeEditText = Control;
				// Clearing the background first removes the platform's default field drawable
				// before the Textfield drawable is set.
				nativeEditText.SetBackgroundDrawable (null);
				var frameImage = Resources.GetDrawable (Resource.Drawable.Textfield) as AnimationDrawable;
				nativeEditText.SetPadding (0, 0, 0, 0);
				nativeEditText.SetBackgroundDrawable (frameImage);

				nativeEditText.SetTextColor(branebex.UI.Color.AppBlue.ToFormsColor().ToAndroid());
			}
		}

	}
}
