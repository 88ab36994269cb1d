/*
 * Looks up localized text in an Android-style strings XML document. The document is held
 * statically and shared by every instance. LoadStringsFromStream must run first; otherwise
 * GetLocalizedString has no document to search.
 */
using System.IO;
using System.Xml;
using Android.Content;
using branebex.Android;

[assembly: Xamarin.Forms.Dependency(typeof(Strings))]
namespace branebex.Android
{
	public class Strings : IStrings
	{
		static XmlDocument _xmlDocument;

		public Strings()
		{
		}

		public string GetLocalizedString(string key)
		{
			// Finds the first string element whose name attribute equals key. If no element
			// matches, node is null and reading InnerText throws.
			XmlNode node = _xmlDocument.SelectSingleNode("/resources/string[@name='"+key+"']");
            return (node.InnerText);
		}

		public static void LoadStringsFromStream(Stream stream)
		{
			string xml;
			// Disposing the reader also closes the caller's stream.
			using (StreamReader streamReader = new StreamReader(stream))
			{
				xml = streamReader.ReadToEnd();
			}

			_xmlDocument = new XmlDocument();
			// With no resolver, loading does not fetch external resources such as DTDs or
			// entities.
			_xmlDocument.XmlResolver = null;
			// Replaces any previously loaded document for all instances.
			_xmlDocument.LoadXml(xml);
		}

	}
}
