/*
 * Exposes the static toast helpers of the Java class com/cyvirel/util/ToastUtils to managed code
 * by calling them through JNI. Every static method follows the same path: look up and cache the
 * JNI method ID on first use, turn string arguments into Java string local references, make the
 * static call on the shared class reference, and free those string references afterwards. The
 * class handle and all method IDs live in static fields, so each is looked up only until it has
 * been stored. Instances can be created from managed code or wrapped around an existing Java
 * reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace CyviRel.Util
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type, because the
	/// Java class it names is used directly.
	/// </summary>
	[global::Android.Runtime.Register ("com/cyvirel/util/ToastUtils", DoNotGenerateAcw=true)]
	public class ToastUtils : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the Java class reference; it stays IntPtr.Zero until the first FindClass call
		/// fills it.
		/// </summary>
		internal  static IntPtr java_class_handle;
		/// <summary>
		/// Every JNI call in this class resolves the Java class through this property.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// The ref argument lets FindClass store the result in java_class_handle, so the
				// class is searched for only on the first access.
				return JNIEnv.FindClass ("com/cyvirel/util/ToastUtils", ref java_class_handle);
			}
		}

		/// <summary>
		/// Supplies the base class with the Java class handle that matches this managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Paired with ThresholdClass: the managed type that corresponds to that Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ToastUtils); }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether this wrapper takes ownership
		/// of it. The ToastUtils() constructor uses the handle that results to tell whether a Java
		/// object already exists.
		/// </summary>
		protected ToastUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the no-argument Java constructor, stored on first use by a direct
		/// ToastUtils instance.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/package[@name='com.cyvirel.util']/class[@name='ToastUtils']/constructor[@name='ToastUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ToastUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this instance, so creating
			// another would leave two Java peers.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own type
			// rather than from ToastUtils, so the Java peer matches the real managed type.
			if (GetType () != typeof (ToastUtils)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is needed only for exact ToastUtils instances and is looked up on
			// the first of them.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the new local reference to this wrapper, which then owns it.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Each overload has its own cached ID because the JNI signature, not the name alone,
		/// selects the Java method.
		/// </summary>
		static IntPtr id_makeToast_Landroid_app_Activity_II;
		// Metadata.xml XPath method reference: path="/package[@name='com.cyvirel.util']/class[@name='ToastUtils']/method[@name='makeToast' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("makeToast", "(Landroid/app/Activity;II)Landroid/widget/Toast;", "")]
		public unsafe static global::Android.Widget.Toast MakeToast (global::Android.App.Activity p0, int p1, int p2)
		{
			if (id_makeToast_Landroid_app_Activity_II == IntPtr.Zero)
				id_makeToast_Landroid_app_Activity_II = JNIEnv.GetStaticMethodID (class_ref, "makeToast", "(Landroid/app/Activity;II)Landroid/widget/Toast;");
			// The returned Toast arrives as a local reference; GetObject wraps it and, with
			// TransferLocalRef, takes ownership so nothing else has to release it.
			global::Android.Widget.Toast __ret = global::Java.Lang.Object.GetObject<global::Android.Widget.Toast> (JNIEnv.CallStaticObjectMethod  (class_ref, id_makeToast_Landroid_app_Activity_II, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the (Activity, int) overload of showLongToast.
		/// </summary>
		static IntPtr id_showLongToast_Landroid_app_Activity_I;
		// Metadata.xml XPath method reference: path="/package[@name='com.cyvirel.util']/class[@name='ToastUtils']/method[@name='showLongToast' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("showLongToast", "(Landroid/app/Activity;I)V", "")]
		public unsafe static void ShowLongToast (global::Android.App.Activity p0, int p1)
		{
			if (id_showLongToast_Landroid_app_Activity_I == IntPtr.Zero)
				id_showLongToast_Landroid_app_Activity_I = JNIEnv.GetStaticMethodID (class_ref, "showLongToast", "(Landroid/app/Activity;I)V");
			// Both arguments pass straight through as JValues: the Activity as its object
			// reference and the int as a plain value, with no conversion.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showLongToast_Landroid_app_Activity_I, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID for the (Activity, String) overload, which is separate from the int overload
		/// above.
		/// </summary>
		static IntPtr id_showLongToast_Landroid_app_Activity_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.cyvirel.util']/class[@name='ToastUtils']/method[@name='showLongToast' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showLongToast", "(Landroid/app/Activity;Ljava/lang/String;)V", "")]
		public unsafe static void ShowLongToast (global::Android.App.Activity p0, string p1)
		{
			if (id_showLongToast_Landroid_app_Activity_Ljava_lang_String_ == IntPtr.Zero)
				id_showLongToast_Landroid_app_Activity_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "showLongToast", "(Landroid/app/Activity;Ljava/lang/String;)V");
			// The managed string must become a Java string before the call; NewString returns a
			// local reference to it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showLongToast_Landroid_app_Activity_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			// Frees the string's local reference right after the call, so repeated calls do not
			// pile up local references.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached ID for the (Activity, int) overload of showToast.
		/// </summary>
		static IntPtr id_showToast_Landroid_app_Activity_I;
		// Metadata.xml XPath method reference: path="/package[@name='com.cyvirel.util']/class[@name='ToastUtils']/method[@name='showToast' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("showToast", "(Landroid/app/Activity;I)V", "")]
		public unsafe static void ShowToast (global::Android.App.Activity p0, int p1)
		{
			if (id_showToast_Landroid_app_Activity_I == IntPtr.Zero)
				id_showToast_Landroid_app_Activity_I = JNIEnv.GetStaticMethodID (class_ref, "showToast", "(Landroid/app/Activity;I)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showToast_Landroid_app_Activity_I, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID for the (Activity, String) overload of showToast.
		/// </summary>
		static IntPtr id_showToast_Landroid_app_Activity_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.cyvirel.util']/class[@name='ToastUtils']/method[@name='showToast' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showToast", "(Landroid/app/Activity;Ljava/lang/String;)V", "")]
		public unsafe static void ShowToast (global::Android.App.Activity p0, string p1)
		{
			if (id_showToast_Landroid_app_Activity_Ljava_lang_String_ == IntPtr.Zero)
				id_showToast_Landroid_app_Activity_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "showToast", "(Landroid/app/Activity;Ljava/lang/String;)V");
			// Same conversion as in ShowLongToast: a Java string is created for the call and
			// deleted once it returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showToast_Landroid_app_Activity_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// The three-argument overload adds an int after the string; the signature
		/// "(Landroid/app/Activity;Ljava/lang/String;I)V" keeps it apart from the two-argument
		/// forms.
		/// </summary>
		static IntPtr id_showToast_Landroid_app_Activity_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/package[@name='com.cyvirel.util']/class[@name='ToastUtils']/method[@name='showToast' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("showToast", "(Landroid/app/Activity;Ljava/lang/String;I)V", "")]
		public unsafe static void ShowToast (global::Android.App.Activity p0, string p1, int p2)
		{
			if (id_showToast_Landroid_app_Activity_Ljava_lang_String_I == IntPtr.Zero)
				id_showToast_Landroid_app_Activity_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "showToast", "(Landroid/app/Activity;Ljava/lang/String;I)V");
			// Only the string needs a local reference here; p2 goes as a plain int JValue.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showToast_Landroid_app_Activity_Ljava_lang_String_I, new JValue (p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// The only overload that takes a Context instead of an Activity, so it can be called
		/// without an Activity.
		/// </summary>
		static IntPtr id_showToast_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/package[@name='com.cyvirel.util']/class[@name='ToastUtils']/method[@name='showToast' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showToast", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe static void ShowToast (global::Android.Content.Context p0, string p1)
		{
			// The "Landroid/content/Context;" signature selects the Java overload that takes a
			// Context, even when the object passed is an Activity.
			if (id_showToast_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_showToast_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "showToast", "(Landroid/content/Context;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The Context is passed as its existing Java reference; only the string reference
			// created above needs freeing afterwards.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_showToast_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
