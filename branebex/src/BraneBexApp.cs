/*
 * Holds app-wide static state: the current page name, the photo capture page and Android device
 * details. It also builds the first page the app shows.
 */
using Xamarin.Forms;

namespace branebex
{
  public static class BraneBexApp
  {
    public static string CurrentPage { get; set; }
    public static Page PhotoCaptureCurrentPageContext { get; set; }

		public static string AndroidOSVersion { get; set; }
		public static string AndroidAPIVersion { get; set; }
		public static string AndroidDeviceModel { get; set; }
		public static bool isAndroid43 { get; set; }
		public static bool isTablet1610 { get; set; }

    public static Page GetMainPage ()
    {
      // CurrentPage is reset to an empty string every time a new start page is built.
      CurrentPage = "";
      return new StartUpPage ();
    }
  }
}
