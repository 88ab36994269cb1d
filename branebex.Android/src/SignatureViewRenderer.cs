using System;
using branebex;
using branebex.Android;
using Android.Views;
using Android.Graphics;
using Xamarin.Forms.Platform.Android;
using System.Drawing;
using Xamarin.Forms;
using Android.Widget;
using System.Timers;


[assembly: ExportRenderer(typeof(SignatureView), typeof (SignatureViewRenderer))]
namespace branebex.Android
{
    /// <summary>
    /// Hosts a SignaturePadView inside a RelativeLayout and serves as the SignatureView's
    /// datasource for clearing and checking the signature.
    /// </summary>
    internal class SignatureViewRenderer : Xamarin.Forms.Platform.Android.ViewRenderer<SignatureView, global::Android.Widget.RelativeLayout>, SignatureViewDatasource
    {
        global::Android.Widget.RelativeLayout layout;

        /// <summary>
        /// Stays true until the timer notices the first stroke. clearSignature resets it so that
        /// the next stroke notifies again.
        /// </summary>
        private Boolean _isClear = true;

        private SignatureView _signatureView;

        public SignaturePad.SignaturePadView Signature { get; set; }

        private System.Timers.Timer _timer;

        ~SignatureViewRenderer(){
            _timer.Stop();
        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<SignatureView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement == null)
            {
                _signatureView = Element;
                _signatureView.Datasource = this;

                // Instantiate the native control and assign it to the Control property with
                // the SetNativeControl method

                layout = new global::Android.Widget.RelativeLayout(Context);

                Signature = new SignaturePad.SignaturePadView(Context);
                // Alpha 0 makes the pad background fully transparent, so the page behind shows
                // through.
                Signature.BackgroundColor = global::Android.Graphics.Color.Argb(0, 0, 0, 0);

                Signature.SignatureLineColor = global::Android.Graphics.Color.Rgb(119, 118, 118);
                Signature.StrokeColor = global::Android.Graphics.Color.Black;

                Signature.ClearLabel.Visibility = ViewStates.Gone;
                Signature.ClearLabel.SetTextColor(global::Android.Graphics.Color.White);

                Signature.SignaturePrompt.Visibility = ViewStates.Visible;
                Signature.SignaturePrompt.SetTextColor(global::Android.Graphics.Color.Rgb(119, 118, 118));

                Signature.SignatureLine.Visibility = ViewStates.Visible;
                Signature.Caption.Visibility = ViewStates.Visible;
                Signature.Caption.SetTextColor(global::Android.Graphics.Color.White);
                Signature.BackgroundImageView.Visibility = ViewStates.Gone;
                // add the canvas to the layout
                layout.AddView(Signature, new global::Android.Views.ViewGroup.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent));

                SetNativeControl(layout);

                // Strokes are detected by polling Points every 200 ms. System.Timers.Timer raises
                // Elapsed on a thread-pool thread, so the check is handed to the UI thread, which
                // alone reads the pad and _isClear and notifies the element.
                _timer = new System.Timers.Timer(200);
                _timer.Elapsed += (o, e) => Device.BeginInvokeOnMainThread(() => OnTimerElapsed(o, e));
                _timer.Start();
            }        
        }

        // The timer is released with the renderer, so it no longer fires or keeps the renderer alive.
        protected override void Dispose(bool disposing)
        {
            if (disposing && _timer != null)
                _timer.Dispose();
            base.Dispose(disposing);
        }

        public void clearSignature()
        {
            // Clears the pad first and then re-arms the one-shot notification.
            Signature.Clear();
            _isClear = true;
        }

        //Verifies if there is a signature in the signature pad
        public Boolean hasSignature()
        {
            // Any recorded point counts, even a single tap.
            if(Signature.Points.Length > 0)
            {
                return true;
            }
            return false;
        }

       /// <summary>
       /// Fires onPointsChanged at most once per cleared pad. For example, a stroke at 0.3 s after
       /// start is reported on the 0.4 s tick, up to 200 ms late.
       /// </summary>
       public void OnTimerElapsed(Object o, EventArgs e)
        {
            if(_isClear && Signature.Points.Length > 0)
            {
                _isClear = false;
                if (_signatureView != null)
                {
                    _signatureView.onPointsChanged();
                }
            }
		}
    }
}
