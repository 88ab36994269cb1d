/*
 * NavigationPage subclass that adds no behaviour. Its constructors match the base: one empty, one
 * taking a root page.
 */
using Xamarin.Forms;

namespace branebex
{
	public class UnanimatedNavigationPage : NavigationPage
	{
		public UnanimatedNavigationPage()
		{
		}
	
		public UnanimatedNavigationPage(Page page) : base(page)
		{
		}	
	}
}
