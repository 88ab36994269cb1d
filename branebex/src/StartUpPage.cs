/*
 * Builds a full-screen start page with a background image and an empty top stack over the upper
 * part, and a white bottom stack anchored at the bottom centre that holds one sign-in button.
 * Tapping the button pushes a new SignInPage through this page's Navigation. The constructor keeps
 * the bottom stack and the button in fields so that OnAppearing can resize them when
 * BraneBexApp.isTablet1610 is set.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using branebex.UI;
using Newtonsoft.Json;
using branebex.Extensions;
using Color = Xamarin.Forms.Color;

namespace branebex
{
    public class StartUpPage : ContentPage
    {

        ButtonDefaultBlue signInButton;

        StackLayout stackBottom;

        public StartUpPage()
        {

            this.Title = Strings.Get("kStartUpTitle");
            this.BackgroundColor = Color.White;
            // Hides the bar when this page is shown inside a NavigationPage, so the background
            // starts at the top edge.
            NavigationPage.SetHasNavigationBar(this, false);


            AbsoluteLayout root = new AbsoluteLayout();

            Image background = new Image
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Aspect=Aspect.AspectFill,
                Source = ImageSource.FromResource("branebex.Resources.splash_background.png")
            };

            StackLayout stackTop = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Fill
            };

            stackBottom = new StackLayout
            {
                Padding = new Thickness(20, 0, 20, 20),
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };



		//set object attributes 
		this.signInButton = new ButtonDefaultBlue
			{
				HorizontalOptions = LayoutOptions.StartAndExpand, 
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Text = Strings.Get("kSignInButton"),
				Font = Device.OnPlatform(Font.OfSize("Spinnaker", 20), Font.OfSize("Spinnaker", 20), Font.OfSize("Spinnaker", 20)),
				TextColor = UI.Color.AppBlue.ToFormsColor(),
				HeightRequest = 40,
				BackgroundColor = Color.White
			};

            this.signInButton.Clicked += async (sender, args) =>
            {
                await Navigation.PushAsync(new SignInPage());


            };


            //add views to the view hierarchy :
            stackBottom.Children.Add(signInButton);
            // Proportional position (0.5, 1) centres the stack horizontally and pins it to the
            // bottom edge, while AutoSize sizes it from its content.
            AbsoluteLayout.SetLayoutFlags(stackBottom, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(stackBottom, new Rectangle(0.5, 1, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // With AbsoluteLayoutFlags.All these bounds are fractions of the root: full width and
            // the top 86% of the height.
            root.Children.Add(background, new Rectangle(0, 0, 1, 0.86), AbsoluteLayoutFlags.All);
            // Uses the same bounds as the background and is added after it, so it is drawn over
            // the image.
            root.Children.Add(stackTop, new Rectangle(0, 0, 1, 0.86), AbsoluteLayoutFlags.All);
            // No bounds are passed here, so the flags and bounds set above place the stack.
            root.Children.Add(stackBottom);
            this.Content = root;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs on every appearance and replaces the constructor's values: bottom padding 20
            // becomes 25, and the button grows from 40 high to 70 high and 440 wide.
            if (BraneBexApp.isTablet1610)
            {
                this.stackBottom.Padding = new Thickness(20, 0, 20, 25);
                this.signInButton.HeightRequest = 70;
                this.signInButton.WidthRequest = 440;
                this.signInButton.Font = Device.OnPlatform(Font.OfSize("Spinnaker", NamedSize.Large), Font.OfSize("Spinnaker", NamedSize.Large), Font.OfSize("Spinnaker", NamedSize.Large));
            }
        }

    }
}
