/*
 * Builds a white two-tab page, each tab holding a page inside its own navigation wrapper with a
 * looked-up title.
 */
using Xamarin.Forms;

namespace branebex
{
	class MainTabbedPage:TabbedPage
	{
		public MainTabbedPage()
		{
			Title = Strings.Get ("kTabsTitle");
			BackgroundColor = Color.White;

			{
				// Tabs appear in the order they are added.
				Children.Add (new UnanimatedNavigationPage (new BraneBexPage ()){ Title = Strings.Get("kTabTAP") });
			}

			{
				Children.Add (new UnanimatedNavigationPage (new ReportsPage ()){ Title = Strings.Get("kTabReports") });
			}
		}
	}
}
