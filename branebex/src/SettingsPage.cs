using System;
using Xamarin.Forms;

using branebex.API;

namespace branebex
{
	public class SettingsPage : ContentPage
	{
		public SettingsPage()
		{
			Title = Strings.Get("kSettingsTitle");
			BackgroundColor = Color.FromHex("f9f9f9");
			Padding = new Thickness(0);

			// The scroller lets the stacked content grow taller than the screen. It gets its
			// content only at the end of the constructor, once every child is in place.
			ScrollView baseScroller = new ScrollView
			{
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			StackLayout baseStackLayout = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(0)
			};

			// Holds the two cards with 10 units of side padding and 25 units between them.
			// FillAndExpand lets it take the spare height, which pushes the sign-out panel and the
			// terms link down.
			StackLayout cardsStackLayout = new StackLayout {
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(10, 0),
				Spacing = 25,
				BackgroundColor = Color.Transparent
			};

			StackLayout supportStackLayout = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(0, 25),
				Spacing = 10,
				BackgroundColor = Color.FromHex("f9f9f9")
			};
			// Device.OnPlatform takes the iOS, Android and Windows Phone values in that order.
			// Every label here passes the same font for all three, so the choice does not depend
			// on platform.
			supportStackLayout.Children.Add(new LabelCustomFont
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					Text =  Strings.Get("kSettingsSupportLabel"),
					Font = Device.OnPlatform(Font.OfSize("Spinnaker", 20),Font.OfSize("Spinnaker", 20),Font.OfSize("Spinnaker", 20)),
					TextColor = UI.Color.AppGray.ToFormsColor(),
					XAlign = TextAlignment.Center,
					BackgroundColor = Color.Transparent
					}
			);
			// Unlike the labels, this button uses the Spinnaker font only on iOS and a size-20
			// system font on the other platforms.
			ButtonTextAlign callSupportButton = new ButtonTextAlign
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					Text = Strings.Get("kSettingsSupportNumber"),
					Font = Device.OnPlatform(Font.OfSize("Spinnaker", 20), Font.SystemFontOfSize(20), Font.SystemFontOfSize(20)),
					TextColor = UI.Color.AppBlue.ToFormsColor(),
					BackgroundColor = Color.Transparent
				};
			callSupportButton.Clicked += async (sender, e) => {
				// DisplayAlert returns true only when the accept button (the "kCall" text) is
				// tapped. Cancel or dismiss leaves the call == false path, so nothing opens.
				bool call = await DisplayAlert(Strings.Get("kCallSupportAlertTitle"), Strings.Get("kCallSupportAlertMessage"),
					Strings.Get("kCall"), Strings.Get("kCancel"));
				if (call)
					Device.OpenUri(new Uri(Strings.Get("kCallSupportURL")));
			};
			supportStackLayout.Children.Add(callSupportButton);

			// The grid's gray background shows only through its 1-unit bottom padding, because the
			// support stack inside has an opaque background. The result is a thin border line
			// under the support card.
			Grid supportGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 0, 0, 1),
				RowSpacing = 0,
				ColumnSpacing = 0,
				BackgroundColor = UI.Color.AppGrayBorder.ToFormsColor(),
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }
				}
			};
			// A single-row, single-column grid, so the stack fills cell (0,0) entirely.
			supportGrid.Children.Add(supportStackLayout, 0, 0);
			cardsStackLayout.Children.Add(supportGrid);

			LabelCustomFont additionalInfoLabel = new LabelCustomFont
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Start,
				XAlign = TextAlignment.Center,
				YAlign = TextAlignment.Center,
				Text = Strings.Get("kSettingsAdditionalLabel"),
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 14),Font.OfSize("Spinnaker", 14),Font.OfSize("Spinnaker", 14)),
				TextColor = UI.Color.AppGray.ToFormsColor(),
				BackgroundColor = Color.Transparent
			};

			LabelCustomFont copyrightLabel = new LabelCustomFont
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Start,
				Text = Strings.Get("kSettingsVersionInfoAndCopyright"),
				HeightRequest = 55,
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 12),Font.OfSize("Spinnaker", 12),Font.OfSize("Spinnaker", 12)),
				TextColor = UI.Color.AppGray.ToFormsColor(),
				XAlign = TextAlignment.Center,
				BackgroundColor = Color.Transparent
			};

			// Transparent with zero padding, so this card has no border line, unlike the support
			// and sign-out grids.
			Grid additionalInfoGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 0, 0, 0),
				RowSpacing = 0,
				ColumnSpacing = 0,
				BackgroundColor = Color.Transparent,
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }
				}
			};
			StackLayout additionalInfoFrame = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 0, 0, 0),
				Spacing = 0,
				BackgroundColor = Color.Transparent
			};
			StackLayout additionalInfoLabelFrame = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.Start,
				BackgroundColor = Color.Transparent,
				Padding = new Thickness(0, 15, 0, 15),
				Spacing = 0,
				Children =
				{
					copyrightLabel
				}
			};
			additionalInfoFrame.Children.Add(additionalInfoLabelFrame);
			
			additionalInfoGrid.Children.Add(additionalInfoFrame, 0, 0);
			cardsStackLayout.Children.Add(additionalInfoGrid);

			baseStackLayout.Children.Add(cardsStackLayout);

			// The white background, padded 20 to the sides and 30 above and below, covers the grid
			// behind it except at that grid's padding.
			StackLayout logOutStackLayout = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(20, 30),
				Spacing = 10,
				BackgroundColor = Color.White
			};
			logOutStackLayout.Children.Add(new LabelCustomFont
				{
					TextColor =  UI.Color.AppGray.ToFormsColor(),
					BackgroundColor = Color.White,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					XAlign = TextAlignment.Center,
					Font = Device.OnPlatform(Font.OfSize("Spinnaker", 14),Font.OfSize("Spinnaker", 14),Font.OfSize("Spinnaker", 14)),
					Text =  Strings.Get("kSettingsSignedInAsLabel"),
				}
			);
			// The email is read once, when the page is built; later session changes do not update
			// it. With no session the label gets an empty string instead of dereferencing null.
			logOutStackLayout.Children.Add(new LabelCustomFont
				{
					TextColor =  UI.Color.AppBlue.ToFormsColor(),
					BackgroundColor = Color.White,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					XAlign = TextAlignment.Center,
					Font = Device.OnPlatform(Font.OfSize("Spinnaker", 20), Font.OfSize("Spinnaker", 20), Font.OfSize("Spinnaker", 20)),
					Text = Controller.Session != null ? Controller.Session.Email: ""
				}
			);
			var signOutButton = new ButtonDefaultBlue
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Text = Strings.Get("kSettingsSignOutButton"),
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 20), Font.SystemFontOfSize(20), Font.SystemFontOfSize(20)),
				IsEnabled = true,
				HeightRequest = 40,
				TextColor = UI.Color.AppBlue.ToFormsColor(),
				BackgroundColor = Color.Transparent,
				BorderWidth = 1,
				BorderRadius = 3,
				BorderColor = UI.Color.AppBlue.ToFormsColor()
			};
			signOutButton.Clicked += async (sender, args) =>
			{
				// Disabling the button before the awaited logout keeps repeated taps from starting
				// a second logout and a second pair of pops. It is not re-enabled here, because
				// success removes the page.
				signOutButton.IsEnabled = false;
				await Controller.Logout();
				// Pop animations are switched off through a platform implementation found by
				// DependencyService, so both pops happen without visible animation.
				DependencyService.Get<IAppExtensions>().disablePagePopAnimations();
				// Two modal pops close this settings page and the modal beneath it, one after the
				// other, before the animations are restored.
				await Navigation.PopModalAsync();
				await Navigation.PopModalAsync();
				// Runs only after both pops have completed, so normal pop animations return for
				// later navigation.
				DependencyService.Get<IAppExtensions>().restorePagePopAnimations();
			};
			logOutStackLayout.Children.Add(signOutButton);

			// The 2-unit top and bottom padding lets the gray background show as lines above and
			// below the white sign-out panel.
			Grid logOutGrid = new Grid
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.End,
				Padding = new Thickness(0, 2, 0, 2),
				RowSpacing = 0,
				ColumnSpacing = 0,
				BackgroundColor = UI.Color.AppGrayBorder.ToFormsColor(),
				RowDefinitions =
				{
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }
				}
			};
			logOutGrid.Children.Add(logOutStackLayout, 0, 0);
			baseStackLayout.Children.Add(logOutGrid);

			ButtonUnderlined termsOfUseButton = new ButtonUnderlined
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Text = Strings.Get("kSettingsTermsOfUse"),
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 14),Font.SystemFontOfSize(NamedSize.Small),Font.SystemFontOfSize(NamedSize.Small)),
				TextColor = UI.Color.AppGray.ToFormsColor(),
				BackgroundColor = Color.Transparent
			};
			termsOfUseButton.Clicked += async (sender, e) => {
				// Wrapping the web page in a NavigationPage gives it a navigation bar with its
				// title when shown modally.
				var page = new WebViewPage(Strings.Get("kTermsOfUseWebPageTitle"), Strings.Get("kTermsOfUseURL"));
				await Navigation.PushModalAsync(new NavigationPage(page));
			};
			// VerticalOptions End keeps the terms link at the bottom of the base stack.
			baseStackLayout.Children.Add(new StackLayout {
				Orientation = StackOrientation.Vertical,
				Children = { termsOfUseButton },
				Padding = new Thickness(0),
				Spacing = 0,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.End
			});

			// more button layouts
			if (BraneBexApp.isTablet1610)
			{
				// tablets need bigger tap targets
				signOutButton.HeightRequest = 70;
				// These lines run after the button was initialized, so they replace its 40-unit
				// height and size-20 font. The width is requested as 440 while HorizontalOptions
				// stays FillAndExpand.
				signOutButton.WidthRequest = 440;
				signOutButton.Font = Device.OnPlatform (Font.OfSize("Spinnaker", NamedSize.Large),Font.OfSize("Spinnaker", NamedSize.Large),Font.OfSize("Spinnaker", NamedSize.Large));
			}

			baseScroller.Content = baseStackLayout;
			// Setting the page content last means the page receives a fully built tree in one
			// assignment.
			Content = baseScroller;
		}
	}
}
