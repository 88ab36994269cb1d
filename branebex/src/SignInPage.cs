/*
 * Builds a sign-in screen with username and password entries, a login button that swaps for a
 * spinner during the request, and a row of links to the terms and privacy pages. Each text change
 * in either entry runs isLoginValid, which greys out and disables the button until the username is
 * non-empty and the password has at least 8 characters. Tapping the button re-checks both fields,
 * calls the API login, and on success opens the main tabbed page modally. The password entry's
 * background turns red on a failed check and goes back to the saved colour once more than 7
 * trimmed characters are typed.
 */
using System;

using Xamarin.Forms;
using branebex.API;

namespace branebex
{
	public class SignInPage : ContentPage
	{
		/// <summary>
		/// Saved background of the entries, used to undo the red error colour on the password
		/// entry.
		/// </summary>
		private Color _originalCol;

		private Entry _usernameTxt;
		private Entry _passwordTxt;

		private ButtonDefaultBlue loginButton;
		private ActivityIndicator loadingIndicator;

		public SignInPage()
		{
			Title = Strings.Get("kSignInTitle");
			NavigationPage.SetBackButtonTitle(this, "");

			BackgroundColor = Color.FromHex("f9f9f9");
			// Gives 20 units of space on the left and right and 25 on the top and bottom.
			Padding = new Thickness(20, 25);

			ScrollView scrollView = new ScrollView
			{
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			StackLayout mainLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				Padding = new Thickness(0)
			};

			StackLayout innerLayout = new StackLayout()
			{
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(0),
				Spacing = 10
			};

			// USERNAME ////////////////////
			_usernameTxt = new BorderedEntry
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				TextColor = UI.Color.AppGray.ToFormsColor (),
				Keyboard = Keyboard.Email,
				BackgroundColor = Color.FromHex("f9f9f9"),
				Placeholder = Strings.Get("kSignInUsernamePlaceholder"),
				HeightRequest = 40
			};
			// Binds the text to a "UserName" property of the page's binding context; the handler
			// below re-evaluates the button on every keystroke.
			_usernameTxt.SetBinding(Entry.TextProperty, "UserName");
			_usernameTxt.TextChanged += (object sender, TextChangedEventArgs args) => {
				isLoginValid();
			};

			innerLayout.Children.Add(_usernameTxt);
			// Read after the colour is set above, so this holds the light grey, not a default.
			_originalCol = _usernameTxt.BackgroundColor;

			// PASSWORD ////////////////////
			_passwordTxt = new BorderedEntry
			{
				IsPassword = true,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				TextColor = UI.Color.AppGray.ToFormsColor (),
				HeightRequest = 40,
				BackgroundColor = Color.FromHex("f9f9f9"),
				Placeholder = Strings.Get("kSignInPasswordPlaceholder")
			};
			// This handler, unlike the username one, also clears the red error background.
			_passwordTxt.TextChanged += Entry_TextChanged;
			_passwordTxt.SetBinding(BorderedEntry.TextProperty, "Password");

			innerLayout.Children.Add(_passwordTxt);

			mainLayout.Children.Add(innerLayout);

			// Filler View
			mainLayout.Children.Add(new StackLayout(){
				Padding = new Thickness(0,0,0,26)
			});



			// Created running but hidden; login just toggles IsVisible against the button, so the
			// spinner sits in the button's place.
			loadingIndicator = new ActivityIndicator {
				Color = UI.Color.DarkBlue.ToFormsColor(),
				IsEnabled = true,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				HeightRequest = 40,
				IsRunning = true,
				IsVisible = false
			};
			mainLayout.Children.Add (loadingIndicator);

			// LOGIN BUTTON ////////////////////
			StackLayout loginbuttonInner = new StackLayout()
			{
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				Padding = new Thickness(0,0,0,10)
			};
			loginButton = new ButtonDefaultBlue
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Text = Strings.Get("kSignInLoginButton"),
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 20), Font.OfSize("Spinnaker", 20), Font.OfSize("Spinnaker", 20)),
				TextColor = UI.Color.AppBlue.ToFormsColor (),
				HeightRequest = 50,
				BackgroundColor = Color.White,
				BorderRadius = 3,
				BorderWidth = 1,
				BorderColor = UI.Color.AppBlue.ToFormsColor ()
			};

			// Validation runs in order: username, then password null, then password length, and
			// stops at the first failure with a red field, focus and an alert.
			loginButton.Clicked += async (object sender, EventArgs args) =>
			{
				if (_usernameTxt == null || String.IsNullOrWhiteSpace(_usernameTxt.Text))
				{
					_usernameTxt.BackgroundColor = Color.Red;
					_usernameTxt.Focus();
					await DisplayAlert(Strings.Get("kInvalidUsernameAlertTitle"), Strings.Get("kEmptyUsernameMessage"), Strings.Get("kOK"));
					return;
				}

				// Surrounding spaces are stripped before sending, so "  ann " is sent as "ann".
				string username = _usernameTxt.Text.Trim();

				// An empty but non-null password passes this check and is caught by the length
				// test below with the same message.
				if (_passwordTxt == null || _passwordTxt.Text == null)
				{
					_passwordTxt.BackgroundColor = Color.Red;
					_passwordTxt.Focus();
					await DisplayAlert(Strings.Get("kInvalidPasswordAlertTitle"), Strings.Get("kEmptyPasswordMessage"), Strings.Get("kOK"));
					return;
				}

				string password = _passwordTxt.Text.Trim();

				// Length is measured after trimming, so "abcdefg  " (9 characters) trims to 7 and
				// is rejected here.
				if (password.Length < 8)
				{
					_passwordTxt.BackgroundColor = Color.Red;
					_passwordTxt.Focus();
					await DisplayAlert(Strings.Get("kInvalidPasswordAlertTitle"), Strings.Get("kEmptyPasswordMessage"), Strings.Get("kOK"));
					return;
				}

				// Start Login
				loginButton.IsVisible = false;
				// Hiding the button while the request runs stops a second tap from starting
				// another login.
				loadingIndicator.IsVisible = true;

				// The result carries Success and DidTimeOut, which choose between opening the main
				// page, a server alert and a credentials alert.
				var response = await branebex.API.Controller.Login(username, password);
				if (response.Success)
				{
					// A new tabbed page is built for each successful login.
					Page mainPage = new MainTabbedPage();

					await Navigation.PushModalAsync(mainPage);
					// Clearing the text fires TextChanged, so isLoginValid runs and disables the
					// button: "" has length 0, below 8.
					_passwordTxt.Text = "";
					loadingIndicator.IsVisible = false;
					loginButton.IsVisible = true;
				}
				else
				{
					// The button is restored before the alert so the user can retry once it is
					// dismissed.
					loadingIndicator.IsVisible = false;
					loginButton.IsVisible = true;

					// A timeout gets its own alert so it is not reported as wrong credentials.
					if (response.DidTimeOut)
					{
						await DisplayAlert(Strings.Get("kUnresponsiveServerAlertTitle"), Strings.Get("kUnresponsiveServerAlertMessage"), Strings.Get("kOK"));
					}
					else
					{
						await DisplayAlert(Strings.Get("kInvalidCredentialsAlertTitle"), Strings.Get("kInvalidCredentialsAlertMessage"), Strings.Get("kOK"));
					}
				}
			};

			loginbuttonInner.Children.Add(loginButton);
			mainLayout.Children.Add(loginbuttonInner);


			// A flat, transparent button styled as text so the notice line can be tapped; it opens
			// the same terms page as the terms link.
			ButtonCustomFont termsNoticeText = new ButtonCustomFont
			{
				HorizontalOptions = LayoutOptions.Center,
				Text = Strings.Get("kSignInTermsNotice"),
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 11), Font.OfSize("Spinnaker", 11), Font.OfSize("Spinnaker", 11)),
				HeightRequest = 15,
				VerticalOptions = LayoutOptions.End,
				TextColor = Color.Gray,
				BackgroundColor = Color.Transparent,
			};
			termsNoticeText.Clicked += async (object sender, EventArgs e) => {
				Page termsPage;

				// Title and address both come from the string table.
				termsPage = new WebViewPage (Strings.Get("kTermsOfUseWebPageTitle"), Strings.Get("kTermsOfUseURL"));

				await Navigation.PushModalAsync (new NavigationPage (termsPage));
			};

			// Device.OnPlatform takes iOS, Android and Windows Phone values in that order; here
			// only iOS uses the Spinnaker font, the others the system font.
			ButtonCustomFont readOurText = new ButtonCustomFont
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Start,
				HeightRequest = 15,
				Text = Strings.Get("kSignInTermsNotice2"),
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 11), Font.SystemFontOfSize(11), Font.SystemFontOfSize(11)),
				TextColor = Color.Gray,
				BackgroundColor = Color.Transparent
			};

			ButtonCustomFont andText = new ButtonCustomFont
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = 27,
				HeightRequest = 15,
				Text = Strings.Get("kSignInTermsNotice3"),
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 11), Font.SystemFontOfSize(11), Font.SystemFontOfSize(11)),
				TextColor = Color.Gray,
				BackgroundColor = Color.Transparent
			};
			// The two underlined buttons act as links; their handlers are attached further down.
			ButtonUnderlined privacyPolicyLink = new ButtonUnderlined
			{
				HorizontalOptions = LayoutOptions.Center,
				Text = Strings.Get("kSignInTermsNotice4"),
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 11), Font.SystemFontOfSize(11), Font.SystemFontOfSize(11)),
				HeightRequest = 15,
				TextColor = UI.Color.AppGray.ToFormsColor (),
				BackgroundColor = Color.Transparent,
			};
			ButtonUnderlined termsOfUseLink = new ButtonUnderlined
			{
				HorizontalOptions = LayoutOptions.Center,
				Text = Strings.Get("kSignInTermsNotice5"),
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 11), Font.SystemFontOfSize(11), Font.SystemFontOfSize(11)),
				HeightRequest = 15,
				TextColor = UI.Color.AppGray.ToFormsColor (),
				BackgroundColor = Color.Transparent
			};
			ButtonCustomFont periodText = new ButtonCustomFont
			{
				HorizontalOptions = LayoutOptions.Center,
				HeightRequest = 15,
				Text = ".",
				WidthRequest = 4,
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 11), Font.SystemFontOfSize(NamedSize.Small), Font.SystemFontOfSize(NamedSize.Small)),
				TextColor = Color.Gray,
				BackgroundColor = Color.Transparent
			};

			// The web page is wrapped in a NavigationPage so the modal has a navigation bar.
			privacyPolicyLink.Clicked += async (object sender, EventArgs e) => {
				Page privacyPage;
				privacyPage = new WebViewPage(Strings.Get("kPrivacyPolicyWebPageTitle"), Strings.Get("kPrivacyPolicyURL"));

				await Navigation.PushModalAsync (new NavigationPage (privacyPage));
			};

			termsOfUseLink.Clicked += async (object sender, EventArgs e) => {
				Page termsPage;

				termsPage = new WebViewPage (Strings.Get("kTermsOfUseWebPageTitle"), Strings.Get("kTermsOfUseURL"));

				await Navigation.PushModalAsync (new NavigationPage (termsPage));
			};

			// A single grid cell with star sizing holds the notice lines, centred at the bottom of
			// the main layout.
			Grid termsLayout = new Grid
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.End,
				Padding = new Thickness(0,0,0,0),
				RowSpacing = 0,
				ColumnSpacing = 0,
				BackgroundColor = Color.Transparent
			};
			termsLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
			termsLayout.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

			// First line is the tappable notice; second is a horizontal run of text and links
			// forming one sentence that ends with the period button.
			termsLayout.Children.Add(new StackLayout
				{
					Orientation = StackOrientation.Vertical,
					Padding = new Thickness (0, 0, 0, 0),
					Spacing = 0,
					BackgroundColor = Color.Transparent,
					Children = {
						new StackLayout {
							Orientation = StackOrientation.Horizontal,
							VerticalOptions = LayoutOptions.FillAndExpand,
							Padding = new Thickness (0, 4, 0, 7),
							Spacing = 0,
						Children = { termsNoticeText }},
						new StackLayout {
							Orientation = StackOrientation.Horizontal,
							VerticalOptions = LayoutOptions.FillAndExpand,
							HorizontalOptions = LayoutOptions.Center,
							Padding = new Thickness (0, 0, 0, 0),
							Spacing = 0,
						Children = { readOurText, privacyPolicyLink, andText, termsOfUseLink, periodText}}}}, 0, 0);

			mainLayout.Children.Add(termsLayout);

			scrollView.Content = mainLayout;
			Content = scrollView;
		}

		/// <summary>
		/// Starts by disabling the button and returns early on any failed rule, so the button is
		/// enabled only when both rules pass. The password length here counts untrimmed characters,
		/// so "abcdefg " (8 with the space) enables it.
		/// </summary>
		private bool isLoginValid()
		{
			loginButton.BorderColor = UI.Color.AppLightGray.ToFormsColor ();
			loginButton.TextColor = UI.Color.AppLightGray.ToFormsColor ();
			loginButton.disable ();

			// Any text counts here, including spaces only; the click handler then rejects blank
			// usernames.
			if (_usernameTxt.Text == null || _usernameTxt.Text.Length == 0)
			{
				return false;
			}

			if (_passwordTxt.Text == null || _passwordTxt.Text.Length < 8)
			{
				return false;
			}

			loginButton.BorderColor = UI.Color.AppBlue.ToFormsColor ();
			loginButton.TextColor = UI.Color.AppBlue.ToFormsColor ();
			loginButton.enable ();
			return true;
		}

		/// <summary>
		/// Runs on first display and again whenever this page becomes visible after a modal is
		/// closed.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing ();

			// Focuses the first empty field, username before password; when both are filled
			// neither is focused.
			if (_usernameTxt.Text == null || _usernameTxt.Text.Length == 0)
			{
				_usernameTxt.Focus();
			} else if (_passwordTxt.Text == null || _passwordTxt.Text.Length == 0) {
				_passwordTxt.Focus();
			}

			// The button is enabled on every appearance by the same rule as on a text change.
			isLoginValid ();
		}

		/// <summary>
		/// Handler for the password entry only; the username entry uses the inline lambda in the
		/// constructor.
		/// </summary>
		void Entry_TextChanged(object sender, TextChangedEventArgs args)
		{
			isLoginValid ();

			// While typing password ensure the background is not red
			string password = _passwordTxt.Text.Trim();
			// Restores the colour only from 8 trimmed characters upward, the same limit the click
			// handler uses, so the field stays red while the password is still too short to pass.
			if (password.Length > 7)
				_passwordTxt.BackgroundColor = _originalCol;
		}
	}
}
