/*
 * Exposes a Java enum of card kinds to C# by reaching into the Java class through JNI, without
 * holding any card data itself. Every member resolves the Java class through class_ref. It looks
 * up and caches a field or method ID the first time it is used, and afterwards goes straight to
 * the JNI call. Static properties read or write the enum's static fields, instance properties call
 * getters on the Java object behind Handle, and the three static methods call Java statics. Each
 * Java reference handed back to managed code is wrapped with TransferLocalRef, so the wrapper, not
 * this class, releases it.
 */
using System;
using System.Text;
using Android.Runtime;

namespace CyviRel {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cyvirel']/class[@name='CardType']"
	[global::Android.Runtime.Register ("com/cyvirel/CardType", DoNotGenerateAcw=true)]
	public sealed class CardType : global::Java.Lang.Enum {
		/// <summary>
		/// There is one cached JNI field ID per enum constant. IntPtr.Zero means the ID has not
		/// been looked up yet. Each one is filled by the first get or set of its property and is
		/// never reset here, so later accesses skip the lookup; for example, the first read of Visa
		/// calls GetStaticFieldID, and every later read goes straight to GetStaticObjectField.
		/// </summary>
		static IntPtr AMERICAN_EXPRESS_jfieldId;
		static IntPtr DINERS_CLUB_jfieldId;
		static IntPtr DISCOVER_jfieldId;
		static IntPtr JCB_jfieldId;
		static IntPtr MASTERCARD_jfieldId;
		static IntPtr NOT_ENOUGH_DIGITS_jfieldId;
		static IntPtr TOO_MANY_DIGITS_jfieldId;
		static IntPtr UNKNOWN_CARD_jfieldId;
		static IntPtr VISA_jfieldId;

		/// <summary>
		/// Holds the Java class handle once it is found. FindClass receives this field by ref so
		/// the result is stored here and reused by every later read of class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cyvirel/CardType", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CardType); }
		}

		/// <summary>
		/// Each constant property follows the same steps: fetch the field ID on first use, read the
		/// static field, and wrap the returned local reference as a CardType. The descriptor
		/// Lcom/cyvirel/CardType; is the JNI form of the Java type com.cyvirel.CardType, and the
		/// field name and descriptor must both match the Java field or the ID lookup fails.
		/// </summary>
		[Register ("AMERICAN_EXPRESS")]
		public static global::CyviRel.CardType AmericanExpress {
			get {
				if (AMERICAN_EXPRESS_jfieldId == IntPtr.Zero)
					AMERICAN_EXPRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AMERICAN_EXPRESS", "Lcom/cyvirel/CardType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AMERICAN_EXPRESS_jfieldId);
				// TransferLocalRef hands the local reference from GetStaticObjectField over to the
				// wrapper, which is why no DeleteLocalRef follows here, unlike in the setter.
				return global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (AMERICAN_EXPRESS_jfieldId == IntPtr.Zero)
				AMERICAN_EXPRESS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AMERICAN_EXPRESS", "Lcom/cyvirel/CardType;");
				// The setter makes its own local reference for value, stores it into the static
				// field and deletes that local reference at once. After the store, the Java field
				// itself keeps the object reachable, not lref.
				IntPtr lref = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, AMERICAN_EXPRESS_jfieldId, lref); JNIEnv.DeleteLocalRef (lref);
			}
		}

		/// <summary>
		/// Same pattern as AmericanExpress, keyed to the DINERS_CLUB field and its own cached ID.
		/// </summary>
		[Register ("DINERS_CLUB")]
		public static global::CyviRel.CardType DinersClub {
			get {
				if (DINERS_CLUB_jfieldId == IntPtr.Zero)
					DINERS_CLUB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DINERS_CLUB", "Lcom/cyvirel/CardType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DINERS_CLUB_jfieldId);
				return global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DINERS_CLUB_jfieldId == IntPtr.Zero)
				DINERS_CLUB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DINERS_CLUB", "Lcom/cyvirel/CardType;");
				IntPtr lref = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, DINERS_CLUB_jfieldId, lref); JNIEnv.DeleteLocalRef (lref);
			}
		}

		/// <summary>
		/// Reads and writes the DISCOVER constant through DISCOVER_jfieldId.
		/// </summary>
		[Register ("DISCOVER")]
		public static global::CyviRel.CardType Discover {
			get {
				if (DISCOVER_jfieldId == IntPtr.Zero)
					DISCOVER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISCOVER", "Lcom/cyvirel/CardType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DISCOVER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (DISCOVER_jfieldId == IntPtr.Zero)
				DISCOVER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DISCOVER", "Lcom/cyvirel/CardType;");
				IntPtr lref = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, DISCOVER_jfieldId, lref); JNIEnv.DeleteLocalRef (lref);
			}
		}

		/// <summary>
		/// The managed name Jcb maps to the Java field JCB; only the string passed to
		/// GetStaticFieldID has to match the Java side.
		/// </summary>
		[Register ("JCB")]
		public static global::CyviRel.CardType Jcb {
			get {
				if (JCB_jfieldId == IntPtr.Zero)
					JCB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JCB", "Lcom/cyvirel/CardType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, JCB_jfieldId);
				return global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (JCB_jfieldId == IntPtr.Zero)
				JCB_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "JCB", "Lcom/cyvirel/CardType;");
				IntPtr lref = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, JCB_jfieldId, lref); JNIEnv.DeleteLocalRef (lref);
			}
		}

		[Register ("MASTERCARD")]
		public static global::CyviRel.CardType Mastercard {
			get {
				if (MASTERCARD_jfieldId == IntPtr.Zero)
					MASTERCARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MASTERCARD", "Lcom/cyvirel/CardType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, MASTERCARD_jfieldId);
				return global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (MASTERCARD_jfieldId == IntPtr.Zero)
				MASTERCARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MASTERCARD", "Lcom/cyvirel/CardType;");
				IntPtr lref = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, MASTERCARD_jfieldId, lref); JNIEnv.DeleteLocalRef (lref);
			}
		}

		/// <summary>
		/// The Java name is passed as-is to GetStaticFieldID, so it must match exactly, underscores
		/// included.
		/// </summary>
		[Register ("NOT_ENOUGH_DIGITS")]
		public static global::CyviRel.CardType NotEnoughDigits {
			get {
				if (NOT_ENOUGH_DIGITS_jfieldId == IntPtr.Zero)
					NOT_ENOUGH_DIGITS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_ENOUGH_DIGITS", "Lcom/cyvirel/CardType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NOT_ENOUGH_DIGITS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NOT_ENOUGH_DIGITS_jfieldId == IntPtr.Zero)
				NOT_ENOUGH_DIGITS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_ENOUGH_DIGITS", "Lcom/cyvirel/CardType;");
				IntPtr lref = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, NOT_ENOUGH_DIGITS_jfieldId, lref); JNIEnv.DeleteLocalRef (lref);
			}
		}

		[Register ("TOO_MANY_DIGITS")]
		public static global::CyviRel.CardType TooManyDigits {
			get {
				if (TOO_MANY_DIGITS_jfieldId == IntPtr.Zero)
					TOO_MANY_DIGITS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_MANY_DIGITS", "Lcom/cyvirel/CardType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TOO_MANY_DIGITS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TOO_MANY_DIGITS_jfieldId == IntPtr.Zero)
				TOO_MANY_DIGITS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TOO_MANY_DIGITS", "Lcom/cyvirel/CardType;");
				IntPtr lref = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, TOO_MANY_DIGITS_jfieldId, lref); JNIEnv.DeleteLocalRef (lref);
			}
		}

		[Register ("UNKNOWN_CARD")]
		public static global::CyviRel.CardType UnknownCard {
			get {
				if (UNKNOWN_CARD_jfieldId == IntPtr.Zero)
					UNKNOWN_CARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN_CARD", "Lcom/cyvirel/CardType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_CARD_jfieldId);
				return global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (UNKNOWN_CARD_jfieldId == IntPtr.Zero)
				UNKNOWN_CARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN_CARD", "Lcom/cyvirel/CardType;");
				IntPtr lref = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, UNKNOWN_CARD_jfieldId, lref); JNIEnv.DeleteLocalRef (lref);
			}
		}

		[Register ("VISA")]
		public static global::CyviRel.CardType Visa {
			get {
				if (VISA_jfieldId == IntPtr.Zero)
					VISA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VISA", "Lcom/cyvirel/CardType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VISA_jfieldId);
				return global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (VISA_jfieldId == IntPtr.Zero)
				VISA_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VISA", "Lcom/cyvirel/CardType;");
				IntPtr lref = JNIEnv.ToLocalJniHandle (value); JNIEnv.SetStaticField (class_ref, VISA_jfieldId, lref); JNIEnv.DeleteLocalRef (lref);
			}
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether this object takes over that
		/// reference. The constructor is internal, so code outside the assembly gets instances only
		/// from the static properties and methods.
		/// </summary>
		internal CardType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Instance method IDs are also cached in statics. This works because an ID looked up on
		/// class_ref is valid for any instance of that class, so one lookup serves every constant.
		/// </summary>
		static IntPtr id_isError;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='CardType']/method[@name='isError' and count(parameter)=0]"
		public unsafe bool IsError {
			[Register ("isError", "()Z", "GetIsErrorHandler")]
			get {
				if (id_isError == IntPtr.Zero)
					id_isError = JNIEnv.GetMethodID (class_ref, "isError", "()Z");
				// The descriptor ()Z marks a no-argument Java method returning boolean, and
				// CallBooleanMethod invokes it on the Java object behind Handle.
				bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_isError);
				return __rm;
			}
		}

		static IntPtr id_getMaxCVVLength;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='CardType']/method[@name='getMaxCVVLength' and count(parameter)=0]"
		public unsafe int MaxCVVLength {
			[Register ("getMaxCVVLength", "()I", "GetGetMaxCVVLengthHandler")]
			get {
				if (id_getMaxCVVLength == IntPtr.Zero)
					id_getMaxCVVLength = JNIEnv.GetMethodID (class_ref, "getMaxCVVLength", "()I");
				int __rm = JNIEnv.CallIntMethod  (Handle, id_getMaxCVVLength);
				return __rm;
			}
		}

		static IntPtr id_getName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='CardType']/method[@name='getName' and count(parameter)=0]"
		public unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference to a Java string. GetString converts
				// it to a C# string and, with TransferLocalRef, releases that reference.
				string __rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
				return __rm;
			}
		}

		static IntPtr id_getValue;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='CardType']/method[@name='getValue' and count(parameter)=0]"
		public unsafe int Value {
			[Register ("getValue", "()I", "GetGetValueHandler")]
			get {
				if (id_getValue == IntPtr.Zero)
					id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
				int __rm = JNIEnv.CallIntMethod  (Handle, id_getValue);
				return __rm;
			}
		}

		static IntPtr id_fromString_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='CardType']/method[@name='fromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("fromString", "(Ljava/lang/String;)Lcom/cyvirel/CardType;", "")]
		public static unsafe global::CyviRel.CardType FromString (string p0)
		{
			// FromString and ValueOf share one shape: look up the static method ID once, copy p0
			// into a new Java string, make the call, wrap the result, then delete the string's
			// local reference.
			if (id_fromString_Ljava_lang_String_ == IntPtr.Zero)
				id_fromString_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "fromString", "(Ljava/lang/String;)Lcom/cyvirel/CardType;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::CyviRel.CardType __rm = global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromString_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// The argument's local reference is freed only after the call returns, because Java
			// reads it during the call. The result is already owned by its wrapper at this point.
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='CardType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cyvirel/CardType;", "")]
		public static unsafe global::CyviRel.CardType ValueOf (string p0)
		{
			// valueOf is the method every Java enum has; it matches p0 against constant names such
			// as VISA, and in Java it throws IllegalArgumentException when no constant has that
			// name.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/cyvirel/CardType;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::CyviRel.CardType __rm = global::Java.Lang.Object.GetObject<global::CyviRel.CardType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/class[@name='CardType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cyvirel/CardType;", "")]
		public static unsafe global::CyviRel.CardType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/cyvirel/CardType;");
			// Java's values() returns a new array of all constants in declaration order. GetArray
			// copies it into a managed CardType[] and takes over the array's local reference.
			global::CyviRel.CardType[] __rm = (global::CyviRel.CardType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::CyviRel.CardType));
			return __rm;
		}

	}
}
