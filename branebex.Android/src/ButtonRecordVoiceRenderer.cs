/*
 * Android renderer for ButtonRecordVoice that styles the native button like the other button
 * renderers and also serves as the element's datasource. Shared code reaches the renderer through
 * that Datasource property and calls setRecordImage or setLastStepImage to swap the background
 * drawable; both also reapply the typeface and zero padding.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using branebex;
using branebex.Android;

[assembly: ExportRenderer (typeof(ButtonRecordVoice), typeof(ButtonRecordVoiceRenderer))]

namespace branebex.Android
{
	public class ButtonRecordVoiceRenderer : ButtonRenderer, ButtonRecordVoiceDatasource
	{
		ButtonRecordVoice _thisButton;
		global::Android.Widget.Button btn { get; set; }

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
		{
			base.OnElementChanged(e);
			if (e.OldElement == null)
			{
				this._thisButton = (ButtonRecordVoice)this.Element;
				// Datasource is assigned before Control is stored, but both image methods return
				// early while btn is still null, so calls made before setup have no effect.
				this._thisButton.Datasource = this;

				this.btn = Control;

				Typeface t = Typeface.CreateFromAsset(Forms.Context.Assets, "Spinnaker-Regular.ttf");

				btn.SetPadding (0, 0, 0, 0);
				btn.Typeface = t;
				btn.SetBackgroundResource (Resource.Drawable.ButtonRecordVoice);
			}
		}

		public void setRecordImage ()
		{
			if (this.btn == null)
				return;
			
			Typeface t = Typeface.CreateFromAsset(Forms.Context.Assets, "Spinnaker-Regular.ttf");
			this.btn.Typeface = t;
			this.btn.SetPadding (0, 0, 0, 0);
			btn.SetBackgroundResource (Resource.Drawable.ButtonRecordVoice);
		}

		public void setLastStepImage ()
		{
			if (this.btn == null)
				return;
			
			Typeface t = Typeface.CreateFromAsset(Forms.Context.Assets, "Spinnaker-Regular.ttf");
			this.btn.Typeface = t;
			this.btn.SetPadding (0, 0, 0, 0);
			btn.SetBackgroundResource (Resource.Drawable.ButtonRecordVoiceLastStep);
		}
	}
}
