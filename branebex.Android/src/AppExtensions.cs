using Java.Net;
using Java.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Threading.Tasks;
using System.Text;
using System.Security.Cryptography;
using Xamarin.Forms;
using CyviRel;
using Card.IO;
using Android.Content.PM;

[assembly: Xamarin.Forms.Dependency(typeof(branebex.Android.AppExtensions))]
namespace branebex.Android
{
    public class AppExtensions: global::Android.App.Activity, IAppExtensions
    {
        public AppExtensions()
        {
            
        }

        /// <summary>
        /// Keys a SHA-256 HMAC with the UTF-8 bytes of token over the UTF-8 bytes of message and
        /// returns it as Base64; the 32-byte hash always gives a 44-character string.
        /// </summary>
        public string getHash(string token, string message)
        {
            // encoding
            var encoding = new System.Text.UTF8Encoding();
            byte[] keyBytes = encoding.GetBytes(token);
            byte[] messageBytes = encoding.GetBytes(message);

            HMACSHA256 cryptographer = new HMACSHA256(keyBytes);

            byte[] bytes = cryptographer.ComputeHash(messageBytes);

            return Convert.ToBase64String(bytes);
        }

        public void doPhotoCaptureOnPage(Page page)
        {
            // The page is stored before the scanner starts so the scan result can be routed back
            // to it.
            BraneBexApp.PhotoCaptureCurrentPageContext = page;
		
		    var scanIntent = new Intent(Xamarin.Forms.Forms.Context, typeof(CardIOActivity));
		
		    // customize these values to suit your needs.
		    scanIntent.PutExtra("io.card.payment.appToken", "YOUR_CARDIO_APP_TOKEN");
		    // The scanner is asked for expiry and CVV but not a postal code.
		    scanIntent.PutExtra("io.card.payment.requireExpiry", true);
		    scanIntent.PutExtra("io.card.payment.requireCVV", true);
		    scanIntent.PutExtra("io.card.payment.requirePostalCode", false);
		    scanIntent.PutExtra("io.card.payment.useCardIOLogo", true);
		
		    // The request code is arbitrary and is only used within this activity.
		    MainActivity.getInstance().StartActivityForResult(scanIntent, 101);
		
        }

        public void lockPortraitOrientation()
        {
            Activity mainActivity = MainActivity.getInstance();
            mainActivity.RequestedOrientation = ScreenOrientation.Portrait;
        }

        public void lockLandscapeOrientation()
        {
            Activity mainActivity = MainActivity.getInstance();
            mainActivity.RequestedOrientation = ScreenOrientation.Landscape;
        }

        public void dismissReceiptPage(Page page)
        {

        }

        public void requestRecordPermission(PermissionCallback cb)
        {
            
            // The callback is invoked at once with true, without asking the user.
            cb(true);
        }

        public void disablePagePopAnimations()
        {
        }

        public void restorePagePopAnimations()
        {
        }

        public Task<bool> DisplayAlert(string title, string message, string yesBtn, string noBtn)
        {
            var tcs = new TaskCompletionSource<bool>();

            // Inflate the popup using our AXML file and find the text box
            var layoutInflater = LayoutInflater.From(Xamarin.Forms.Forms.Context);
            var popupView =  layoutInflater.Inflate(Resource.Layout.customLayout, null);

            var messageView = popupView.FindViewById<TextView>(Resource.Id.info);
            messageView.SetHorizontallyScrolling(false);
            // Height is in pixels, so the visible text area varies with screen density.
            messageView.SetHeight(200);

            var alert = new global::Android.App.AlertDialog.Builder(Xamarin.Forms.Forms.Context);
            alert.SetTitle(title);
            messageView.Text = message;
            alert.SetView(popupView);

            // A button is added only for a non-empty label; the returned task is completed by one
            // of these handlers, or with false when the dialog is cancelled by back or a tap
            // outside it.
            if (yesBtn != "" && yesBtn != null)
                alert.SetPositiveButton(yesBtn, (senderAlert, args) => { tcs.SetResult(true); });
            if (noBtn != "" && noBtn != null)
                alert.SetNegativeButton(noBtn, (senderAlert, args) => { tcs.SetResult(false); });
            var dialog = alert.Create();
            dialog.CancelEvent += (senderAlert, args) => { tcs.TrySetResult(false); };

            // Show runs on the UI thread so callers off that thread can still open the dialog; the
            // task completes later, when a button is pressed or the dialog is cancelled.
            RunOnUiThread(() => { dialog.Show(); });
            return tcs.Task;
        }

        public void dismissKeyboard()
        {
            MainActivity ma = MainActivity.getInstance();
            var inputManager = (global::Android.Views.InputMethods.InputMethodManager) ma.GetSystemService(global::Android.Content.Context.InputMethodService);
            var focusedView = ma.CurrentFocus;
            // With nothing focused there is no window token to hide the keyboard from, so this
            // does nothing.
            if (focusedView == null)
                return;
            inputManager.HideSoftInputFromWindow(focusedView.WindowToken, global::Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
        }
    }
}
