/*
 * Builds a reports screen with a date range picker, a total amount label, a pie chart and a
 * three-row legend of paid, declined and refunded counts, then fills them from a report request.
 * Choosing a range, or showing the page, turns the picker's label into a start date and requests
 * the report from then to today through API.Controller.Report. A successful reply sets the total
 * as currency, the three counts, and each count's share of their sum as a chart slice. A failed
 * reply shows an alert. The picker, labels and chart are kept in fields so the async update can
 * reach them after the constructor has built the layout.
 */
using System;
using Xamarin.Forms;
using branebex.ViewModels;
using Newtonsoft.Json;

namespace branebex
{
	/// <summary>
	/// Order matters in the constructor: the picker's handler is attached before its items and
	/// before the initial selection, so the last step of construction already starts a report
	/// request.
	/// </summary>
	public class ReportsPage : ContentPage
	{
		/// <summary>
		/// Only setHomeIndicator reads this field, and only when it is not null. This class never
		/// assigns it, so the indicator call does nothing until another part of the program sets
		/// it.
		/// </summary>
		public ReportsPageDataSource datasource;

		PickerStyled dateRangePicker;
		LabelCustomFont amountLab;
		LabelCustomFont paidAmountLabel;
		LabelCustomFont declinedAmountLabel;
		LabelCustomFont refundedAmountLabel;
		PieChart pieChart;
		// Counts the report requests, so only the answer to the latest one is shown.
		int reportRequests;

		/// <summary>
		/// Passes the call on to datasource. OnAppearing calls it each time the page is shown.
		/// </summary>
		public void setHomeIndicator ()
		{
			if (datasource != null) {
				datasource.setHomeIndicator ();
			}
		}

		/// <summary>
		/// Casts BindingContext with as, so it returns null if the context is replaced with any
		/// other type.
		/// </summary>
		NewTransactionViewModel ViewModel
		{
			get { return this.BindingContext as NewTransactionViewModel; }
		}

		public ReportsPage ()
		{
			BindingContext = new NewTransactionViewModel ();

			Title = Strings.Get("kReportsTitle");

			// Everything below ends up inside this scroll view, so the whole report scrolls when
			// the chart and legend are taller than the screen.
			var scrollView = new ScrollView {
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			// The settings item appears in the primary toolbar when BraneBexApp.isAndroid43 is
			// set, and in the secondary toolbar otherwise. Only Order differs between the two
			// branches.
			if (BraneBexApp.isAndroid43) {
				ToolbarItems.Add (new ToolbarItem {
					Icon = "w_05_branebex_settings_icon.png",
					Command = new Command (() => {
						Navigation.PushModalAsync (new UnanimatedNavigationPage (new SettingsPage ()));
					}),
					Name = "Settings",
					Order = ToolbarItemOrder.Primary,
					Priority = 0
				});
			} else {
				ToolbarItems.Add (new ToolbarItem {
					Icon = "w_05_branebex_settings_icon.png",
					Command = new Command (() => {
						Navigation.PushModalAsync (new UnanimatedNavigationPage (new SettingsPage ()));
					}),
					Name = "Settings",
					Order = ToolbarItemOrder.Secondary,
					Priority = 0
				});
			}

			var header = new StackLayout {
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness (0, 0, 0, 0),
				Spacing = 0,
				BackgroundColor = Color.White
			};

			var totalStack = new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness (0, 10, 0, 10),
				BackgroundColor = Color.White
			};

			var rangeStack = new StackLayout { 
				VerticalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness (10, 10, 10, 10),
				BackgroundColor = Color.FromRgb (249, 249, 249),
				HeightRequest = 80
			};

			var chartStack = new StackLayout { 
				VerticalOptions = LayoutOptions.StartAndExpand,
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness (2),
				BackgroundColor = branebex.UI.Color.AppLightGray.ToFormsColor()
			}; 

			var content = new StackLayout {
				VerticalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				BackgroundColor = Color.FromRgb (249, 249, 249),
				Spacing = 0,
				Padding = new Thickness (0)
			};
			// The title is the all-time label, which the picker shows only while nothing is
			// selected. The constructor selects index 0 at its end, so the past-week range is what
			// first appears.
			dateRangePicker = new PickerStyled {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.End, 
				BackgroundColor = Color.Transparent,
				HeightRequest = 30, WidthRequest = 245,
                Title=Strings.Get("kReportsDateRangeAllTime")
			};
			// The handler is attached before the items are added and before SelectedIndex is set,
			// so the initial selection at the end of the constructor raises it.
			dateRangePicker.SelectedIndexChanged += DateRangePickerSelectionChanged;
			// The item order sets the indexes: 0 past week, 1 past month, 2 past year, 3 all time.
			// UpdateReport matches on these same strings, so a label added here needs a matching
			// branch there.
			dateRangePicker.Items.Add (Strings.Get("kReportsDateRangePastWeek"));
			dateRangePicker.Items.Add (Strings.Get("kReportsDateRangePastMonth"));
			dateRangePicker.Items.Add (Strings.Get("kReportsDateRangePastYear"));
			dateRangePicker.Items.Add (Strings.Get("kReportsDateRangeAllTime"));

			var dateRangeStack = new StackLayout {
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				BackgroundColor = Color.White,
				Padding = new Thickness (7, 10, 10, 5),
				Spacing = 0
			};

			var labelstack = new StackLayout {
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness (15, 4, 10, 4),
				BackgroundColor = Color.White,
				Spacing = 0
			};

			var dateRangeLabel = new LabelCustomFont { 
				Font = Device.OnPlatform (Xamarin.Forms.Font.OfSize ("Spinnaker", 14), Xamarin.Forms.Font.OfSize ("Spinnaker", 14), Xamarin.Forms.Font.OfSize ("Spinnaker", 14)),
				HorizontalOptions = LayoutOptions.FillAndExpand, 
				VerticalOptions = LayoutOptions.Center,  
				YAlign = TextAlignment.Start,
				Text = Strings.Get("kReportsDateRangeTitle"),
				TextColor = branebex.UI.Color.AppGray.ToFormsColor (), 
				BackgroundColor= Color.White, 
			};

			labelstack.Children.Add (dateRangeLabel);

			dateRangeStack.Children.Add (labelstack);
			dateRangeStack.Children.Add (dateRangePicker);

			header.Children.Add (dateRangeStack);


			// A BoxView only 0.5 high serves as a thin divider under the date range row.
			header.Children.Add (new BoxView { Color = branebex.UI.Color.AppGrayBorder.ToFormsColor (),
				HorizontalOptions = LayoutOptions.FillAndExpand, 
				VerticalOptions = LayoutOptions.End, 
				HeightRequest = 0.5 });

			var totalTitleLabel = new LabelCustomFont {
				TextColor = branebex.UI.Color.AppBlue.ToFormsColor (),
				BackgroundColor= Color.Transparent,
				HorizontalOptions= LayoutOptions.Center,
				XAlign = TextAlignment.Center, 
				WidthRequest = 300,
				HeightRequest = 15,
				Text = Strings.Get("kReportsTotalTitle"), 
				Font = Device.OnPlatform (Xamarin.Forms.Font.OfSize ("Spinnaker", 13), Xamarin.Forms.Font.OfSize ("Spinnaker", 13), Xamarin.Forms.Font.OfSize ("Spinnaker", 13)),
			};

			totalStack.Children.Add (totalTitleLabel);

			totalStack.Children.Add (new BoxView { Color = branebex.UI.Color.AppGrayBorderLight.ToFormsColor (),
				HorizontalOptions = LayoutOptions.Center, 
				VerticalOptions = LayoutOptions.Center, 
				HeightRequest = 0.5, 
				WidthRequest = 280});

			var amountStack = new StackLayout {
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = 54,
				WidthRequest = 330,
				Padding = new Thickness (0),
				BackgroundColor = Color.Transparent,
				Spacing = 0
			};

			// Shows $0.00 until a report arrives. UpdateReport then replaces it with the total
			// formatted as currency.
			amountLab = new LabelCustomFont {
				Font = Device.OnPlatform (Xamarin.Forms.Font.OfSize ("Lato", 45), Xamarin.Forms.Font.OfSize ("Lato", 45), Xamarin.Forms.Font.OfSize ("Lato", 45)),
				Text = "$0.00",
				XAlign = TextAlignment.Center,
				TextColor = branebex.UI.Color.AppGreen.ToFormsColor (),
				BackgroundColor= Color.Transparent,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};

			amountStack.Children.Add (amountLab);

			totalStack.Children.Add (amountStack);

			var pieStack = new StackLayout {
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				Orientation = StackOrientation.Vertical,
				BackgroundColor = Color.White,
				Spacing = 0,
				Padding = new Thickness (0, 0, 0, 3)
			};

			pieChart = new PieChart {
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				HeightRequest = 210,
				WidthRequest = 300
			};

			pieStack.Children.Add (pieChart);


			totalStack.Children.Add (pieStack);

			// Each legend row is legendHeight tall and holds a colored square squareWidth wide, a
			// caption 220 wide, and an amount label that fills the rest of the row.
			var legendHeight = 25;
			var squareWidth = 16;

			LabelCustomFont paidLabel = new LabelCustomFont{TextColor = branebex.UI.Color.AppLegendText.ToFormsColor(), BackgroundColor= branebex.UI.Color.AppLegendGreenLight.ToFormsColor(), WidthRequest = 220, YAlign=TextAlignment.Center,HeightRequest=legendHeight, Text = Strings.Get("kReportsPaidTitle"), Font = Device.OnPlatform (Xamarin.Forms.Font.OfSize ("Spinnaker", 15), Xamarin.Forms.Font.OfSize ("Spinnaker", 15), Xamarin.Forms.Font.OfSize ("Spinnaker", 15))};
			// Kept in a field, like the declined and refunded amount labels, because UpdateReport
			// writes the count into it.
			paidAmountLabel = new LabelCustomFont{TextColor = branebex.UI.Color.AppLegendText.ToFormsColor(), BackgroundColor= branebex.UI.Color.AppLegendGreenLight.ToFormsColor(), XAlign=TextAlignment.Center, YAlign=TextAlignment.Center, HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest=legendHeight, Text = "0", Font = Device.OnPlatform (Xamarin.Forms.Font.OfSize ("Lato-Black", 15), Xamarin.Forms.Font.OfSize ("Lato-Black", 15), Xamarin.Forms.Font.OfSize ("Lato-Black", 15))};

			var greenDot = new BoxView {Color = branebex.UI.Color.AppLegendGreen.ToFormsColor(), 
				HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center,
				WidthRequest = squareWidth,
				HeightRequest = legendHeight};

			LabelCustomFont declinedLabel = new LabelCustomFont{TextColor = branebex.UI.Color.AppLegendText.ToFormsColor(), BackgroundColor= branebex.UI.Color.AppLegendRedLight.ToFormsColor(), WidthRequest = 220, YAlign=TextAlignment.Center,HeightRequest=legendHeight, Text = Strings.Get("kReportsDeclinedTitle"), Font = Device.OnPlatform (Xamarin.Forms.Font.OfSize ("Spinnaker", 15), Xamarin.Forms.Font.OfSize ("Spinnaker", 15), Xamarin.Forms.Font.OfSize ("Spinnaker", 15))};
			declinedAmountLabel = new LabelCustomFont{TextColor = branebex.UI.Color.AppLegendText.ToFormsColor(), BackgroundColor= branebex.UI.Color.AppLegendRedLight.ToFormsColor(), XAlign=TextAlignment.Center,YAlign=TextAlignment.Center, HeightRequest=legendHeight, Text = "0", HorizontalOptions = LayoutOptions.FillAndExpand, Font = Device.OnPlatform (Xamarin.Forms.Font.OfSize ("Lato-Black", 15), Xamarin.Forms.Font.OfSize ("Lato-Black", 15), Xamarin.Forms.Font.OfSize ("Lato-Black", 15))};

			var redDot = new BoxView {Color = branebex.UI.Color.AppLegendRed.ToFormsColor(), 
				HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center,
				WidthRequest = squareWidth,
				HeightRequest = legendHeight};
			LabelCustomFont refundedLabel = new LabelCustomFont{TextColor = branebex.UI.Color.AppLegendText.ToFormsColor(), YAlign=TextAlignment.Center, BackgroundColor= branebex.UI.Color.AppLegendOrangeLight.ToFormsColor(), WidthRequest = 220,HeightRequest=legendHeight, Text = Strings.Get("kReportsRefundedTitle"), Font = Device.OnPlatform (Xamarin.Forms.Font.OfSize ("Spinnaker", 15), Xamarin.Forms.Font.OfSize ("Spinnaker", 15), Xamarin.Forms.Font.OfSize ("Spinnaker", 15))};
			refundedAmountLabel = new LabelCustomFont{TextColor = branebex.UI.Color.AppLegendText.ToFormsColor(), BackgroundColor= branebex.UI.Color.AppLegendOrangeLight.ToFormsColor(), YAlign=TextAlignment.Center, XAlign=TextAlignment.Center, HeightRequest=legendHeight, Text = "0", HorizontalOptions = LayoutOptions.FillAndExpand, Font = Device.OnPlatform (Xamarin.Forms.Font.OfSize ("Lato-Black", 15), Xamarin.Forms.Font.OfSize ("Lato-Black", 15), Xamarin.Forms.Font.OfSize ("Lato-Black", 15))};
			var orangeDot = new BoxView {Color = branebex.UI.Color.AppLegendOrange.ToFormsColor(), 
				HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center,
				WidthRequest = squareWidth,
				HeightRequest = legendHeight};

			// A one-cell grid holds a vertical stack of the three legend rows, added at row 0,
			// column 0.
			var pieLegend = new Grid {HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions= LayoutOptions.Start, 
				Padding = new Thickness (0), 
				RowSpacing = 0,
				ColumnSpacing =0,
				BackgroundColor = Color.Transparent,
				RowDefinitions = {
					new RowDefinition { Height = new GridLength (1, GridUnitType.Star) }
				},
				ColumnDefinitions = {
					new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) }
				}
			};
			pieLegend.Children.Add (new StackLayout {
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness (10, 0, 10, 0),
				Spacing = 0.5,
				BackgroundColor = Color.Transparent,
				Children = {
					new StackLayout{
						Orientation = StackOrientation.Horizontal,
						VerticalOptions = LayoutOptions.FillAndExpand, 
						Padding = new Thickness(0,0,0,0),
						HeightRequest = legendHeight,
						Spacing = 0,
						Children = {greenDot,paidLabel,paidAmountLabel}},
					new StackLayout{
						Orientation = StackOrientation.Horizontal,
						VerticalOptions = LayoutOptions.FillAndExpand, 
						Padding = new Thickness(0,0,0,0),
						HeightRequest = legendHeight,
						Spacing = 0,
						Children = {redDot,declinedLabel,declinedAmountLabel}},
					new StackLayout{
						Orientation = StackOrientation.Horizontal,
						VerticalOptions = LayoutOptions.FillAndExpand, 
						Padding = new Thickness(0,0,0,0),
						HeightRequest = legendHeight,
						Spacing = 0,
						Children = {orangeDot,refundedLabel,refundedAmountLabel}},
				}
			}, 0, 0);	

			// When isTablet1610 is set, the picker and chart grow (the chart from 300x210 to
			// 450x315). The containers switch to filling vertical space, and the legend is pushed
			// to the end.
			if (BraneBexApp.isTablet1610) {
				dateRangePicker.WidthRequest = 300;
				dateRangePicker.HeightRequest = 42;
				labelstack.HorizontalOptions = LayoutOptions.StartAndExpand;
				dateRangeStack.HorizontalOptions = LayoutOptions.FillAndExpand;
				totalStack.VerticalOptions = LayoutOptions.FillAndExpand;
				rangeStack.VerticalOptions = LayoutOptions.FillAndExpand;
				chartStack.VerticalOptions = LayoutOptions.FillAndExpand;
				pieStack.VerticalOptions = LayoutOptions.FillAndExpand;
				pieChart.WidthRequest = 450;
				pieChart.HeightRequest = 315;
				pieChart.VerticalOptions = LayoutOptions.CenterAndExpand;
				pieLegend.VerticalOptions = LayoutOptions.EndAndExpand;
			}

			// The nesting is scrollView, then content, then header and rangeStack. rangeStack
			// holds chartStack, which holds totalStack with the title, divider, amount, chart and
			// legend in that order.
			totalStack.Children.Add (pieLegend);
			chartStack.Children.Add (totalStack);
			rangeStack.Children.Add (chartStack);

			content.Children.Add (header);
			content.Children.Add (rangeStack);

			scrollView.Content = content;

			this.Content = scrollView;	

			// Moving from -1 to 0 raises SelectedIndexChanged, which starts a past-week request
			// during construction. OnAppearing then starts another, and the request counter lets
			// only the later one update the page.
			dateRangePicker.SelectedIndex = 0;

		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			// Reads the selected item's text, not its index, because UpdateReport picks the range
			// by comparing labels.
			var timePeriod = dateRangePicker.Items [dateRangePicker.SelectedIndex];
			UpdateReport (timePeriod);
			// Records the current page name in shared app state before the home indicator is
			// updated.
			BraneBexApp.CurrentPage = "ReportsPage";
			this.setHomeIndicator ();
		}

		void DateRangePickerSelectionChanged (object sender, EventArgs e)
		{
			// An index of -1 means nothing is selected. The title is cleared and no request is
			// made.
			if (dateRangePicker.SelectedIndex == -1) {
				dateRangePicker.Title = "";
			}else {
				var timePeriod = dateRangePicker.Items[dateRangePicker.SelectedIndex];
				UpdateReport(timePeriod);
			}
		}

		/// <summary>
		/// Reports for the picker's display text, not its index. Each branch compares against the
		/// same localized labels that fill the picker.
		/// </summary>
		private async void UpdateReport(string timePeriod) {

			// fromDate stays null if timePeriod matches none of the four labels, and null is then
			// passed to the report call as the start.
			string fromDate = null;
			var now = DateTime.Now;
			// The end date is the UTC calendar date of now, so near midnight it can differ by a
			// day from the local date.
			var nowString = now.ToUniversalTime().ToString ("MM/dd/yyyy");

			if (timePeriod == Strings.Get("kReportsDateRangePastWeek")) {
				// Each range counts a fixed number of days back from now: 7, 30 or 365. Months and
				// years are taken as 30 and 365 days rather than calendar lengths, and the result
				// is converted to UTC before formatting, like the end date.
				var dateWeek = DateTime.Now.Subtract(TimeSpan.FromDays(7));
				fromDate = dateWeek.ToUniversalTime().ToString ("MM/dd/yyyy");

			}else if (timePeriod == Strings.Get("kReportsDateRangePastMonth")) {
				var dateMonth = DateTime.Now.Subtract(TimeSpan.FromDays(30));
				fromDate = dateMonth.ToUniversalTime().ToString ("MM/dd/yyyy");

			}
			else if (timePeriod == Strings.Get("kReportsDateRangePastYear")) {
				var dateYear = DateTime.Now.Subtract(TimeSpan.FromDays(365));
				fromDate = dateYear.ToUniversalTime().ToString ("MM/dd/yyyy");

			}
			else if (timePeriod == Strings.Get("kReportsDateRangeAllTime")) {
				// All time sends this fixed literal as the start date instead of a computed one.
				fromDate = "01/01/2010";
			}
				
			// The call is awaited on an async void handler, so changing the picker quickly can
			// start several requests. Only the one started last sets the labels and chart.
			var request = ++reportRequests;
			// The page keeps its previous values on screen while this request is pending.
			var response = await API.Controller.Report (fromDate, nowString);
			if (request != reportRequests)
				return;
			// On failure the labels and chart are left as they were. Both the timeout case and any
			// other failure show the same unresponsive-server alert.
			if (!response.Success) {
				if(response.DidTimeOut)
				{
					await DependencyService.Get<IAppExtensions>().DisplayAlert (Strings.Get("kUnresponsiveServerAlertTitle"),Strings.Get("kUnresponsiveServerAlertMessage"),Strings.Get("kOK"),"");
				}
				else
				{
					await DependencyService.Get<IAppExtensions>().DisplayAlert (Strings.Get("kUnresponsiveServerAlertTitle"),Strings.Get("kUnresponsiveServerAlertMessage"),Strings.Get("kOK"),"");
				}
			}else {
				var report = response.Value;
				// A successful reply whose value is null changes nothing on screen.
				if (report != null) {
					// {0:C} formats the total with the current culture's currency symbol and
					// decimal places.
					amountLab.Text = string.Format ("{0:C}", report.Total);
					paidAmountLabel.Text = report.Paid.ToString ();
					declinedAmountLabel.Text = report.Declined.ToString ();
					refundedAmountLabel.Text = report.Refunded.ToString ();
					// The sum is held as a float, so the divisions below are floating point. For
					// example, paid 6, declined 3 and refunded 1 give a total of 10 and shares of
					// 0.6, 0.3 and 0.1.
					float total = report.Paid + report.Declined + report.Refunded;
					float pPerT = 0;
					float dPerT = 0;
					float rPerT = 0;
					// With a zero sum, all three shares stay 0 and no division by zero takes
					// place, so an empty report sets every slice to 0.
					if (total > 0) {
						pPerT = report.Paid / total;
						dPerT = report.Declined / total;
						rPerT = report.Refunded / total;
					}

					// Slice indexes are paid 0, refunded 1, declined 2, unlike the legend's paid,
					// declined, refunded order. With the example above, slice 0 gets 0.6, slice 1
					// gets 0.1 and slice 2 gets 0.3.
					pieChart.SetChartComponentValue (0, pPerT);
					pieChart.SetChartComponentValue (1, rPerT);
					pieChart.SetChartComponentValue (2, dPerT);
				}
			}
		}
	}
}
