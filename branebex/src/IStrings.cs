/*
 * Looks up localized text by key: one method that takes a string and returns a string.
 */
namespace branebex
{
	public interface IStrings
	{
			string GetLocalizedString(string key);
	}
}
