/*
 * Walks the user through speaking a card number, expiry month, expiry year and CVV, one
 * CaptureCCNumber step at a time, on a modal page. When a step raises DataCaptured, its handler
 * stores the value and validates it. A valid value hides that step and starts recording the next
 * one; an invalid value shows an alert and leaves the step in place. The Validate events only
 * check the value and alert. After a valid CVV, the page stops listening, hands the four values to
 * paymentDetailsPage and closes itself.
 */
using System;

using Xamarin.Forms;


using branebex.UI.ContentViews;

namespace branebex
{
	public class VoiceCapturePage : ContentPage
	{
		/// <summary>
		/// Static, so every instance of this page shares it; each constructor call replaces it with
		/// the engine from DependencyService.
		/// </summary>
		public static IVoiceRecognition VoiceRecognition;

		public PaymentDetailsPage paymentDetailsPage;
		private CaptureCCNumber cardVC;
		private CaptureCCNumber expiryMonthVC;
		private CaptureCCNumber expiryYearVC;
		private CaptureCCNumber cvvVC;


		private String cardnumber;
		private string expiryMonth;
		private string expiryYear;
		private String cvvval;

		public VoiceCapturePage ()
		{
			this.Title = Strings.Get("kVoiceCaptureTitle");
			this.ToolbarItems.Add (new ToolbarItem {
				Name = Strings.Get ("kVoiceCaptureCancelButton"),
				Command = new Command (() => OnDismiss ())
			});

			// Setup the voice recognization engine
			VoiceCapturePage.VoiceRecognition = DependencyService.Get<IVoiceRecognition> ();
			// Listening starts at once but is suspended on the next call; all four steps receive
			// this same engine.
			VoiceCapturePage.VoiceRecognition.StartListening();

			// Mute for now
			VoiceCapturePage.VoiceRecognition.SuspendRecognition();

			BackgroundColor = Color.FromRgb(249, 249, 249);

			ScrollView sv = new ScrollView { VerticalOptions = LayoutOptions.FillAndExpand };

			StackLayout stackLayout = new StackLayout { 
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(0, 0, 0, 0)
			};

			var spinner = new ActivityIndicator {
				Color = branebex.UI.Color.DarkBlue.ToFormsColor (),
				IsEnabled = true,
				IsRunning = false,
				IsVisible = false
			};
			stackLayout.Children.Add (spinner);

			// The card step passes null where the other steps pass a second prompt string.
			cardVC = new CaptureCCNumber (VoiceCapturePage.VoiceRecognition, Strings.Get ("kVoiceCaptureCCPrompt"), null, Strings.Get ("kVoiceCaptureCCLabel"), Strings.Get ("kVoiceCaptureRecord"), Strings.Get ("kVoiceCaptureCCExpMonth"), CaptureCCNumber.CaptureType.CardNumber);
			cardVC.VerticalOptions = LayoutOptions.FillAndExpand;
			cardVC.DataCaptured += CC_Captured;
			cardVC.ValidateCCEvent += CC_CapturedValidate;
			stackLayout.Children.Add (cardVC);

			expiryMonthVC = new CaptureCCNumber (VoiceCapturePage.VoiceRecognition, Strings.Get ("kVoiceCaptureExpMonthPrompt"), Strings.Get ("kVoiceCaptureExpMonthPrompt2"), Strings.Get ("kVoiceCaptureExpMonthLabel"), Strings.Get ("kVoiceCaptureRecord"), Strings.Get ("kVoiceCaptureExpMonthExpYear"), CaptureCCNumber.CaptureType.ExpirationMonth);
			expiryMonthVC.VerticalOptions = LayoutOptions.FillAndExpand;
			expiryMonthVC.DataCaptured += ExpiryMonth_Captured;
			expiryMonthVC.ValidateMonthEvent += ExpiryMonth_CapturedValidate;
			stackLayout.Children.Add(expiryMonthVC);

			expiryYearVC = new CaptureCCNumber (VoiceCapturePage.VoiceRecognition, Strings.Get ("kVoiceCaptureExpYearPrompt"), Strings.Get ("kVoiceCaptureExpYearPrompt2"), Strings.Get ("kVoiceCaptureExpYearLabel"), Strings.Get ("kVoiceCaptureRecord"), Strings.Get ("kVoiceCaptureExpYearCVV"), CaptureCCNumber.CaptureType.ExpirationYear);
			expiryYearVC.VerticalOptions = LayoutOptions.FillAndExpand;
			expiryYearVC.DataCaptured += ExpiryYear_Captured;
			expiryYearVC.ValidateYearEvent += ExpiryYear_CapturedValidate;
			stackLayout.Children.Add(expiryYearVC);

			cvvVC = new CaptureCCNumber (VoiceCapturePage.VoiceRecognition, Strings.Get ("kVoiceCaptureCVVPrompt"), Strings.Get ("kVoiceCaptureCVVPrompt2"), Strings.Get ("kVoiceCaptureCVVLabel"), Strings.Get ("kVoiceCaptureCVVPaymentDetails"), Strings.Get ("kVoiceCaptureCVVPaymentDetails2"), CaptureCCNumber.CaptureType.CVV);
			cvvVC.VerticalOptions = LayoutOptions.FillAndExpand;
			cvvVC.DataCaptured += CVV_Captured;
			cvvVC.ValidateCVVEvent += CVV_CapturedValidate;
			stackLayout.Children.Add(cvvVC);

			this.BackgroundColor = Xamarin.Forms.Color.White;
			sv.Content = stackLayout;
			this.Content = sv;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Only the card step starts here; each later step is started by the previous step's
			// DataCaptured handler once its value validates.
			this.cardVC.StartRecording();
		}

		void OnDismiss()
		{
			// Stops the listening started in the constructor before the modal closes, so no step
			// keeps capturing after cancel.
			VoiceCapturePage.VoiceRecognition.StopListening();
			Navigation.PopModalAsync ();
		}

		void CC_Captured(object sender, EventArgs e)
		{
			cardnumber = cardVC.CapturedValue;

			// On an invalid number this step stays visible and the expiry month step is not
			// started.
			if (ValidateCCN (cardnumber)) {
				cardVC.IsVisible = false;
				expiryMonthVC.StartRecording ();

			} else {
				// setup alert
				DependencyService.Get<IAppExtensions> ().DisplayAlert (Strings.Get("kVoiceCaptureInvalidCCTitle"), Strings.Get("kVoiceCaptureInvalidCCMessage"), Strings.Get("kVoiceCaptureInvalidCCOk"), "");
			}
		}

		/// <summary>
		/// The capture and validate handlers both write the same field, so whichever runs last sets
		/// the stored card number.
		/// </summary>
		void CC_CapturedValidate(object sender, EventArgs e)
		{
			cardnumber = cardVC.CapturedValue;

			if (ValidateCCN (cardnumber)) {
				//Ok - do nothing

			} else {
				// setup alert
				DependencyService.Get<IAppExtensions> ().DisplayAlert (Strings.Get("kVoiceCaptureInvalidCCTitle"), Strings.Get("kVoiceCaptureInvalidCCMessage"), Strings.Get("kVoiceCaptureInvalidCCOk"), "");
			}
		}

		void ExpiryMonth_Captured(object sender, EventArgs e)
		{
			expiryMonth = expiryMonthVC.CapturedValue;

			if (ValidateMonth (expiryMonth)) {
				expiryMonthVC.IsVisible = false;
				expiryYearVC.StartRecording ();

			} else {
				// setup alert
				DependencyService.Get<IAppExtensions> ().DisplayAlert (Strings.Get("kVoiceCaptureInvalidCCTitle"), Strings.Get("kVoiceCaptureInvalidMonthMessage"), Strings.Get("kVoiceCaptureInvalidCCOk"), "");
			}
		}

		void ExpiryMonth_CapturedValidate(object sender, EventArgs e)
		{
			expiryMonth = expiryMonthVC.CapturedValue;

			if (ValidateMonth (expiryMonth)) {
				//OK - do nothing


			} else {
				// setup alert
				DependencyService.Get<IAppExtensions> ().DisplayAlert (Strings.Get("kVoiceCaptureInvalidCCTitle"), Strings.Get("kVoiceCaptureInvalidMonthMessage"), Strings.Get("kVoiceCaptureInvalidCCOk"), "");
			}
		}

		void ExpiryYear_Captured(object sender, EventArgs e)
		{
			expiryYear = expiryYearVC.CapturedValue;

			if (ValidateYear (expiryYear)) {
				expiryYearVC.IsVisible = false;
				cvvVC.StartRecording ();

			} else {
				// setup alert
				DependencyService.Get<IAppExtensions> ().DisplayAlert (Strings.Get("kVoiceCaptureInvalidCCTitle"), Strings.Get("kVoiceCaptureInvalidYearMessage"), Strings.Get("kVoiceCaptureInvalidCCOk"), "");
			}
		}

		void ExpiryYear_CapturedValidate(object sender, EventArgs e)
		{
			expiryYear = expiryYearVC.CapturedValue;

			if (ValidateYear (expiryYear)) {
				// OK - do nothing

			} else {
				// setup alert
				DependencyService.Get<IAppExtensions> ().DisplayAlert (Strings.Get("kVoiceCaptureInvalidCCTitle"), Strings.Get("kVoiceCaptureInvalidYearMessage"), Strings.Get("kVoiceCaptureInvalidCCOk"), "");
			}
		}

		/// <summary>
		/// async void, so the alert and PopModalAsync are awaited inside, but the code raising
		/// DataCaptured cannot await this handler or catch its exceptions.
		/// </summary>
		async void CVV_Captured(object sender, EventArgs e)
		{
			cvvval = cvvVC.CapturedValue;

			if (ValidateCVV (cvvval)) {
				// get data
				string cc = "";
				string cv = "";
				// Fallbacks used when a stored expiry value is empty or out of range: month 1 and
				// year 15.
				uint em = 1;
				uint ey = 15;

				// CC Number
				if (!String.IsNullOrEmpty(cardnumber)) {
					cc = cardnumber;
				}

				// CVV
				if (!String.IsNullOrEmpty(cvvval)) {
					cv = cvvval;
				}

				// Expiry month
				if (!String.IsNullOrEmpty(expiryMonth)) {
					// Convert.ToUInt32 throws on non-numeric text, unlike the TryParse in
					// ValidateMonth. The 1 to 12 check repeats ValidateMonth's range, so a value
					// such as 13 keeps the fallback of 1.
					UInt32 tempem = Convert.ToUInt32(expiryMonth);
					if (tempem > 0 && tempem < 13) {
						em = tempem;
					}
				}

				// Expiry year
				if (!String.IsNullOrEmpty(expiryYear)) {
					UInt32 tempey = Convert.ToUInt32(expiryYear);
					// Same 2014 to 2099 range as ValidateYear; a two-digit value such as 25 fails
					// the check and leaves ey at 15.
					if (tempey > 2013 && tempey <= 2099) {
						ey = tempey;
					}
				}

				// Listening stops before the values are handed over and the page pops, so
				// recognition does not run on after this page closes.
				VoiceCapturePage.VoiceRecognition.StopListening();

				// data captured
				paymentDetailsPage.onCardVoiceCaptured (cc, em, ey, cv);

				// dismiss
				await Navigation.PopModalAsync ();

			} else {
				// setup alert
				await DependencyService.Get<IAppExtensions> ().DisplayAlert (Strings.Get("kVoiceCaptureInvalidCCTitle"), Strings.Get("kVoiceCaptureInvalidCVVMessage"), Strings.Get("kVoiceCaptureInvalidCCOk"), "");
			}
		}

		void CVV_CapturedValidate(object sender, EventArgs e)
		{
			cvvval = cvvVC.CapturedValue;

			if (ValidateCVV (cvvval)) {
				// OK - do nothing


			} else {
				// setup alert
				DependencyService.Get<IAppExtensions> ().DisplayAlert (Strings.Get("kVoiceCaptureInvalidCCTitle"), Strings.Get("kVoiceCaptureInvalidCVVMessage"), Strings.Get("kVoiceCaptureInvalidCCOk"), "");
			}	
		}
			
		//Credit card number validation code (Luhn check)
		public bool ValidateCCN(string cardNumber)
		{
			//quick fix
			if(string.IsNullOrEmpty(cardNumber))
			{
				return false;
			}

			// At most 16 digits are kept and non-digit characters such as spaces or dashes are
			// skipped, so 4111 1111 1111 1111 is read as 16 digits; a 17th digit makes the check
			// fail at once.
			byte[] digits = new byte[16];
			int count = 0;

			for (int i = 0; i < cardNumber.Length; ++i)
			{
				if (Char.IsDigit(cardNumber, i))
				{
					if (count == 16)
						return false;
					
					digits[count++] = byte.Parse(cardNumber[i].ToString());
				}
			}

			int sum = 0;

			for (int i = count - 1; i >= 0; --i)
			{
				// i % 2 == count % 2 picks every second digit going left from the rightmost,
				// starting with the second from the right. For 79927398713 (count 11) the doubled
				// indices are 1, 3, 5, 7 and 9, and 9 doubles to 18, added as 1+8=9. The doubled
				// digits give 28 and the rest give 42, a total of 70, so the number passes.
				if (i % 2 == count % 2)
				{
					int j = digits[i] * 2;
					sum += j / 10 + j % 10;
				}
				else
				{
					sum += digits[i];
				}
			}

			return sum % 10 == 0;
		}

		public bool ValidateMonth(string month)
		{
			int testval;

			//quick fix
			if(string.IsNullOrEmpty(month))
			{
				return false;
			} else {
				// Non-numeric input fails. Only 1 to 12 is accepted.
				if (!int.TryParse (month, out testval) || testval < 1 || testval > 12) {
					return false;
				} else {
					return true;
				}
			}
		}

		public bool ValidateYear(string year)
		{
			int testval;

			//quick fix
			if(string.IsNullOrEmpty(year))
			{
				return false;
			} else {
				// Only a four-digit year from 2014 to 2099 is accepted. A two-digit year such as
				// 25 fails, and so does non-numeric input.
				if (!int.TryParse (year, out testval) || testval < 2014 || testval > 2099) {
					return false;
				} else {
					return true;
				}
			}
		}

		public bool ValidateCVV(string cvv)
		{
			//quick fix
			if(string.IsNullOrEmpty(cvv))
			{
				return false;
			}

			// Only the length is checked, so any 3 or 4 characters pass, such as 123 or 1234,
			// while 12 or 12345 fail.
			if (cvv.Length < 3 || cvv.Length > 4) {
				return false;
			}

			return true;
		}
	}
}
