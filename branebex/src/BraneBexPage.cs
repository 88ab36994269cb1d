/*
 * Builds an amount entry screen: a payment-profile picker, a large amount label, a 3-by-4 digit
 * keypad and a charge button, all inside a scroll view. Digit and delete taps go through TypeIn.
 * TypeIn keeps the amount in _amount as cents shifted in from the right, redraws the label as
 * currency, and enables the charge button only while the amount lies within the selected profile's
 * Minimum and Maximum. The view model set as BindingContext loads the profiles, and its
 * CategoriesLoaded event fills the picker. getSelectedPaymentProfile maps the picker text back to
 * a profile by name. Charging checks the amount again and pushes a details page; ResetPage returns
 * the screen to zero.
 */
using System;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using branebex.API;
using branebex.ViewModels;
using branebex.UI;
using Color = Xamarin.Forms.Color;

namespace branebex
{
	/// <summary>
	/// Page that owns the keypad state: _amount is the only record of the typed value, and
	/// amountLab and the charge button are redrawn from it after every key.
	/// </summary>
	public class BraneBexPage: ContentPage
	{
		/// <summary>
		/// Public so other code can reach the big amount label directly; TypeIn and ResetPage also
		/// change its text and layout options.
		/// </summary>
		public LabelCustomFont amountLab;
		private LabelCustomFont paymentForLabel;
		/// <summary>
		/// Amount in currency units with two decimal places, built one cent digit at a time by
		/// TypeIn; it starts at zero.
		/// </summary>
		public decimal _amount;
		private PickerStyled _paymentProfilePicker;
		private ButtonWithBackgroundStyle _takePayment;

		/// <summary>
		/// Cast of BindingContext, so it is null if the context is replaced by something other than
		/// a NewTransactionViewModel; the constructor sets the context first so later steps can use
		/// it.
		/// </summary>
		private NewTransactionViewModel ViewModel
		{ 
			get { return BindingContext as NewTransactionViewModel; }
		}

		/// <summary>
		/// Plain wrapper over _amount with no redraw; setting it does not update amountLab or the
		/// charge button, which is why ResetPage resets those separately.
		/// </summary>
		public decimal Amount
		{ 
			get { return _amount; }
			set { _amount = value; }
		}

		/// <summary>
		/// Exposes the charge button so code outside the page can enable, disable or restyle it.
		/// </summary>
		public ButtonWithBackgroundStyle ChargeButton
		{ 
			get { return _takePayment; }
			set { _takePayment = value; }
		}

		/// <summary>
		/// Builds the whole layout in order (indicator, picker row, amount, keypad, charge button),
		/// wires the events, applies tablet sizes, and starts loading profiles only as its last
		/// step.
		/// </summary>
		public BraneBexPage ()
		{
			// Must come before anything that reads ViewModel, since that property only casts
			// BindingContext.
			this.BindingContext = new branebex.ViewModels.NewTransactionViewModel ();
			Title = Strings.Get ("kBraneBexTitle");
			BackgroundColor = Color.White;
			Padding = new Thickness (0);

			//Add Keypad Settings Toolbar Item
			if (BraneBexApp.isAndroid43) {
				// On the flag's devices the settings icon goes in the Primary toolbar slot;
				// otherwise it goes in the Secondary slot. Both open the settings page modally
				// inside an UnanimatedNavigationPage.
				ToolbarItems.Add (new ToolbarItem ("Settings", "w_05_branebex_settings_icon.png", () => {
					Navigation.PushModalAsync(new UnanimatedNavigationPage(new SettingsPage()));
				}, ToolbarItemOrder.Primary, 0));
			}
			else {
				ToolbarItems.Add (new ToolbarItem ("Settings", "w_05_branebex_settings_icon.png", () => {
					Navigation.PushModalAsync(new UnanimatedNavigationPage(new SettingsPage()));
				}, ToolbarItemOrder.Secondary, 0));
			}

			// The scroll view lets the fixed-height sections stay reachable on short screens.
			var scrollView = new ScrollView {
				VerticalOptions = LayoutOptions.FillAndExpand,
			};

			var mainStackLayout = new StackLayout {
				Orientation = StackOrientation.Vertical, Padding = new Thickness (0),
				BackgroundColor = Color.White,
				Spacing = 0,
			};

			// Bound to the view model's IsBusy, so the spinner shows and spins only while the view
			// model reports work, such as the profile load.
			var activityIndicator = new ActivityIndicator { Color = UI.Color.DarkBlue.ToFormsColor(), IsEnabled = true }; 
			activityIndicator.SetBinding (ActivityIndicator.IsVisibleProperty, "IsBusy"); 
			activityIndicator.SetBinding (ActivityIndicator.IsRunningProperty, "IsBusy");
			mainStackLayout.Children.Add (activityIndicator);

			//Make This Stack the Same Size as the Overall Form
			var keypadRelatedStack = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(0,0,0,0) };
			// Row holding the "payment for" label on the left and the profile picker on the right.
			var categoryStackLayout = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.CenterAndExpand, BackgroundColor = Color.White, Padding = new Thickness (7, 10, 10, 5), Spacing = 0 };

			//First Section 
			var stackForAmountAndPaymentsChoose = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0, 7, 10,4), BackgroundColor = Color.White, Spacing = 0 };
			// Device.OnPlatform picks the iOS, Android and Windows Phone value in that order; here
			// all three are the same Spinnaker size.
			paymentForLabel = new LabelCustomFont { Font = Device.OnPlatform<Font>(Font.OfSize("Spinnaker", 14), Font.OfSize("Spinnaker",14), Font.OfSize("Spinnaker",14)), HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.Center, YAlign = TextAlignment.Start, Text = Strings.Get("kBraneBexPaymentForLabel"), TextColor = UI.Color.AppGray.ToFormsColor (), BackgroundColor = Color.White };
			// Empty Title until profiles arrive; the CategoriesLoaded handler and
			// ServicePickedSelectionChanged later set or clear it.
			_paymentProfilePicker = new PickerStyled {HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.End,HeightRequest = 30, WidthRequest = 250, Title = ""};
			stackForAmountAndPaymentsChoose.Children.Add (paymentForLabel);

			categoryStackLayout.Children.Add (stackForAmountAndPaymentsChoose);
			categoryStackLayout.Children.Add (_paymentProfilePicker);

			keypadRelatedStack.Children.Add (categoryStackLayout);
			mainStackLayout.Children.Add (keypadRelatedStack);

			// The gray background with 0.5 top padding shows as a thin border line above the green
			// amount area.
			var amountLinestack = new StackLayout { Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0,0.5,0,0),BackgroundColor = UI.Color.AppGrayBorder.ToFormsColor (), Spacing = 0 };

			//Second Section
			var stackForAmount = new StackLayout { 
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = 60, Padding = new Thickness(0,0,0,0),
				BackgroundColor = UI.Color.ApplightGreen.ToFormsColor(), Spacing = 0
			};


			// Starts centered showing "$0.00". TypeIn switches it to FillAndExpand once a key is
			// pressed, and ResetPage centers it again.
			amountLab = new LabelCustomFont {
				Font = Device.OnPlatform<Font> (Font.OfSize ("Lato", 51), Font.OfSize ("Lato", 51), Font.OfSize ("Lato", 51)),
				Text =  "$0.00",
				TextColor = UI.Color.AppGreen.ToFormsColor (),
				XAlign = TextAlignment.Center,
				YAlign = TextAlignment.Center,
				BackgroundColor = UI.Color.ApplightGreen.ToFormsColor (),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			 };

			stackForAmount.Children.Add (amountLab);
			amountLinestack.Children.Add (stackForAmount);

			mainStackLayout.Children.Add (amountLinestack);

			// Shared keypad font size; iOS uses the Lato face, while Android and Windows Phone
			// fall back to the system font at this size.
			var fontSizeForKeypad = 28;

			//First Row Keypad:
			var oneKeyCell = new StackLayout {Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0), BackgroundColor = Color.White, Spacing = 0};
			var oneButton = new ButtonDigits {BackgroundColor = Color.White,
				TextColor = UI.Color.AppGray.ToFormsColor(),Text = "1", Font = Device.OnPlatform<Font> (Font.OfSize ("Lato",fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad)), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, BorderWidth = 0, BorderRadius  = 0};
			oneKeyCell.Children.Add(oneButton);

			var twoKeyCell = new StackLayout {Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0), BackgroundColor = Color.White, Spacing = 0};
			var twoButton = new ButtonDigits {BackgroundColor = Color.White,
				TextColor = UI.Color.AppGray.ToFormsColor(),Text = "2", Font = Device.OnPlatform<Font> (Font.OfSize ("Lato",fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad)), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, BorderWidth = 0, BorderRadius  = 0};
			twoKeyCell.Children.Add(twoButton);

			var threeKeyCell = new StackLayout {Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0), BackgroundColor = Color.White, Spacing = 0};
			var threeButton = new ButtonDigits {BackgroundColor = Color.White,
				TextColor = UI.Color.AppGray.ToFormsColor(),Text = "3", Font = Device.OnPlatform<Font> (Font.OfSize ("Lato",fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad)), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, BorderWidth = 0, BorderRadius  = 0};
			threeKeyCell.Children.Add(threeButton);

			//Second Row Keypad
			var fourKeyCell = new StackLayout {Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0), BackgroundColor = Color.White, Spacing = 0};
			var fourButton = new ButtonDigits {BackgroundColor = Color.White,
				TextColor = UI.Color.AppGray.ToFormsColor(),Text = "4", Font = Device.OnPlatform<Font> (Font.OfSize ("Lato",fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad)), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, BorderWidth = 0, BorderRadius  = 0};
			fourKeyCell.Children.Add(fourButton);

			var fiveKeyCell = new StackLayout {Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0), BackgroundColor = Color.White, Spacing = 0};
			var fiveButton = new ButtonDigits {BackgroundColor = Color.White,
				TextColor = UI.Color.AppGray.ToFormsColor(),Text = "5", Font = Device.OnPlatform<Font> (Font.OfSize ("Lato",fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad)), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, BorderWidth = 0, BorderRadius  = 0};
			fiveKeyCell.Children.Add(fiveButton);

			var sixKeyCell = new StackLayout {Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0), BackgroundColor = Color.White, Spacing = 0};
			var sixButton = new ButtonDigits {BackgroundColor = Color.White,
				TextColor = UI.Color.AppGray.ToFormsColor(),Text = "6", Font = Device.OnPlatform<Font> (Font.OfSize ("Lato",fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad)), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, BorderWidth = 0, BorderRadius  = 0};
			sixKeyCell.Children.Add(sixButton);

			//Third Row Keypad
			var sevenKeyCell = new StackLayout {Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0), BackgroundColor = Color.White, Spacing = 0};
			var sevenButton = new ButtonDigits {BackgroundColor = Color.White,
				TextColor = UI.Color.AppGray.ToFormsColor(),Text = "7", Font = Device.OnPlatform<Font> (Font.OfSize ("Lato",fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad)), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, BorderWidth = 0, BorderRadius  = 0};
			sevenKeyCell.Children.Add(sevenButton);

			var eightKeyCell = new StackLayout {Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0), BackgroundColor = Color.White, Spacing = 0};
			var eightButton = new ButtonDigits {BackgroundColor = Color.White,
				TextColor = UI.Color.AppGray.ToFormsColor(),Text = "8", Font = Device.OnPlatform<Font> (Font.OfSize ("Lato",fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad)), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, BorderWidth = 0, BorderRadius  = 0};
			eightKeyCell.Children.Add(eightButton);

			var nineKeyCell = new StackLayout {Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0), BackgroundColor = Color.White, Spacing = 0};
			var nineButton = new ButtonDigits {BackgroundColor = Color.White,
				TextColor = UI.Color.AppGray.ToFormsColor(),Text = "9", Font = Device.OnPlatform<Font> (Font.OfSize ("Lato",fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad)), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, BorderWidth = 0, BorderRadius  = 0};
			nineKeyCell.Children.Add(nineButton);

			var zeroKeyCell = new StackLayout {Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0), BackgroundColor = Color.White, Spacing = 0};	
			var zeroButton = new ButtonDigits {BackgroundColor = Color.White,
				TextColor = UI.Color.AppGray.ToFormsColor(),Text = "0", Font = Device.OnPlatform<Font> (Font.OfSize ("Lato",fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad), Font.SystemFontOfSize(fontSizeForKeypad)), HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, BorderWidth = 0, BorderRadius  = 0};
			zeroKeyCell.Children.Add(zeroButton);

			// Delete key is an image button with no text, placed straight in the grid without a
			// white cell.
			var deleteButton = new ButtonCustomFont { Image = "icon_keyboard_delete.png", HorizontalOptions = LayoutOptions.CenterAndExpand, BackgroundColor = Color.Transparent, Text = "", BorderWidth = 0, BorderColor = Color.Transparent};

			// Digits pass their own value to TypeIn; the delete key passes 10, which TypeIn treats
			// as remove-last-digit.
			oneButton.Clicked += (sender, args) => TypeIn(1);
			twoButton.Clicked += (sender, args) => TypeIn(2);
			threeButton.Clicked += (sender, args) => TypeIn(3);
			fourButton.Clicked += (sender, args) => TypeIn(4);
			fiveButton.Clicked += (sender, args) => TypeIn(5);
			sixButton.Clicked += (sender, args) => TypeIn(6);
			sevenButton.Clicked += (sender, args) => TypeIn(7);
			eightButton.Clicked += (sender, args) => TypeIn(8);
			nineButton.Clicked += (sender, args) => TypeIn(9);
			zeroButton.Clicked += (sender, args) => TypeIn(0);
			deleteButton.Clicked += (sender, args) => TypeIn(10);

			//Add the Main Keypad Wrapper
			var keypadWrapper = new Grid {BackgroundColor = UI.Color.AppLightGray.ToFormsColor(), HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness (0, 1,0,1), MinimumHeightRequest = 120,RowSpacing = 1, ColumnSpacing = 1,
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
					new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
				},
				ColumnDefinitions =
				{ 
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
				}};
			// Grid.Children.Add takes the column first and then the row, so (2,3) is the right
			// column of the fourth row.
			keypadWrapper.Children.Add(oneKeyCell, 0,0);
			keypadWrapper.Children.Add(twoKeyCell, 1,0);
			keypadWrapper.Children.Add(threeKeyCell, 2,0);
			keypadWrapper.Children.Add(fourKeyCell, 0,1);
			keypadWrapper.Children.Add(fiveKeyCell, 1,1);
			keypadWrapper.Children.Add(sixKeyCell, 2,1);
			keypadWrapper.Children.Add(sevenKeyCell, 0,2);
			keypadWrapper.Children.Add(eightKeyCell, 1,2);
			keypadWrapper.Children.Add(nineKeyCell, 2,2);
			keypadWrapper.Children.Add(zeroKeyCell, 1,3);
			keypadWrapper.Children.Add(deleteButton, 2,3);
			mainStackLayout.Children.Add (keypadWrapper);

			//Third Section
			_takePayment = new ButtonWithBackgroundStyle {HorizontalOptions = LayoutOptions.FillAndExpand, Text = Strings.Get("kBraneBexChargeButton"), TextColor = UI.Color.AppButtonDisabledGreen.ToFormsColor (), BackgroundColor = Color.Transparent, BorderWidth = 1, BorderRadius = 3, HeightRequest = 40, BorderColor = UI.Color.AppButtonDisabledGreen.ToFormsColor (), Font = Device.OnPlatform<Font> (Font.OfSize ("Spinnaker", 20), Font.SystemFontOfSize (NamedSize.Large),Font.SystemFontOfSize (NamedSize.Large))};
			// Checks again at tap time rather than trusting the button style. First it checks that
			// profiles exist and one is selected, then that Minimum ≤ amount ≤ Maximum. Only then
			// does it push the details page.
			_takePayment.Clicked += async (sender, args) => {
				PaymentProfile selectedPaymentProfile = getSelectedPaymentProfile(); 
				// Covers a load that returned no categories or a picker with no items, since
				// getSelectedPaymentProfile returns null in that case.
				if( ViewModel.Categories==null || selectedPaymentProfile==null ) {
					DependencyService.Get<IAppExtensions>(DependencyFetchTarget.GlobalInstance).DisplayAlert (Strings.Get("kNoPaymentProfilesAlertTitle")
						,Strings.Get("kNoPaymentProfilesAlertMessage"),Strings.Get("kOK"),"");
				}
				else if( _amount < Convert.ToDecimal( selectedPaymentProfile.Minimum) || _amount > Convert.ToDecimal( selectedPaymentProfile.Maximum ) ) {
					// The message format receives the profile's Minimum and Maximum as arguments 0
					// and 1. For example, bounds of 1 and 500 with an amount of 0.50 show both
					// limits to the user.
					DependencyService.Get<IAppExtensions>(DependencyFetchTarget.GlobalInstance).DisplayAlert (Strings.Get("kAmountInvalidAlertTitle")
					                                                                                               ,String.Format(Strings.Get("kAmountInvalidAlertMessage"),
																				       selectedPaymentProfile.Minimum, selectedPaymentProfile.Maximum),Strings.Get("kOK"),"");
				}
				else {
					// Only the profile's Id and the amount are handed on; the reference back to
					// this page lets the details page reach it later, for example to call
					// ResetPage.
					PaymentDetailsPage paymentDetailsPage = new PaymentDetailsPage(selectedPaymentProfile.Id,_amount);
					paymentDetailsPage.presentingPage = this;
					await Navigation.PushAsync(paymentDetailsPage);
				}
			};

			var chargeCustomerStack = new StackLayout{ Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.FillAndExpand, Padding = new Thickness(20,10), Spacing = 0, Children = {_takePayment}};
			mainStackLayout.Children.Add (chargeCustomerStack);

			// Runs when the view model finishes loading. A null list shows the same no-profiles
			// alert as the charge button. Otherwise it appends each profile name in list order,
			// selects the first, and shows that name as the picker title.
			ViewModel.CategoriesLoaded += (sender, args) => {
				if(ViewModel.Categories == null) {
					DependencyService.Get<IAppExtensions>(DependencyFetchTarget.GlobalInstance).DisplayAlert(Strings.Get("kNoPaymentProfilesAlertTitle"),Strings.Get("kNoPaymentProfilesAlertMessage"),Strings.Get("kOK"),"");
				}
				if (ViewModel.Categories != null) {
					foreach(var element in ViewModel.Categories) {
						_paymentProfilePicker.Items.Add(element.Name);
					}
					// SelectedIndex is set to 0 even if the list was empty, and the count check
					// guards only the title lookup.
					_paymentProfilePicker.SelectedIndex = 0;
					if (_paymentProfilePicker.Items.Count > 0) {
						_paymentProfilePicker.Title = _paymentProfilePicker.Items[_paymentProfilePicker.SelectedIndex];
					}

				}
			};

			// Subscribed before the load command runs at the end of the constructor, so the
			// selection made when profiles load also reaches this handler.
			_paymentProfilePicker.SelectedIndexChanged += ServicePickedSelectionChanged;

			//Setup if Running on a 10in Tablet
			if (BraneBexApp.isTablet1610)
			{
				//Adjust Extra Elements for 10in Tablet
				chargeCustomerStack.Padding = new Thickness(50,20);
				_takePayment.HeightRequest = 70;
				_takePayment.WidthRequest = 440;
				_paymentProfilePicker.WidthRequest = 300;
				_paymentProfilePicker.HeightRequest = 42;
				stackForAmountAndPaymentsChoose.HorizontalOptions = LayoutOptions.StartAndExpand;
				categoryStackLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
				stackForAmountAndPaymentsChoose.Padding = new Thickness(15, 7, 10,4);

				amountLab.Font = Device.OnPlatform<Font> (Font.OfSize ("Lato", 85), Font.OfSize ("Lato", 85), Font.OfSize ("Lato", 85));
			}

			scrollView.Content = mainStackLayout;

			// The root page of your application
			Content = scrollView;

			// Executed last so the CategoriesLoaded handler and picker event are already attached
			// when results come back.
			if (ViewModel != null) {
				ViewModel.LoadCategoryItemsCommand.Execute (null);
			}
		}
			
		/// <summary>
		/// Clears the picker title when the selection is removed (index -1); otherwise it reads the
		/// selected name and scans the profiles for it, stopping at the first match.
		/// </summary>
		void ServicePickedSelectionChanged(object Sender, EventArgs args) {
			if (_paymentProfilePicker.SelectedIndex == -1) {
				_paymentProfilePicker.Title = "";
				return;
			}
			string selectedString = _paymentProfilePicker.Items[_paymentProfilePicker.SelectedIndex];
			if( ViewModel.Categories != null) { // shouldn't be
				foreach (PaymentProfile p in ViewModel.Categories) {
					if (p.Name == selectedString)
						break;
				}
			}
		}

		/// <summary>
		/// Turns the picker's selected text back into a profile by matching Name. If several
		/// profiles share a name, the first in the list wins. It returns null when the picker is
		/// empty, when the list is null, or when no name matches.
		/// </summary>
		private PaymentProfile getSelectedPaymentProfile(){
			if( _paymentProfilePicker.Items.Count > 0 ) {
				string selectedString = _paymentProfilePicker.Items [_paymentProfilePicker.SelectedIndex];
				if (ViewModel.Categories != null) { // shouldn't be
					foreach (PaymentProfile p in ViewModel.Categories) {
						if (p.Name == selectedString)
							return p;
					}
				}
			}
			return null;

		}

		/// <summary>
		/// Digit keys shift the amount one decimal place left and add the digit as cents. For
		/// example, 0.12 with 3 pressed gives 0.12*10 + 0.03 = 1.23. New digits are accepted only
		/// while the amount's text is under nine characters, so "123456.78" blocks more input.
		/// </summary>
		private void TypeIn(int buttonIndex){
			//Forget the decimal to build tens :)
			if (buttonIndex == 10) {
				//--Character from Amount
				string amountString = _amount.ToString();
				// Delete drops the last character of the amount's text and strips "$", "," and "."
				// so the remaining digits read as cents. For example, 12.34 gives "12.3", then
				// "123", which times 0.01 is 1.23. Deleting from 0.05 gives "0.0", then "00",
				// which is 0.
				amountString = amountString.Remove (amountString.Length - 1).Replace ("$", "").Replace (",", "").Replace (".", "");
				// Deleting from a one-character value such as "0" leaves an empty string, which
				// would not convert, so the amount is set to zero instead.
				if (amountString.Length > 0) {
					_amount = Convert.ToDecimal (amountString) * .01m;
				} else {
					_amount = 0;
				}
			}else if (this._amount.ToString().Length < 9) {
				this._amount = (this._amount* 10) + ((decimal)buttonIndex * (.01m));
			}

			// When the text is longer than nine characters, the method returns before redrawing
			// the label or updating the button.
			if (this._amount.ToString ().Length > 9) {
				return;
			}

			// "C" formats with the current culture's currency symbol and separators, so the label
			// shows "$1.23" only under a dollar culture.
			amountLab.Text = this._amount.ToString("C");
			amountLab.HorizontalOptions = LayoutOptions.FillAndExpand;
			amountLab.VerticalOptions = LayoutOptions.FillAndExpand;
			PaymentProfile selectedPaymentProfile = getSelectedPaymentProfile ();
			// The same inclusive Minimum–Maximum test as the charge tap. The button looks enabled
			// only when a profile is selected and the amount is within its range; otherwise it is
			// disabled.
			if (selectedPaymentProfile!=null && (this._amount >= Convert.ToDecimal(selectedPaymentProfile.Minimum)) && (( this._amount <= Convert.ToDecimal(selectedPaymentProfile.Maximum)))) {
				_takePayment.enableButtonWithBackgroundStyle();
			} else {
				_takePayment.disableButtonWithBackgroundStyle();
			}
		}



		/// <summary>
		/// Records this page's name in the app-wide CurrentPage string each time the page is shown.
		/// </summary>
		protected override void OnAppearing() {
			base.OnAppearing();
			BraneBexApp.CurrentPage = "BraneBexPage";
		}
			
		/// <summary>
		/// Returns the entry state to its starting look: zero amount, "$0.00" label centered again,
		/// and the charge button disabled. The picker selection and the loaded profiles are left as
		/// they are.
		/// </summary>
		public void ResetPage(){
			Amount = 0;
			amountLab.Text = "$0.00";
			amountLab.HorizontalOptions = LayoutOptions.CenterAndExpand;
			amountLab.VerticalOptions = LayoutOptions.CenterAndExpand;
			_takePayment.disableButtonWithBackgroundStyle ();
		}
	}
}
