/*
 * Forwards card-related calls to the static methods of the Java class
 * com/cyvirel/ValidateCreditCard through JNI, converting .NET strings, longs and CardType wrappers
 * to and from their Java values. The class reference and each method ID are looked up on first use
 * and then cached in static fields. Methods that take a string make a local Java string, pass it,
 * and delete it in a finally block. Methods that return an object take ownership of the returned
 * local reference when they wrap or convert it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Lang;

namespace CyviRel {
	/// <summary>
	/// Binds to the existing Java class com/cyvirel/ValidateCreditCard. Every operation is a
	/// static call, so no instance is needed to use them.
	/// </summary>
	[global::Android.Runtime.Register ("com/cyvirel/ValidateCreditCard", DoNotGenerateAcw=true)]
	public sealed class ValidateCreditCard : global::Java.Lang.Object {

		/// <summary>
		/// Holds the cached class reference, which FindClass fills in on the first read of
		/// class_ref and which is reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyvirel/ValidateCreditCard", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ValidateCreditCard); }
		}

		/// <summary>
		/// Wraps an existing Java handle without running the Java constructor; being internal, it
		/// cannot be called from outside this assembly.
		/// </summary>
		internal ValidateCreditCard (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyvirel']/class[@name='ValidateCreditCard']/constructor[@name='ValidateCreditCard' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public ValidateCreditCard () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {

				if (GetType () != typeof (ValidateCreditCard)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up only once; "<init>" is the JNI name for a
				// constructor.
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
		/// Holds one method ID per bound Java method, each zero until that method's first call; the
		/// suffix follows the parameter descriptor, such as J for a long.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_getCardType_Ljava_lang_String_;
		static IntPtr id_isValid_J;
		static IntPtr id_main_arrayLjava_lang_String_;
		static IntPtr id_matchCardType_J;
		static IntPtr id_numericOnlyString_Ljava_lang_String_;
		static IntPtr id_parseDirtyLong_Ljava_lang_String_;
		static IntPtr id_toPrettyString_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='ValidateCreditCard']/method[@name='getCardType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getCardType", "(Ljava/lang/String;)Lcom/cyvirel/CardType;", "")]
		public static global::CyviRel.CardType GetCardType (string p0)
		{
			if (id_getCardType_Ljava_lang_String_ == IntPtr.Zero)
				id_getCardType_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getCardType", "(Ljava/lang/String;)Lcom/cyvirel/CardType;");
			global::CyviRel.CardType __ret;
			// NewString makes a local Java string for p0, which the finally block deletes whether
			// or not the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// GetObject wraps the returned CardType reference and, through TransferLocalRef,
				// takes over that local reference, so it is not deleted here.
				__ret = global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (JNIEnv.CallStaticObjectMethod(class_ref, id_getCardType_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='ValidateCreditCard']/method[@name='isValid' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("isValid", "(J)Z", "")]
		public static bool IsValid (long p0)
		{
			if (id_isValid_J == IntPtr.Zero)
				id_isValid_J = JNIEnv.GetStaticMethodID (class_ref, "isValid", "(J)Z");
			// The descriptor (J)Z takes a long and returns a Java boolean, which arrives as a
			// bool; no local references are made, so no cleanup is needed.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isValid_J, new JValue (p0));
			return __ret;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='ValidateCreditCard']/method[@name='main' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[global::Android.Runtime.Register ("main", "([Ljava/lang/String;)V", "")]
		public static void Main (string[] p0)
		{
			if (id_main_arrayLjava_lang_String_ == IntPtr.Zero)
				id_main_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "main", "([Ljava/lang/String;)V");
			// The array is copied into a new Java array. After the call, even one that throws, its
			// elements are copied back into p0, so changes made on the Java side reach the caller.
			// The copy back and the release happen only for a non-null array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_main_arrayLjava_lang_String_, new JValue (native_p0));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='ValidateCreditCard']/method[@name='matchCardType' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("matchCardType", "(J)Lcom/cyvirel/CardType;", "")]
		public static global::CyviRel.CardType MatchCardType (long p0)
		{
			if (id_matchCardType_J == IntPtr.Zero)
				id_matchCardType_J = JNIEnv.GetStaticMethodID (class_ref, "matchCardType", "(J)Lcom/cyvirel/CardType;");
			// The long is passed as is, and the returned reference is wrapped as a CardType, with
			// ownership of the local reference passing to the wrapper.
			global::CyviRel.CardType __ret = global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (JNIEnv.CallStaticObjectMethod(class_ref, id_matchCardType_J, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='ValidateCreditCard']/method[@name='numericOnlyString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("numericOnlyString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static string NumericOnlyString (string p0)
		{
			if (id_numericOnlyString_Ljava_lang_String_ == IntPtr.Zero)
				id_numericOnlyString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "numericOnlyString", "(Ljava/lang/String;)Ljava/lang/String;");
			string __ret;
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// GetString reads the returned Java string into a .NET string and, given
				// TransferLocalRef, releases the returned local reference.
				__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod(class_ref, id_numericOnlyString_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='ValidateCreditCard']/method[@name='parseDirtyLong' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parseDirtyLong", "(Ljava/lang/String;)J", "")]
		public static long ParseDirtyLong (string p0)
		{
			if (id_parseDirtyLong_Ljava_lang_String_ == IntPtr.Zero)
				id_parseDirtyLong_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "parseDirtyLong", "(Ljava/lang/String;)J");
			long __ret;
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The Java long result is returned as a C# long with no conversion; only the
				// argument string needs cleanup.
				__ret = JNIEnv.CallStaticLongMethod  (class_ref, id_parseDirtyLong_Ljava_lang_String_, new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='ValidateCreditCard']/method[@name='toPrettyString' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("toPrettyString", "(J)Ljava/lang/String;", "")]
		public static string ToPrettyString (long p0)
		{
			if (id_toPrettyString_J == IntPtr.Zero)
				id_toPrettyString_J = JNIEnv.GetStaticMethodID (class_ref, "toPrettyString", "(J)Ljava/lang/String;");
			// The long argument needs no cleanup, and GetString takes over and releases the
			// returned string reference.
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod(class_ref, id_toPrettyString_J, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
