/*
 * Looks up localized text by key through the IStrings service, which it resolves from
 * DependencyService on each call.
 */
namespace branebex
{
	public static class Strings
	{
		public static string Get(string key)
		{
			return Xamarin.Forms.DependencyService.Get<IStrings>().GetLocalizedString(key);
		}
	}
}
