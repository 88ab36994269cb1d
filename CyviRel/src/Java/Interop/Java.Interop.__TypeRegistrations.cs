/*
 * Tells the Android runtime how to turn Java class names in three packages into C# types.
 * RegisterPackages passes the package prefixes and one lookup function per package to TypeManager.
 * Each lookup builds its table of "java/name:Managed.Name" entries on its first call and resolves
 * the managed name with Type.GetType.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {
		static string[] package_com_cyvirel_mappings;
		static string[] package_com_cyvirel_util_mappings;
		static string[] package_com_cyvirel_views_mappings;
		public static void RegisterPackages ()
		{
			string[] package_names = new string[] {
				"com/cyvirel",
				"com/cyvirel/util",
				"com/cyvirel/views",
			};
			// The two arrays are paired by position: the package at index 1 goes with the util
			// lookup. Reordering one array without the other sends lookups to the wrong table.
			TypeManager.RegisterPackages (package_names, new Converter<string, Type>[] {
				new Converter<string, Type>(lookup_com_cyvirel_package),
				new Converter<string, Type>(lookup_com_cyvirel_util_package),
				new Converter<string, Type>(lookup_com_cyvirel_views_package),
			});
		}
		static Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// A class with no entry yields null rather than an exception.
			if (t == null) {
				return null;
			}
			return Type.GetType (t);
		}
		static Type lookup_com_cyvirel_package (string klass)
		{
			// The table is built only on the first lookup for this package and kept in the static
			// field afterwards.
			if (package_com_cyvirel_mappings == null) {
				package_com_cyvirel_mappings = new string[] {
					"com/cyvirel/CardType:CyviRel.CardType",
					"com/cyvirel/PaymentCard:CyviRel.PaymentCard",
					"com/cyvirel/ValidateCreditCard:CyviRel.ValidateCreditCard",
				};
			}
			return Lookup (package_com_cyvirel_mappings, klass);
		}
		static Type lookup_com_cyvirel_util_package (string klass)
		{
			if (package_com_cyvirel_util_mappings == null) {
				package_com_cyvirel_util_mappings = new string[] {
					"com/cyvirel/util/AnimUtils:CyviRel.Util.AnimUtils",
					"com/cyvirel/util/ToastUtils:CyviRel.Util.ToastUtils",
					"com/cyvirel/util/ViewUtils:CyviRel.Util.ViewUtils",
				};
			}
			return Lookup (package_com_cyvirel_util_mappings, klass);
		}
		static Type lookup_com_cyvirel_views_package (string klass)
		{
			if (package_com_cyvirel_views_mappings == null) {
				// Nested Java classes such as CardIcon$CardFace map to managed names written with
				// a slash, for example CyviRel.Views.CardIcon/CardFace.
				package_com_cyvirel_views_mappings = new string[] {
					"com/cyvirel/views/CardIcon:CyviRel.Views.CardIcon",
					"com/cyvirel/views/CardIcon$CardFace:CyviRel.Views.CardIcon/CardFace",
					"com/cyvirel/views/CardNumEditText:CyviRel.Views.CardNumEditText",
					"com/cyvirel/views/CardNumEditText$ZanyInputConnection:CyviRel.Views.CardNumEditText/ZanyInputConnection",
					"com/cyvirel/views/CardNumHolder:CyviRel.Views.CardNumHolder",
					"com/cyvirel/views/CVVEditText:CyviRel.Views.CVVEditText",
					"com/cyvirel/views/CVVEditText$ZanyInputConnection:CyviRel.Views.CVVEditText/ZanyInputConnection",
					"com/cyvirel/views/ExpirationEditText:CyviRel.Views.ExpirationEditText",
					"com/cyvirel/views/ExpirationEditText$ZanyInputConnection:CyviRel.Views.ExpirationEditText/ZanyInputConnection",
					"com/cyvirel/views/FieldHolder:CyviRel.Views.FieldHolder",
					"com/cyvirel/views/InterceptEditText:CyviRel.Views.InterceptEditText",
				};
			}
			return Lookup (package_com_cyvirel_views_mappings, klass);
		}
	}
}
