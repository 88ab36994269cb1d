/*
 * Forwards calls from C# to the static methods of the Java class com/cyvirel/util/ViewUtils
 * through JNI. The Java class reference is resolved once and cached in java_class_handle. Each
 * method looks up its own JNI method ID on its first call and keeps it in a static field, so later
 * calls skip that lookup. Arguments are packed as JValue values, and where a temporary Java object
 * is made for an argument, its local reference is released after the call. Instances can be
 * constructed, but every forwarding method is static and needs none.
 */
using System;
using Android.Widget;
using Android.Views;
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Java.Lang;

using Android.Content;

namespace CyviRel.Util {
	/// <summary>
	/// Binds to the existing Java class com/cyvirel/util/ViewUtils. DoNotGenerateAcw stops a
	/// second Java wrapper class from being emitted for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/cyvirel/util/ViewUtils", DoNotGenerateAcw=true)]
	public class ViewUtils : global::Java.Lang.Object {

		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it, and stays zero until
		/// class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The field is passed by ref so FindClass can store the reference there and return it on
		/// later reads instead of looking the class up again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyvirel/util/ViewUtils", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base Java.Lang.Object which Java class and which managed type this binding
		/// maps to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ViewUtils); }
		}

		/// <summary>
		/// Wraps an existing Java object from its handle without running a Java constructor;
		/// transfer says whether the wrapper takes over that reference.
		/// </summary>
		protected ViewUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/constructor[@name='ViewUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public ViewUtils () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already present means a Java object already backs this wrapper, so
			// the constructor stops here rather than creating a second one.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {

				// A managed subclass has its own Java class, so the instance is created from
				// GetType() rather than from com/cyvirel/util/ViewUtils; "()V" is the JNI
				// descriptor of a constructor with no parameters and no return value.
				if (GetType () != typeof (ViewUtils)) {
					// StartCreateInstance returns a local reference, and TransferLocalRef hands it
					// to SetHandle, which takes ownership of it.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor on the object that
					// StartCreateInstance allocated, so the two calls must come in this order.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor's method ID is looked up only for the first instance and is
				// reused by every later one.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Each field caches one JNI method ID and is zero until the matching member first runs;
		/// the suffix spells that method's parameters, so id_setHeight_Landroid_view_View_I belongs
		/// to setHeight with descriptor (Landroid/view/View;I), which takes a View and an int.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_getScreenHeight_Landroid_content_Context_;
		static IntPtr id_getScreenWidth_Landroid_content_Context_;
		static IntPtr id_hideSoftKeyboard_Landroid_app_Activity_;
		static IntPtr id_moveVertical_Landroid_view_View_F;
		static IntPtr id_replaceAllText_Landroid_text_Editable_Ljava_lang_CharSequence_;
		static IntPtr id_setHardwareLayer_Landroid_view_View_;
		static IntPtr id_setHeight_Landroid_view_View_I;
		static IntPtr id_setLayerType_Landroid_view_View_I;
		static IntPtr id_setLayerTypeNone_Landroid_view_View_;
		static IntPtr id_setLayerTypeSoftware_Landroid_view_View_;
		static IntPtr id_setMarginBottom_Landroid_view_View_I;
		static IntPtr id_setMarginLeft_Landroid_view_View_I;
		static IntPtr id_setMarginRight_Landroid_view_View_I;
		static IntPtr id_setMarginTop_Landroid_view_View_I;
		static IntPtr id_setWidth_Landroid_view_View_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='getScreenHeight' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getScreenHeight", "(Landroid/content/Context;)I", "")]
		public static int GetScreenHeight (global::Android.Content.Context p0)
		{
			// A zero field shows that no lookup has happened yet, so GetStaticMethodID runs only
			// on the first call.
			if (id_getScreenHeight_Landroid_content_Context_ == IntPtr.Zero)
				id_getScreenHeight_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getScreenHeight", "(Landroid/content/Context;)I");
			try {

				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getScreenHeight_Landroid_content_Context_, new JValue (p0));
				return __ret;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='getScreenWidth' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getScreenWidth", "(Landroid/content/Context;)I", "")]
		public static int GetScreenWidth (global::Android.Content.Context p0)
		{
			// Same lazy lookup as GetScreenHeight, but with its own cached ID, so the two methods
			// never share or overwrite each other's field.
			if (id_getScreenWidth_Landroid_content_Context_ == IntPtr.Zero)
				id_getScreenWidth_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getScreenWidth", "(Landroid/content/Context;)I");
			try {

				int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_getScreenWidth_Landroid_content_Context_, new JValue (p0));
				return __ret;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='hideSoftKeyboard' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("hideSoftKeyboard", "(Landroid/app/Activity;)V", "")]
		public static void HideSoftKeyboard (global::Android.App.Activity p0)
		{
			// The descriptor (Landroid/app/Activity;)V takes an Activity and returns nothing, so
			// CallStaticVoidMethod is used and no value comes back.
			if (id_hideSoftKeyboard_Landroid_app_Activity_ == IntPtr.Zero)
				id_hideSoftKeyboard_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "hideSoftKeyboard", "(Landroid/app/Activity;)V");
			try {

				JNIEnv.CallStaticVoidMethod  (class_ref, id_hideSoftKeyboard_Landroid_app_Activity_, new JValue (p0));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='moveVertical' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("moveVertical", "(Landroid/view/View;F)V", "")]
		public static void MoveVertical (global::Android.Views.View p0, float p1)
		{
			if (id_moveVertical_Landroid_view_View_F == IntPtr.Zero)
				id_moveVertical_Landroid_view_View_F = JNIEnv.GetStaticMethodID (class_ref, "moveVertical", "(Landroid/view/View;F)V");
			try {

				// The float is passed as a JNI float, matching the F in (Landroid/view/View;F)V; a
				// mismatch between the JValue types and the descriptor would make the Java side
				// read the wrong argument.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_moveVertical_Landroid_view_View_F, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='replaceAllText' and count(parameter)=2 and parameter[1][@type='android.text.Editable'] and parameter[2][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("replaceAllText", "(Landroid/text/Editable;Ljava/lang/CharSequence;)V", "")]
		public static void ReplaceAllText (global::Android.Text.IEditable p0, global::Java.Lang.ICharSequence p1)
		{
			if (id_replaceAllText_Landroid_text_Editable_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_replaceAllText_Landroid_text_Editable_Ljava_lang_CharSequence_ = JNIEnv.GetStaticMethodID (class_ref, "replaceAllText", "(Landroid/text/Editable;Ljava/lang/CharSequence;)V");
			// ToLocalJniHandle makes a Java CharSequence reference for p1 that this method owns;
			// the finally block deletes it even when the call throws, so repeated calls do not
			// pile up local references.
			IntPtr native_p1 = global::Android.Runtime.CharSequence.ToLocalJniHandle (p1);
			try {

				// p0 is passed through its existing Java handle, so it needs no conversion here
				// and no release afterwards.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_replaceAllText_Landroid_text_Editable_Ljava_lang_CharSequence_, new JValue (p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='replaceAllText' and count(parameter)=2 and parameter[1][@type='android.text.Editable'] and parameter[2][@type='java.lang.CharSequence']]"
		public static void ReplaceAllText (global::Android.Text.IEditable p0, string p1)
		{
			// A null string stays null and is passed on as null; any other string gets a temporary
			// Java string for the call.
			Java.Lang.String jls_p1 = p1 == null ? null : new Java.Lang.String (p1);
			ReplaceAllText (p0, jls_p1);
			// Disposing the temporary string releases its Java reference at once instead of
			// waiting for garbage collection.
			if (jls_p1 != null)
				jls_p1.Dispose ();
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='setHardwareLayer' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register ("setHardwareLayer", "(Landroid/view/View;)V", "")]
		public static void SetHardwareLayer (global::Android.Views.View p0)
		{
			// The view is the only argument, so this call takes a single JValue, matching the
			// descriptor (Landroid/view/View;)V.
			if (id_setHardwareLayer_Landroid_view_View_ == IntPtr.Zero)
				id_setHardwareLayer_Landroid_view_View_ = JNIEnv.GetStaticMethodID (class_ref, "setHardwareLayer", "(Landroid/view/View;)V");
			try {

				JNIEnv.CallStaticVoidMethod  (class_ref, id_setHardwareLayer_Landroid_view_View_, new JValue (p0));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='setHeight' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setHeight", "(Landroid/view/View;I)V", "")]
		public static void SetHeight (global::Android.Views.View p0, int p1)
		{
			if (id_setHeight_Landroid_view_View_I == IntPtr.Zero)
				id_setHeight_Landroid_view_View_I = JNIEnv.GetStaticMethodID (class_ref, "setHeight", "(Landroid/view/View;I)V");
			try {

				JNIEnv.CallStaticVoidMethod  (class_ref, id_setHeight_Landroid_view_View_I, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='setLayerType' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setLayerType", "(Landroid/view/View;I)V", "")]
		public static void SetLayerType (global::Android.Views.View p0, int p1)
		{
			if (id_setLayerType_Landroid_view_View_I == IntPtr.Zero)
				id_setLayerType_Landroid_view_View_I = JNIEnv.GetStaticMethodID (class_ref, "setLayerType", "(Landroid/view/View;I)V");
			try {

				// p1 is passed through unchanged, and this wrapper applies no range check to it.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setLayerType_Landroid_view_View_I, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='setLayerTypeNone' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register ("setLayerTypeNone", "(Landroid/view/View;)V", "")]
		public static void SetLayerTypeNone (global::Android.Views.View p0)
		{
			// Unlike SetLayerType, this method and SetLayerTypeSoftware take only the View, so no
			// layer value is passed from the C# side.
			if (id_setLayerTypeNone_Landroid_view_View_ == IntPtr.Zero)
				id_setLayerTypeNone_Landroid_view_View_ = JNIEnv.GetStaticMethodID (class_ref, "setLayerTypeNone", "(Landroid/view/View;)V");
			try {

				JNIEnv.CallStaticVoidMethod  (class_ref, id_setLayerTypeNone_Landroid_view_View_, new JValue (p0));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='setLayerTypeSoftware' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register ("setLayerTypeSoftware", "(Landroid/view/View;)V", "")]
		public static void SetLayerTypeSoftware (global::Android.Views.View p0)
		{
			if (id_setLayerTypeSoftware_Landroid_view_View_ == IntPtr.Zero)
				id_setLayerTypeSoftware_Landroid_view_View_ = JNIEnv.GetStaticMethodID (class_ref, "setLayerTypeSoftware", "(Landroid/view/View;)V");
			try {

				JNIEnv.CallStaticVoidMethod  (class_ref, id_setLayerTypeSoftware_Landroid_view_View_, new JValue (p0));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='setMarginBottom' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setMarginBottom", "(Landroid/view/View;I)V", "")]
		public static void SetMarginBottom (global::Android.Views.View p0, int p1)
		{
			// Each margin setter keeps its own cached ID even though all four share one
			// descriptor, because a JNI method ID belongs to a single named method.
			if (id_setMarginBottom_Landroid_view_View_I == IntPtr.Zero)
				id_setMarginBottom_Landroid_view_View_I = JNIEnv.GetStaticMethodID (class_ref, "setMarginBottom", "(Landroid/view/View;I)V");
			try {

				JNIEnv.CallStaticVoidMethod  (class_ref, id_setMarginBottom_Landroid_view_View_I, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='setMarginLeft' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setMarginLeft", "(Landroid/view/View;I)V", "")]
		public static void SetMarginLeft (global::Android.Views.View p0, int p1)
		{
			if (id_setMarginLeft_Landroid_view_View_I == IntPtr.Zero)
				id_setMarginLeft_Landroid_view_View_I = JNIEnv.GetStaticMethodID (class_ref, "setMarginLeft", "(Landroid/view/View;I)V");
			try {

				// The pixel or unit meaning of p1 is decided on the Java side; this wrapper only
				// forwards the number.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setMarginLeft_Landroid_view_View_I, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='setMarginRight' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setMarginRight", "(Landroid/view/View;I)V", "")]
		public static void SetMarginRight (global::Android.Views.View p0, int p1)
		{
			if (id_setMarginRight_Landroid_view_View_I == IntPtr.Zero)
				id_setMarginRight_Landroid_view_View_I = JNIEnv.GetStaticMethodID (class_ref, "setMarginRight", "(Landroid/view/View;I)V");
			try {

				JNIEnv.CallStaticVoidMethod  (class_ref, id_setMarginRight_Landroid_view_View_I, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='setMarginTop' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setMarginTop", "(Landroid/view/View;I)V", "")]
		public static void SetMarginTop (global::Android.Views.View p0, int p1)
		{
			// The lookup uses the name setMarginTop exactly as it is registered in Java, so
			// renaming the Java method would break this lookup at the first call.
			if (id_setMarginTop_Landroid_view_View_I == IntPtr.Zero)
				id_setMarginTop_Landroid_view_View_I = JNIEnv.GetStaticMethodID (class_ref, "setMarginTop", "(Landroid/view/View;I)V");
			try {

				JNIEnv.CallStaticVoidMethod  (class_ref, id_setMarginTop_Landroid_view_View_I, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.util']/class[@name='ViewUtils']/method[@name='setWidth' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("setWidth", "(Landroid/view/View;I)V", "")]
		public static void SetWidth (global::Android.Views.View p0, int p1)
		{
			if (id_setWidth_Landroid_view_View_I == IntPtr.Zero)
				id_setWidth_Landroid_view_View_I = JNIEnv.GetStaticMethodID (class_ref, "setWidth", "(Landroid/view/View;I)V");
			try {

				// Nothing is returned, so the caller learns of a failure only if the Java method
				// throws.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setWidth_Landroid_view_View_I, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

	}
}
