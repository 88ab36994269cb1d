/*
 * Builds a receipt screen for a finished order that lets the customer either email a receipt or
 * finish without one. The two entries' TextChanged handlers keep the trimmed name and a
 * pattern-checked email in two fields, and they turn the send button on only when both are held.
 * Sending hides the button behind a spinner, passes the order number and stored email to
 * Controller.SendReceipt, and on success pops two modal pages and then resets and pops
 * presentingPage. Done cancels Controller's active requests and leaves by the same route.
 */
using System;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using branebex.API;
using branebex.UI;
using Color = Xamarin.Forms.Color;

namespace branebex
{
	public class ReceiptPage : ContentPage
	{
		// MARK: Properties
		public Page presentingPage;
		/// <summary>
		/// Trimmed address that last matched the email pattern; null until one does, and set back
		/// to null whenever the box is emptied or stops matching.
		/// </summary>
		private string _emailTxt;
		/// <summary>
		/// Starts as the untrimmed customerName passed in; after any edit it holds the trimmed
		/// name, or null when the box is blank.
		/// </summary>
		private string _nameTxt;

		/// <summary>
		/// Hidden until a send starts; it is added right after the send button, so it takes that
		/// slot while the button is hidden.
		/// </summary>
		private ActivityIndicator loadingIndicator;

		// MARK: Constructor / lifecycle

		public ReceiptPage (string customerName, long orderNumber)
		{
			Title = Strings.Get ("kReceiptTitle");
			// Seeded directly because the name entry's Text is assigned before its TextChanged
			// handler is attached, so that handler never sees the initial name.
			_nameTxt = customerName;

			var container = new ScrollView () {
				VerticalOptions = LayoutOptions.FillAndExpand,
			}; 
			var layout = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness (10, 10, 10, 10),
				BackgroundColor = Color.FromRgb (249, 249, 249),
			};

			// Divider between sending and finishing without a receipt, added below the send controls
			var dividerStack = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness (0, 10, 0, 10),
				BackgroundColor = Color.Transparent,
			};

			// Receipt image
			var receiptImage = new Image {
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Aspect = Aspect.AspectFit,
				HeightRequest = 130,
				WidthRequest = 100,
				Source = "receipt_image.png",
			};

			layout.Children.Add (receiptImage);

			// Thanks customer
			var labelThanks = new LabelCustomFont () {
				TextColor = UI.Color.AppBlue.ToFormsColor (),
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.Center,
				XAlign = TextAlignment.Center,
				Text = Strings.Get ("kReceiptThanks"),
				Font = Device.OnPlatform (Font.OfSize ("Spinnaker", 17), Font.OfSize ("Spinnaker", 17), Font.OfSize ("Spinnaker", 17)),
			}; 

			layout.Children.Add (labelThanks);

			// Email instructions
			var receiptInstructions = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness (10, 5, 10, 10),
				BackgroundColor = Color.Transparent,
				Spacing = 0,
			};

			var labelEmailPrompt = new LabelCustomFont () {
				TextColor = UI.Color.AppGray.ToFormsColor (),
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.Center,
				XAlign = TextAlignment.Center,
				Text = Strings.Get ("kReceiptEmailPrompt"),
				Font = Device.OnPlatform (Font.OfSize ("Spinnaker", 17), Font.OfSize ("Spinnaker", 17), Font.OfSize ("Spinnaker", 17)),
			}; 
			var labelOptional = new LabelCustomFont () {
				TextColor = UI.Color.AppLightGray.ToFormsColor (),
				BackgroundColor = Color.Transparent,
				HorizontalOptions = LayoutOptions.Center,
				Text = Strings.Get ("kReceiptOptional"),
				Font = Device.OnPlatform (Font.OfSize ("Spinnaker", 14), Font.OfSize ("Spinnaker", 14), Font.OfSize ("Spinnaker", 14)),
			}; 
			receiptInstructions.Children.Add (labelEmailPrompt);
			receiptInstructions.Children.Add (labelOptional);
			layout.Children.Add (receiptInstructions);

			// Name and email entries
			var nameTxt = new BorderedEntry () {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				TextColor = UI.Color.AppGray.ToFormsColor (),
				BackgroundColor = Color.Transparent,
				HeightRequest = 40,
				Text = customerName,
				WidthRequest = 300,
				Placeholder = Strings.Get ("kReceiptNamePlaceholder"),
			};
			// Empty at start, so _emailTxt stays null and the send button keeps the disabled-green
			// colors it is created with until a valid address is typed.
			var emailTxt = new BorderedEntry () {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				TextColor = UI.Color.AppGray.ToFormsColor (),
				BackgroundColor = Color.Transparent,
				HeightRequest = 40,
				Keyboard = Keyboard.Email,
				WidthRequest = 300,
				Placeholder = Strings.Get ("kReceiptEmailPlaceholder"),
			};
			var entryHolder = new StackLayout {
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness (0, 30, 0, 10), 
				Spacing = 15
			};
			entryHolder.Children.Add (nameTxt);
			entryHolder.Children.Add (emailTxt);
			layout.Children.Add (entryHolder);

			// Buttons
			var sendReceiptButton = new ButtonWithBackground () {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Text = Strings.Get ("kReceiptSendButton"),
				Font = Device.OnPlatform (Font.OfSize ("Spinnaker", 20), Font.SystemFontOfSize (20), Font.SystemFontOfSize (20)),
				TextColor = UI.Color.AppButtonDisabledGreen.ToFormsColor (),
				BackgroundColor = Color.Transparent,
				HeightRequest = 40,
				IsVisible = true,
				BorderRadius = 3,
				BorderWidth = 1,
				BorderColor = UI.Color.AppButtonDisabledGreen.ToFormsColor ()
			};

			// Each edit re-evaluates the button from both held values. A non-empty name enables it
			// only if an email is already held, so typing "Ann" with no email leaves the button as
			// it was. A blank name clears _nameTxt and disables the button.
			nameTxt.TextChanged += (sender, args) => {
				var name = nameTxt.Text.Trim ();
				if (name.Length > 0) {
					_nameTxt = name;

					if (String.IsNullOrEmpty (_emailTxt)) {
						return ;
					}

					sendReceiptButton.enableButtonWithBackground ();
				} else {
					_nameTxt = null;
					sendReceiptButton.disableButtonWithBackground ();
				}
			};
			// An emptied e-mail box drops the held address and disables the button, as an invalid
			// one does.
			emailTxt.TextChanged += (sender, args) => {
				var email = emailTxt.Text.Trim ();
				if (email.Length > 0) {
					// Anchored at both ends, so the whole trimmed text must match; it is matched
					// case-insensitively below.
					var emailRegex = @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";
					var regex = new Regex (emailRegex, RegexOptions.IgnoreCase);
					if (regex.IsMatch (email)) {
						_emailTxt = email;

						// Same pairing rule as the name handler: a valid address enables the
						// button only when a name is also held.
						if (String.IsNullOrEmpty (_nameTxt)) {
							return ;
						}

						sendReceiptButton.enableButtonWithBackground ();
					} else {
						_emailTxt = null;
						sendReceiptButton.disableButtonWithBackground ();
					}
				} else {
					_emailTxt = null;
					sendReceiptButton.disableButtonWithBackground ();
				}
			};

			// The loading indicator, hides/replaces the send button once receipt send begins
			loadingIndicator = new ActivityIndicator () {
				Color = UI.Color.DarkBlue.ToFormsColor (),
				IsEnabled = true,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = 40,
				IsRunning = true,
				IsVisible = false,
			};
			// Guards run before any network call. With neither value held the tap does nothing.
			// With only one missing, an alert is awaited and focus then moves to the box that
			// needs fixing.
			sendReceiptButton.Clicked += async (sender, args) => {
				// Both entries give up the keyboard before any alert or the spinner appears.
				nameTxt.resignResponder ();
				emailTxt.resignResponder ();


				if (string.IsNullOrEmpty(_nameTxt) && string.IsNullOrEmpty(_emailTxt)) {
					return ;	
				} else if (string.IsNullOrEmpty(_nameTxt)) {
					await DependencyService.Get<IAppExtensions>().DisplayAlert(Strings.Get("kReceiptInvalidNameAlertTitle"), Strings.Get("kReceiptInvalidNameAlertMessage"), Strings.Get("kOK"), "");
					nameTxt.Focus ();
					return ;
				} else if (string.IsNullOrEmpty(_emailTxt)) {
					await DependencyService.Get<IAppExtensions>().DisplayAlert(Strings.Get("kReceiptInvalidEmailAlertTitle"), Strings.Get("kReceiptInvalidEmailAlertMessage"), Strings.Get("kOK"), "");
					emailTxt.Focus ();
					return ;
				}

				// The spinner takes the button's place for the length of the request, and the
				// hidden button cannot be tapped again to start a second send.
				sendReceiptButton.IsVisible = false;
				loadingIndicator.IsVisible = true;

				// Only the order number and the held email go to the server; the name is checked
				// locally but is not sent.
				var response = await branebex.API.Controller.SendReceipt(orderNumber, _emailTxt);
				if (response.Success) {
					await DependencyService.Get<IAppExtensions>().DisplayAlert(Strings.Get("kReceiptSentAlertTitle"), Strings.Get("kReceiptSentAlertMessage"), Strings.Get("kOK"), "");
					// Pop animations are turned off around the three pops so the two modal pages
					// and the presenting page leave together, then turned back on.
					DependencyService.Get<IAppExtensions>().disablePagePopAnimations();
					Navigation.PopModalAsync ();
					Navigation.PopModalAsync ();
					// presentingPage must be assigned a BraneBexPage before either button is
					// tapped, or this cast or the ResetPage call fails.
					var braneBexPage = (BraneBexPage) presentingPage;
					braneBexPage.ResetPage ();
					braneBexPage.Navigation.PopAsync ();
					DependencyService.Get<IAppExtensions>().restorePagePopAnimations();
				} else {
					// On failure the page returns to its pre-send state with the held name and
					// email kept, so the customer can tap send again.
					sendReceiptButton.IsVisible = true;
					loadingIndicator.IsVisible = false;
					await DependencyService.Get<IAppExtensions>().DisplayAlert(Strings.Get("kUnresponsiveServerAlertTitle"), Strings.Get("kUnresponsiveServerAlertMessage"), Strings.Get("kOK"), "");
				}
			};

			// Done button, to end the session w/o emailing a receipt
			var doneButton = new ButtonDefaultBlue () {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = 40,
				Text = Strings.Get ("kReceiptNoThanks"),
				Font = Device.OnPlatform (Font.OfSize ("Spinnaker", 20), Font.SystemFontOfSize (20), Font.SystemFontOfSize (20)),
				TextColor = UI.Color.AppBlue.ToFormsColor (),
				BackgroundColor = Color.Transparent,
				BorderRadius = 3,
				BorderWidth = 1,
				BorderColor = UI.Color.AppBlue.ToFormsColor (),
			};

			doneButton.Clicked += async (sender, args) => {
				// Called first, before the keyboard is dismissed or any alert is shown.
				branebex.API.Controller.CancelActiveNetworkRequests ();

				nameTxt.resignResponder ();
				emailTxt.resignResponder ();

				// Waits for the alert to be dismissed, then leaves by the same route as a
				// successful send.
				await DependencyService.Get<IAppExtensions>().DisplayAlert(Strings.Get("kThanksForBusinessAlertTitle"), Strings.Get("kThanksForBusinessAlertMessage"), Strings.Get("kOK"), "");
				DependencyService.Get<IAppExtensions>().disablePagePopAnimations();
				Navigation.PopModalAsync ();
				Navigation.PopModalAsync ();
				var braneBexPage = (BraneBexPage) presentingPage;
				braneBexPage.ResetPage ();
				braneBexPage.Navigation.PopAsync ();
				DependencyService.Get<IAppExtensions>().restorePagePopAnimations();
			};

			// Larger buttons for the tablet layout flagged by BraneBexApp; both buttons get the
			// same size.
			if (BraneBexApp.isTablet1610) {
				doneButton.HeightRequest = 70;
				doneButton.WidthRequest = 440;
				sendReceiptButton.HeightRequest = 70;
				sendReceiptButton.WidthRequest = 440;
			}

			layout.Children.Add (sendReceiptButton);
			layout.Children.Add (loadingIndicator);
			// The divider sits between the send controls (button or spinner) and the Done button,
			// which is added after it.
			layout.Children.Add (dividerStack);

			dividerStack.Children.Add (new BoxView {
				Color = UI.Color.AppGrayBorder.ToFormsColor (), 
				HorizontalOptions = LayoutOptions.Center, 
				VerticalOptions = LayoutOptions.Center, 
				HeightRequest = 0.5, 
				WidthRequest = 300
			});

			layout.Children.Add (doneButton);

			// Extra wrapper with the same background as layout, adding side and bottom padding
			// inside the scroll view.
			var overlayContainer = new StackLayout {
				VerticalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				BackgroundColor = Color.FromRgb(249, 249, 249),
				Padding = new Thickness (10, 0, 10, 10)
			};
			overlayContainer.Children.Add (layout);
			container.Content = overlayContainer;

			Content = container;
		}

		/// <summary>
		/// Runs on every departure from this page, whichever button or navigation causes it.
		/// </summary>
		protected override void OnDisappearing() {
			// Re-engage landscape orientation lock as we leave the page
			DependencyService.Get<IAppExtensions>().lockLandscapeOrientation();
		}
	}
}
