/*
 * Builds the screen where a customer signs after a purchase. It shows the order total, a signature
 * pad and a terms line with the customer's name and card ending, and places the order when Submit
 * is tapped. Submit is disabled when the page is built and again whenever the pad is cleared, and
 * only the signature view's onPointsChanged callback enables it. The submit handler swaps the
 * button for a spinner while API.Controller.PlaceOrder runs. On failure it restores the button and
 * shows a timeout or decline alert; on success it locks portrait orientation and pushes a modal
 * receipt page. The home icon is hidden while this page is visible and shown again when it
 * disappears or after a successful order, through the optional datasource.
 */
using System;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

using branebex.UI;
using branebex.API;

namespace branebex
{
    /** Page for a customer to sign after making a purchase.

        User must sign before performing actions on this screen.
      */
	public class SignaturePage : ContentPage, SignatureViewDelegate
	{
        /// <summary>
        /// Not read by this page itself; it is handed to the receipt page after a successful order.
        /// </summary>
        public Page presentingPage;
        /// <summary>
        /// Optional; when it is null, setHomeIcon does nothing, so the page also works without one.
        /// </summary>
        public SignaturePageDatasource datasource;

        /// <summary>
        /// Kept from the constructor so the submit handler can pass it to PlaceOrder.
        /// </summary>
        private API.Order _order;
        private SignatureView sigPad;
        private ButtonWithBackground submitSignatureButton;
        /// <summary>
        /// Kept in the same row as the submit button so that it appears where the button was while
        /// the button is hidden.
        /// </summary>
        private ActivityIndicator loadingIndicator; // shown while the order is being submitted

        /// <summary>
        /// Forwards the home icon state to the datasource and is called from OnAppearing,
        /// OnDisappearing and the successful-submit path, each guarded by the same null check.
        /// </summary>
        public void setHomeIcon(bool show)
        {
            if (datasource != null)
            {
                datasource.setHomeIcon(show);
            }
        }

        /// <summary>
        /// customerName is used both in the terms text and on the receipt, cardLast4 only in the
        /// terms text, and amount only for the displayed total; the charge itself is taken from the
        /// order.
        /// </summary>
        public SignaturePage(API.Order order, String customerName,
                             String cardLast4, decimal amount) 
		{
            _order = order;
            Title = Strings.Get("kSignatureTitle");

            // Stacks three sections from top to bottom (the total header, the signature area and
            // the bottom bar), then becomes the page Content at the end of the constructor.
            var pageLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(5,0,5,5),
                Spacing = 0,
                BackgroundColor = UI.Color.AppGrayBackground.ToFormsColor()
            };

            var totalTitleLabel = new LabelCustomFont()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                XAlign = TextAlignment.Start,
                TextColor = UI.Color.AppBlue.ToFormsColor(),
                BackgroundColor = Color.White,
                Text = Strings.Get("kSettingsTotal"),
                Font = Device.OnPlatform(Font.OfSize("Lato-Black", 13), Font.OfSize("Lato-Black", 13), Font.OfSize("Lato-Black", 13))
            };
            // The "{0:C}" format uses the current culture's currency format, so an amount of 12.5
            // shows as $12.50 under en-US.
            var amountLabel = new LabelCustomFont
            {
                TextColor = UI.Color.AppGreen.ToFormsColor(),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                AnchorY = 0,
                YAlign = TextAlignment.Start,
                BackgroundColor = Color.White,
                Text = String.Format("{0:C}", amount),
                Font = Device.OnPlatform(Font.OfSize("Lato", 23), Font.OfSize("Lato", 23), Font.OfSize("Lato", 23))
            };
            // A one-cell grid with a light gray background and one unit of left and right padding,
            // so the gray shows as thin side borders around the white row inside it.
            var totalGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Padding = new Thickness(1, 0, 1, 0),
                BackgroundColor = UI.Color.AppLightGray.ToFormsColor(),
                RowSpacing = 0,
                ColumnSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) },
                },
                Children =
                {
                    {
                       new StackLayout {
                                        Orientation = StackOrientation.Horizontal,
                                        HorizontalOptions = LayoutOptions.FillAndExpand,
                                        Padding = new Thickness(0,0,0,0),
                                        BackgroundColor = Color.White,
                                        Children = {
                                                    new StackLayout {
                                                                     // An empty white spacer, 425 wide and 1 high, that
                                                                     // takes up the left of the row and pushes the total
                                                                     // labels toward the right end.
                                                                     Orientation = StackOrientation.Horizontal,
                                                                     HorizontalOptions = LayoutOptions.FillAndExpand,
                                                                     Padding = new Thickness(10,0,10,0),
                                                                     HeightRequest = 1,
                                                                     BackgroundColor = Color.White,
                                                                     WidthRequest = 425
                                                    },
                                                    new StackLayout {
                                                                     Orientation = StackOrientation.Vertical,
                                                                     HorizontalOptions = LayoutOptions.End,
                                                                     Padding = new Thickness(10,5,10,0),
                                                                     BackgroundColor = Color.White,
                                                                     Spacing = 5,
                                                                     Children = { 
                                                                                 totalTitleLabel,
                                                                                 amountLabel
                                                                    }
                                                    }
                                                   }
                        }
                        , 0, 0
                    }
                }
            };
            pageLayout.Children.Add(totalGrid);

            // Default size 525 by 178, enlarged on the tablet layout below. Setting Delegate to
            // this is what routes onPointsChanged back to this page.
            sigPad = new SignatureView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 525,
                HeightRequest = 178,
                Delegate = this
            };
            // Given the same requested size as the pad, and both are changed together in the
            // tablet branch so that the host stays matched to the pad.
            var sigPadHost = new AbsoluteLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End, // bottom of parent layout
                BackgroundColor = Color.White,
                Padding = new Thickness(0),
                WidthRequest = 525,
                HeightRequest = 178,
                Children =
                {
                    sigPad
                }
            };
            // The padding of 1, 0, 1, 1 lets the gray background show on the sides and bottom,
            // framing the signature area below the total header.
            var signatureGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(1, 0, 1, 1),
                RowSpacing = 0,
                ColumnSpacing = 0,
                BackgroundColor = UI.Color.AppLightGray.ToFormsColor(),
                RowDefinitions =
                {
                    new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) },
                },
                Children =
                {
                    {
                        new StackLayout
                        {
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Orientation = StackOrientation.Vertical,
                            Spacing = 0,
                            Padding = new Thickness(15, 0, 15, 0),
                            BackgroundColor = Color.White,
                            Children =
                            {
                                sigPadHost
                            }
                        }
                        , 0, 0
                    }
                }
            };
            pageLayout.Children.Add(signatureGrid);

            var clearSignatureButton = new ButtonDefaultBlue
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Font = Device.OnPlatform(Font.OfSize("Spinnaker", 15), Font.SystemFontOfSize(15), Font.SystemFontOfSize(15)),
                VerticalOptions = LayoutOptions.Center,
                Text = Strings.Get("kSettingsClearButton"),
                TextColor = UI.Color.AppBlue.ToFormsColor(),
                BackgroundColor = Color.White,
                BorderWidth = 1,
                BorderRadius = 3,
                HeightRequest = 40,
                WidthRequest = 220,
                BorderColor = UI.Color.AppBlue.ToFormsColor()
            };
            // Its colours are set here, but disableSubmitButton is applied right after
            // construction, so the button starts in its disabled look until the first stroke.
            submitSignatureButton = new ButtonWithBackground
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Font = Device.OnPlatform(Font.OfSize("Spinnaker", 15), Font.SystemFontOfSize(15), Font.SystemFontOfSize(15)),
                VerticalOptions = LayoutOptions.Center,
                Text = Strings.Get("kSettingsSubmitButton"),
                TextColor = UI.Color.AppButtonDisabledGreen.ToFormsColor(),
                BackgroundColor = UI.Color.AppGreen.ToFormsColor(),
                BorderWidth = 1,
                IsVisible = true,
                BorderRadius = 3,
                HeightRequest = 40,
                WidthRequest = 220,
                BorderColor = Color.Green
            };
            // Always spinning but hidden; the submit handler only toggles its visibility.
            loadingIndicator = new ActivityIndicator
            {
                Color = UI.Color.DarkBlue.ToFormsColor(),
                IsEnabled = true,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                WidthRequest = 220,
                IsRunning = true,
                IsVisible = false
            };
            // The pad is empty when the page opens, so submit starts disabled.
            disableSubmitButton();

            // Taps while the pad has no signature do nothing, so submission does not rely only on
            // the button's disabled look.
            submitSignatureButton.Clicked += async (object sender, EventArgs args) =>
            {
                if (sigPad.hasSignature())
                {
                    // Hiding the button while the order call is awaited keeps a second tap from
                    // starting another PlaceOrder on the same order.
                    submitSignatureButton.IsVisible = false;
                    loadingIndicator.IsVisible = true;

                    Response<PaymentResponse> result = await API.Controller.PlaceOrder(_order);

                    // On failure the button comes back before the alert, so the customer can retry
                    // without re-signing.
                    if (!result.Success)
                    {
                        submitSignatureButton.IsVisible = true;
                        loadingIndicator.IsVisible = false;
                        // Only a timeout gets the unresponsive-server alert; every other failure
                        // is reported as a declined payment.
                        if (result.DidTimeOut)
                        {
                            await DisplayAlert(Strings.Get("kUnresponsiveServerAlertTitle"),
                                               Strings.Get("kUnresponsiveServerAlertMessage"),
                                               Strings.Get("kOK"));
                        }
                        else
                        {
                            await DisplayAlert(Strings.Get("kPaymentDeclinedAlertTitle"),
                                               Strings.Get("kPaymentDeclinedAlertMessage"),
                                               Strings.Get("kOK"));
                        }
                    }
                    else
                    {
                        // Reached only when Success is true, so Value is read only on the success
                        // path.
                        PaymentResponse paymentResponse = result.Value;
                        // The receipt shows the customer name from this page's constructor and the
                        // order number returned by the payment call.
                        var receiptPage = new ReceiptPage(customerName, paymentResponse.OrderNumber);
                        // Passes the presenting page along so the receipt page can refer back to
                        // whoever opened the signature flow.
                        receiptPage.presentingPage = presentingPage;
                        // Portrait is locked before the modal receipt is pushed, so the receipt
                        // opens in portrait.
                        DependencyService.Get<IAppExtensions>().lockPortraitOrientation();
                        // The receipt is wrapped in an unanimated navigation page and pushed
                        // modally on top of this page.
                        await Navigation.PushModalAsync(new UnanimatedNavigationPage(receiptPage));

                        // Runs after the push completes and shows the home icon again on the
                        // datasource.
                        setHomeIcon(true);
                    }
                }
            };

            var bottomBarGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End,
                Padding = new Thickness(0, 0, 0, 0),
                RowSpacing = 0,
                ColumnSpacing = 5,
                BackgroundColor = UI.Color.AppGrayBackground.ToFormsColor(),
                RowDefinitions =
                {
                    new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) },
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) },
                }
            };
            // The kSignatureTerms text is formatted with the customer name as {0} and the card's
            // last four digits as {1}.
            var bottomLabel = new LabelCustomFont
            {
                TextColor = UI.Color.AppGray.ToFormsColor(),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = Color.Transparent,
                HeightRequest = 16,
                XAlign = TextAlignment.Start,
                YAlign = TextAlignment.Center,
                Text = String.Format(Strings.Get("kSignatureTerms"), customerName, cardLast4),
                Font = Device.OnPlatform(Font.OfSize("Spinnaker", 11), Font.OfSize("Spinnaker", 11), Font.OfSize("Spinnaker", 11))
            };
            // Holds the clear button, the submit button and the spinner in one horizontal row, 10
            // units apart.
            var bottomLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 5, 0, 0),
                Spacing = 10,
                Children =
                {
                    clearSignatureButton,
                    submitSignatureButton,
                    loadingIndicator
                }
            };
            // Puts the terms label above the button row, with the label nudged 5 units in from the
            // left.
            var bottomLabelStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 10, 0, 0),
                BackgroundColor = Color.Transparent,
                Children = {
                    new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.Start,
                        BackgroundColor = Color.Transparent,
                        Padding = new Thickness(5, 0, 0, 0),
                        Children = {
                            bottomLabel
                        }
                    },
                    bottomLayout
                }
            };
            // The bottom bar has a single cell, and the whole label and button stack goes in row
            // 0, column 0.
            bottomBarGrid.Children.Add(bottomLabelStackLayout, 0, 0);

            // Clearing the pad also disables submit. The next stroke fires onPointsChanged and
            // enables it again.
            clearSignatureButton.Clicked += (object sender, EventArgs args) =>
            {
                sigPad.clearSignature();
                disableSubmitButton();
            };

            // On the tablet layout, both buttons grow to 66 by 420, and the pad and its host both
            // grow to 325 by 915, so they keep matching sizes.
            if (BraneBexApp.isTablet1610)
            {
                clearSignatureButton.HeightRequest = 66;
                clearSignatureButton.WidthRequest = 420;
                submitSignatureButton.HeightRequest = 66;
                submitSignatureButton.WidthRequest = 420;
                sigPadHost.HeightRequest = 325;
                sigPadHost.WidthRequest = 915;
                sigPad.HeightRequest = 325;
                sigPad.WidthRequest = 915;
            }

            // The bottom bar is added last, so it sits below the signature area at the bottom of
            // the page.
            pageLayout.Children.Add(bottomBarGrid);
            Content = pageLayout;
        }

        /// <summary>
        /// This is the only enabling path, and only onPointsChanged calls it.
        /// </summary>
        private void enableSubmitButton()
        {
            submitSignatureButton.enableButtonWithBackground();
        }

        /// <summary>
        /// Called once during construction and again each time the pad is cleared.
        /// </summary>
        private void disableSubmitButton()
        {
            submitSignatureButton.disableButtonWithBackground();
        }

        /* ---> SignatureViewDelegate methods */
        public void onPointsChanged()
        {
            // Runs the enable on the main thread, as changes to UI elements must be, whichever
            // thread the signature view calls from.
            Device.BeginInvokeOnMainThread(() =>
            {
                enableSubmitButton();
            });
        }
        /* <--- */
       

        protected override void OnDisappearing()
        {
            DependencyService.Get<IAppExtensions>().lockPortraitOrientation(); // makes sure App is always in portrait at homeScreen
            // Restores the home icon when the page goes away, undoing the hide done in
            // OnAppearing.
            setHomeIcon(true);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
			// Hides the home icon while this page is on screen, so the only ways forward are
			// clearing, signing and submitting.
			setHomeIcon(false);
        }
    }
}
