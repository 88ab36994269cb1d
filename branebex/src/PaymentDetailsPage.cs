using System;
using Xamarin.Forms;
using branebex.API;
using branebex.UI;
using branebex.Extensions;
using Color = Xamarin.Forms.Color;

namespace branebex
{
	/// <summary>
	/// Takes the customer's name and the card for the keypad's amount. The card is typed into the
	/// card field, scanned by the camera or spoken; a scanned or spoken card is put into the field,
	/// so every card is validated by the field. Continue opens the signature page.
	/// </summary>
	public class PaymentDetailsPage : ContentPage
	{
		public Page presentingPage;
		public PaymentDetailsPageDatasource datasource;

		private long _profileId;
		private decimal _amount;

		private BorderedEntry _nameTxt;
		private PKInputView _ccInput;

		private string _cardNumber;
		private uint _expiryMonth;
		private uint _expiryYear;
		private string _cvv;
		private bool _cardValid;

		public PaymentDetailsPage (long profileId, decimal amount)
		{
			_profileId = profileId;
			_amount = amount;

			Title = Strings.Get ("kPaymentDetailsTitle");
			BackgroundColor = Color.FromRgb (249, 249, 249);

			var scrollView = new ScrollView {
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			var layout = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness (20, 10, 20, 10),
				Spacing = 10,
				BackgroundColor = Color.FromRgb (249, 249, 249),
			};

			layout.Children.Add (new LabelCustomFont {
				Text = Strings.Get ("kSettingsTotal"),
				TextColor = UI.Color.AppBlue.ToFormsColor (),
				Font = Device.OnPlatform (Font.OfSize ("Lato-Black", 13), Font.OfSize ("Lato-Black", 13), Font.OfSize ("Lato-Black", 13))
			});
			layout.Children.Add (new LabelCustomFont {
				Text = String.Format ("{0:C}", amount),
				TextColor = UI.Color.AppGreen.ToFormsColor (),
				Font = Device.OnPlatform (Font.OfSize ("Lato", 23), Font.OfSize ("Lato", 23), Font.OfSize ("Lato", 23))
			});

			_nameTxt = new BorderedEntry {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				TextColor = UI.Color.AppGray.ToFormsColor (),
				BackgroundColor = Color.FromRgb (249, 249, 249),
				Placeholder = Strings.Get ("kPaymentDetailsNamePlaceholder"),
				AutoCapitalizeWords = true,
				HeightRequest = 40
			};
			layout.Children.Add (_nameTxt);

			_ccInput = new PKInputView {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = 50,
				Color = UI.Color.PKInputGray.ToFormsColor ()
			};
			layout.Children.Add (_ccInput);

			var scanButton = new ButtonDefaultBlue {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Text = Strings.Get ("kPaymentDetailsScanCardButton"),
				Font = Device.OnPlatform (Font.OfSize ("Spinnaker", 15), Font.SystemFontOfSize (15), Font.SystemFontOfSize (15)),
				TextColor = UI.Color.AppBlue.ToFormsColor (),
				BackgroundColor = Color.White,
				BorderRadius = 3,
				BorderWidth = 1,
				HeightRequest = 40,
				BorderColor = UI.Color.AppBlue.ToFormsColor ()
			};
			// The scan result comes back through MainActivity to onCardPhotoScanned.
			scanButton.Clicked += (sender, args) => {
				DependencyService.Get<IAppExtensions> ().doPhotoCaptureOnPage (this);
			};

			var voiceButton = new ButtonDefaultBlue {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Text = Strings.Get ("kPaymentDetailsVoiceButton"),
				Font = Device.OnPlatform (Font.OfSize ("Spinnaker", 15), Font.SystemFontOfSize (15), Font.SystemFontOfSize (15)),
				TextColor = UI.Color.AppBlue.ToFormsColor (),
				BackgroundColor = Color.White,
				BorderRadius = 3,
				BorderWidth = 1,
				HeightRequest = 40,
				BorderColor = UI.Color.AppBlue.ToFormsColor ()
			};
			// The voice page hands the spoken card to onCardVoiceCaptured and pops itself.
			voiceButton.Clicked += (sender, args) => {
				DependencyService.Get<IAppExtensions> ().requestRecordPermission ((bool granted) => {
					if (!granted)
						return;
					Device.BeginInvokeOnMainThread (() => {
						Navigation.PushModalAsync (new UnanimatedNavigationPage (new VoiceCapturePage { paymentDetailsPage = this }));
					});
				});
			};
			layout.Children.Add (new StackLayout {
				Orientation = StackOrientation.Horizontal,
				Spacing = 10,
				Children = { scanButton, voiceButton }
			});

			// A button that is always enabled, so that a tap without a name or a card says what is
			// missing.
			var continueButton = new ButtonDefaultBlue {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Text = Strings.Get ("kPaymentDetailsContinueButton"),
				Font = Device.OnPlatform (Font.OfSize ("Spinnaker", 20), Font.SystemFontOfSize (20), Font.SystemFontOfSize (20)),
				TextColor = Color.White,
				BorderRadius = 3,
				HeightRequest = 40
			};
			continueButton.Clicked += async (sender, args) => {
				_nameTxt.resignResponder ();
				_ccInput.SyncCardData ();
				await goToSignature ();
			};
			layout.Children.Add (continueButton);

			if (BraneBexApp.isTablet1610) {
				continueButton.HeightRequest = 70;
				continueButton.WidthRequest = 440;
			}

			scrollView.Content = layout;
			Content = scrollView;
		}

		/// <summary>
		/// Goes on only with a name and a card that the card field found valid; otherwise an alert
		/// says what is missing.
		/// </summary>
		async System.Threading.Tasks.Task goToSignature ()
		{
			var customerName = (_nameTxt.Text ?? "").Trim ();
			if (customerName.Length == 0) {
				await DependencyService.Get<IAppExtensions> ().DisplayAlert (Strings.Get ("kPaymentDetailsNameMissingAlertTitle"), Strings.Get ("kPaymentDetailsNameMissingAlertMessage"), Strings.Get ("kOK"), "");
				_nameTxt.Focus ();
				return;
			}
			if (!_cardValid) {
				await DependencyService.Get<IAppExtensions> ().DisplayAlert (Strings.Get ("kPaymentDetailsCardMissingAlertTitle"), Strings.Get ("kPaymentDetailsCardMissingAlertMessage"), Strings.Get ("kOK"), "");
				return;
			}

			// The first word is the first name and the rest the last name.
			var names = customerName.Split (new [] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			var firstName = names [0];
			var lastName = names.Length > 1 ? names [1].Trim () : "";
			int cvv;
			Int32.TryParse (_cvv, out cvv);

			var order = new Order {
				Payment = new PaymentProfile { Id = _profileId },
				Person = new Person { FirstName = firstName, LastName = lastName, FullName = customerName },
				CreditCard = new CreditCard {
					FirstName = firstName,
					LastName = lastName,
					FullName = customerName,
					Number = _cardNumber,
					CardType = cardTypeOf (_cardNumber),
					ExpirationMonth = (int)_expiryMonth,
					ExpirationYear = (int)_expiryYear,
					CVV = cvv
				},
				Amount = _amount
			};

			var signaturePage = new SignaturePage (order, customerName, _cardNumber.GetLast (4), _amount);
			// The receipt casts this to the keypad page to reset it and pop this page.
			signaturePage.presentingPage = presentingPage;
			await Navigation.PushModalAsync (new UnanimatedNavigationPage (signaturePage));
		}

		/// <summary>
		/// The card network from the number's leading digits.
		/// </summary>
		static CardType cardTypeOf (string number)
		{
			if (number.StartsWith ("4"))
				return CardType.Visa;
			if (number.StartsWith ("34") || number.StartsWith ("37"))
				return CardType.AmericanExpress;
			if (number.StartsWith ("6011") || number.StartsWith ("65"))
				return CardType.Discover;
			if (number.StartsWith ("35"))
				return CardType.JCB;
			if (number.StartsWith ("30") || number.StartsWith ("36") || number.StartsWith ("38"))
				return CardType.Diners;
			if (number.Length > 1 && number [0] == '5' && number [1] >= '1' && number [1] <= '5')
				return CardType.MasterCard;
			return CardType.Unknown;
		}

		public void setHomeIndicator ()
		{
			if (datasource != null) {
				datasource.setHomeIndicator ();
			}
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			BraneBexApp.CurrentPage = "PaymentDetailsPage";
			this.setHomeIndicator ();
		}

		/* ---> card sources */
		public void onCardPhotoScanned (string cardNumber, uint expiryMonth, uint expiryYear, string cvv)
		{
			_ccInput.setCC (cardNumber, expiryMonth, expiryYear, cvv);
		}

		public void onCardVoiceCaptured (string cardNumber, uint expiryMonth, uint expiryYear, string cvv)
		{
			_ccInput.setCC (cardNumber, expiryMonth, expiryYear, cvv);
		}

		/// <summary>
		/// The card field reports a complete card that passed its checks.
		/// </summary>
		public void onCardManualCaptured (string cardNumber, uint expiryMonth, uint expiryYear, string cvv, bool isValid)
		{
			_cardNumber = cardNumber;
			_expiryMonth = expiryMonth;
			_expiryYear = expiryYear;
			_cvv = cvv;
			_cardValid = isValid;
		}

		/// <summary>
		/// The card that the field holds now. The field passes isValid with every sync, so the card
		/// stays valid only while it is the one the field last reported valid.
		/// </summary>
		public void updateCCInputData (string cardNumber, uint expiryMonth, uint expiryYear, string cvv, bool isValid)
		{
			var unchanged = _cardValid && cardNumber == _cardNumber && expiryMonth == _expiryMonth && expiryYear == _expiryYear && cvv == _cvv;
			onCardManualCaptured (cardNumber, expiryMonth, expiryYear, cvv, isValid && unchanged);
		}
		/* <--- */
	}
}
