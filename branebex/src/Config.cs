/*
 * Global settings: kDebug is const, while the root URL and the timeout (70 * 1000 = 70000) are
 * mutable statics.
 */
using Xamarin.Forms;

namespace branebex
{
	public static class Config
	{
		public const bool kDebug = false;
		public static string kAPIRoot = "https://payments-api.example/api/tap/";

		public static int kNetworkTimeout = 70 * 1000;
	}
}
