/*
 * Launcher activity that starts Xamarin.Forms, loads localized strings and shows the main page
 * inside a NavigationPage, then records device version data on BraneBexApp. Back navigation is
 * steered by the page name in BraneBexApp.CurrentPage and by action-bar item titles compared with
 * localized strings, and leaving the payment details page needs a confirmation dialog. Card scan
 * results come back through OnActivityResult and go to the payment details page held in
 * BraneBexApp.PhotoCaptureCurrentPageContext.
 */
namespace branebex.Android
{
	using global::Android.App;
	using global::Android.Content;
	using global::Android.Content.PM;
	using global::Android.Content.Res;
	using global::Android.OS;
	using global::Android.Hardware.Display;
	using global::Android.Runtime;
	using global::Android.Views;
	using global::Android.Widget;

	using Card.IO;

	using Xamarin;
	using Xamarin.Forms;
	using Xamarin.Forms.Platform.Android;

	using System;

	/// <summary>
	/// Orientation and screen size changes are declared as handled, so rotation calls
	/// OnConfigurationChanged instead of recreating the activity and rerunning OnCreate.
	/// </summary>
	[Activity (Label = "Contoso Pay", MainLauncher = true, ConfigurationChanges=(ConfigChanges.Orientation | ConfigChanges.ScreenSize))]
    public class MainActivity : AndroidActivity
	{
        /// <summary>
        /// Set in OnCreate, so getInstance returns null before the first OnCreate and the most
        /// recently created activity afterwards.
        /// </summary>
        private static MainActivity _mainActivityInstance;
        public static MainActivity getInstance()
        {
            return MainActivity._mainActivityInstance;
        }

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

            MainActivity._mainActivityInstance = this;

			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls;

			global::ResourceIdManager.UpdateIdValues();

            // Forms must be initialized before the NavigationPage is built and before
            // DependencyService is queried below.
            Xamarin.Forms.Forms.Init (this, bundle);

			branebex.Android.Strings.LoadStringsFromStream(this.Assets.Open("strings.xml"));

			SetPage (new NavigationPage(BraneBexApp.GetMainPage ()));

            DependencyService.Get<IAppExtensions>().lockPortraitOrientation();

			BraneBexApp.AndroidOSVersion = global::Android.OS.Build.VERSION.Release;
			BraneBexApp.AndroidAPIVersion = global::Android.OS.Build.VERSION.Sdk;
			BraneBexApp.AndroidDeviceModel = global::Android.OS.Build.Model;
			BraneBexApp.isAndroid43 = false;

			// Either check suffices: a release of "4.3.1" with SDK "18" still sets the flag
			// through the SDK comparison.
			if (BraneBexApp.AndroidOSVersion == "4.3" || BraneBexApp.AndroidAPIVersion == "18")
			{
				BraneBexApp.isAndroid43 = true;
			}
		}
			
		/// <summary>
		/// Per the Android guidelines, use the back arrow in the action bar for "Up"-style navigation
		/// </summary>		
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			string kSettingsTitle = branebex.Strings.Get ("kSettingsTitle");
			string kPaymentDetailsTitle = branebex.Strings.Get ("kPaymentDetailsTitle");
			string kSignatureTitle = branebex.Strings.Get ("kSignatureTitle");
			string kReceiptTitle = branebex.Strings.Get ("kReceiptTitle");
			string kPrivacyPolicyWebPageTitle = branebex.Strings.Get ("kPrivacyPolicyWebPageTitle");
			string kTermsOfUseWebPageTitle = branebex.Strings.Get ("kTermsOfUseWebPageTitle");
			string kVoiceCaptureTitle = branebex.Strings.Get ("kVoiceCaptureTitle");

			string itemTitle = "";

			if (item.TitleFormatted != null)
			{
				itemTitle = item.TitleFormatted.ToString();
			}

			// Items are identified by their displayed title rather than an id, so these branches
			// depend on the localized strings matching the titles the pages show.
			if (kSettingsTitle == itemTitle || 
				kPrivacyPolicyWebPageTitle == itemTitle ||
				kTermsOfUseWebPageTitle == itemTitle ||
				kVoiceCaptureTitle == itemTitle
			   )
			{
				// Calls the base implementation directly, so the page checks in this class's
				// OnBackPressed override are bypassed.
				base.OnBackPressed ();
				return false;
			}
			else if (kSignatureTitle == itemTitle)
			{
				base.OnBackPressed ();
				return false;
			}
			else if (kReceiptTitle == itemTitle)
			{
				// On the receipt page the up arrow returns false without any navigation.
				return false;
			}
			else if (kPaymentDetailsTitle == itemTitle)
			{
				LayoutInflater li = LayoutInflater.From(Xamarin.Forms.Forms.Context);

				var view = li.Inflate (Resource.Layout.customLayout, null);
				var tv = (TextView)view.FindViewById(Resource.Id.info);
				tv.SetHorizontallyScrolling (false);
				tv.SetHeight (200);
				tv.TextAlignment = global::Android.Views.TextAlignment.Center;
				tv.Text = branebex.Strings.Get ("kPaymentDetailsDIsmissAlertMessage");


				//Prepare the alert box
				AlertDialog.Builder alertbox = new AlertDialog.Builder (this);
				alertbox.SetView (view);
				alertbox.SetTitle (branebex.Strings.Get ("kPaymentDetailsDIsmissAlertTitle"));

				//Set a listner for Yes button
				alertbox.SetPositiveButton (branebex.Strings.Get ("kPaymentDetailsDIsmissAlertYes"), 
					(object sender, DialogClickEventArgs e) => {

					// Runs before CurrentPage changes, while it still reads PaymentDetailsPage.
					this.dismissPaymentDetailsPage ();
					BraneBexApp.CurrentPage = "BraneBexPage";
					// Replaces the action-bar up indicator with the empty drawable after leaving
					// the page.
					int emptyIndicatorResId = Resource.Drawable.Icon_Android_Empty;
					(Xamarin.Forms.Forms.Context as AndroidActivity).ActionBar.SetHomeAsUpIndicator (emptyIndicatorResId);

				});

				//Set a listner for No button
				alertbox.SetNegativeButton (branebex.Strings.Get ("kPaymentDetailsDIsmissAlertNo"), 
					(object sender, DialogClickEventArgs e) => {
					return;
				});

				alertbox.Show ();
				return false;
			}
			return base.OnOptionsItemSelected(item);
		}


		/// <summary>
		/// Only forwards to the base; it is reached because of the ConfigurationChanges flags on
		/// the activity.
		/// </summary>
		public override void OnConfigurationChanged(Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);
		}

		public override bool OnCreateOptionsMenu(IMenu menu) 
		{
			return base.OnCreateOptionsMenu (menu);
		}

		public override void OnBackPressed()
		{
			// Hardware back on the payment details page asks for confirmation; Yes pops the page
			// and resets CurrentPage, No only closes the dialog.
			if (BraneBexApp.CurrentPage == "PaymentDetailsPage")
			{
				LayoutInflater li = LayoutInflater.From(Xamarin.Forms.Forms.Context);

				var view = li.Inflate (Resource.Layout.customLayout, null);
				var tv = (TextView)view.FindViewById(Resource.Id.info);
				tv.SetHorizontallyScrolling (false);
				tv.SetHeight (200);
				tv.TextAlignment = global::Android.Views.TextAlignment.Center;
				tv.Text = branebex.Strings.Get ("kPaymentDetailsDIsmissAlertMessage");


				//Prepare the alert box
				AlertDialog.Builder alertbox = new AlertDialog.Builder (this);
				alertbox.SetView (view);
				alertbox.SetTitle (branebex.Strings.Get ("kPaymentDetailsDIsmissAlertTitle"));

				//Set a listner for Yes button
				alertbox.SetPositiveButton (branebex.Strings.Get ("kPaymentDetailsDIsmissAlertYes"), 
					(object sender, DialogClickEventArgs e) => {

						this.dismissPaymentDetailsPage ();
						BraneBexApp.CurrentPage = "BraneBexPage";
						int emptyIndicatorResId = Resource.Drawable.Icon_Android_Empty;
						this.ActionBar.SetHomeAsUpIndicator (emptyIndicatorResId);

					});

				//Set a listner for No button
				alertbox.SetNegativeButton (branebex.Strings.Get ("kPaymentDetailsDIsmissAlertNo"), 
					(object sender, DialogClickEventArgs e) => {
						return;
					});

				alertbox.Show ();
				return;
			}
			else if (BraneBexApp.CurrentPage == "BraneBexPage" ||
			    BraneBexApp.CurrentPage == "ReportsPage"
				)
			{
				return;
			}
			else if (BraneBexApp.CurrentPage == "ReceiptPage")
			{
				return;
			}

			// Every other page, including WebViewPage, gets the default back behavior.
			base.OnBackPressed ();
		}

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Any non-null result intent is treated as a card scan result, whatever the request
            // and result codes; a null intent is taken as a cancelled scan.
            if (data != null)
            {
                CreditCard scanResult = data.GetParcelableExtra(CardIOActivity.ExtraScanResult).JavaCast<CreditCard>();

				// Never log a raw card number
              	System.Console.WriteLine ("Scanned: " + scanResult.RedactedCardNumber);

				// The result goes to the page kept in PhotoCaptureCurrentPageContext, which must
				// be a PaymentDetailsPage for this cast to succeed.
				PaymentDetailsPage paymentDetailsPage = (PaymentDetailsPage)BraneBexApp.PhotoCaptureCurrentPageContext;

                uint month = System.Convert.ToUInt32(scanResult.ExpiryMonth);
                uint year = System.Convert.ToUInt32(scanResult.ExpiryYear);

				paymentDetailsPage.onCardPhotoScanned (scanResult.CardNumber, month, year, scanResult.Cvv);
				return;
			}
			System.Console.WriteLine ("Scanning Canceled!");
        }

		/// <summary>
		/// Uses the base back handler, because this class's override would still see
		/// PaymentDetailsPage and open the confirmation dialog again.
		/// </summary>
		private void dismissPaymentDetailsPage ()
		{
			base.OnBackPressed ();
		}
	}
}
