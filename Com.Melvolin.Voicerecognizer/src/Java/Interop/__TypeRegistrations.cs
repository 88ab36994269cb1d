/*
 * Registers Java package mappings with the Android TypeManager and resolves mapped Java type names
 * to .NET types.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;
using Com.Melvolin.Voicerecognizer;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			// Both arrays are empty, so no packages or converters are registered.
			TypeManager.RegisterPackages (new string [] {
			}, new Converter<string, Type> [] {
			});
		}

		private static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped Java name returns null before Type.GetType is tried.
			if (type == null)
				return null;

			return Type.GetType (type);
		}
	}
}
