#pragma warning disable 1591

using System;
using System.Linq;

[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "1.0.0.0")]
public static class ResourceIdManager
{
		static bool id_initialized;

		public static void UpdateIdValues ()
		{
			if (id_initialized)
				return;

			var actualType = (from ca in System.Reflection.Assembly.GetExecutingAssembly ().GetCustomAttributes (typeof (Android.Runtime.ResourceDesignerAttribute), true) select ca as Android.Runtime.ResourceDesignerAttribute into ca where ca != null && ca.IsApplication select ca).Select (ca => System.Reflection.Assembly.GetExecutingAssembly ().GetType (ca.FullName)).FirstOrDefault (ty => ty != null)
	;

			if (actualType == null)
				actualType = AppDomain.CurrentDomain.GetAssemblies ().Select (ass => (from ca in ass.GetCustomAttributes (typeof (Android.Runtime.ResourceDesignerAttribute), true) select ca as Android.Runtime.ResourceDesignerAttribute into ca where ca != null && ca.IsApplication select ca).Select (ca => ass.GetType (ca.FullName)).FirstOrDefault (ty => ty != null)).FirstOrDefault (ty => ty != null)
	;

			if (actualType != null)
				actualType.GetMethod ("UpdateIdValues").Invoke (null, new object [] {});

			id_initialized = true;
		}
}
