/*
 * Titled white page showing src in a WebView; its Done toolbar item closes the page with
 * PopModalAsync.
 */
using Xamarin.Forms;

namespace branebex
{
	public class WebViewPage : ContentPage
	{
		public WebViewPage (string title, string src)
		{
			Title = title;
			BackgroundColor = Color.White;

			ToolbarItems.Add (new ToolbarItem {
				Name = Strings.Get ("kDone"),
				Command = new Command(() => {
					// The task is not awaited, so the command returns at once.
					Navigation.PopModalAsync();
				})
			});

			Content = new WebView {
				Source = src
			};
		}
	}
}
