/*
 * Binds the Java view com/cyvirel/views/CardNumHolder, a FrameLayout subclass, so managed code can
 * construct it and call its getters, validity check, overlay and text-color methods through JNI.
 * Each managed property and method looks up a JNI method ID on the shared class reference the
 * first time it runs, caches it, and then calls into Java. When the instance is a managed
 * subclass, the call instead goes nonvirtually to the Java implementation on ThresholdClass. Each
 * property and method also has a static n_ callback and a handler factory named in its Register
 * attribute, which route calls made from Java back into the managed peer so subclasses can
 * override them. A constructor must attach a Java object before any other member runs, because
 * every call uses Handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CyviRel.Views
{
    /// <summary>
    /// DoNotGenerateAcw means no Java wrapper is generated for this class:
    /// com/cyvirel/views/CardNumHolder must already exist in the Java library that is bound.
    /// </summary>
    [global::Android.Runtime.Register("com/cyvirel/views/CardNumHolder", DoNotGenerateAcw = true)]

    public class CardNumHolder : global::Android.Widget.FrameLayout {
		/// <summary>
		/// Holds the JNI class reference once FindClass has filled it in. It stays zero until
		/// class_ref is first read, and every instance shares it.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// FindClass resolves the class on the first read and stores the reference into
				// java_class_handle through ref, so later reads reuse it instead of searching
				// again.
				return JNIEnv.FindClass ("com/cyvirel/views/CardNumHolder", ref java_class_handle);
			}
		}

		/// <summary>
		/// Members use this class when the runtime type differs from ThresholdType, so the call
		/// reaches this Java class's implementation directly.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// This equals GetType() only for a plain CardNumHolder. For any managed subclass the
		/// mismatch selects the nonvirtual path, which runs the Java method itself rather than
		/// dispatching back into a managed override and recursing.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CardNumHolder); }
		}

		/// <summary>
		/// Wraps an existing Java object, for when a Java instance reaches managed code without a
		/// peer; transfer says whether this peer takes over the given reference.
		/// </summary>
		protected CardNumHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached constructor method ID, looked up from class_ref on the first construction of an
		/// exact CardNumHolder; zero means it has not been looked up yet.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/constructor[@name='CardNumHolder' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe CardNumHolder (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so no Java object exists yet unless the runtime
			// has already attached one to this peer; in that case nothing more is done.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the object is created from the subclass's own type with
				// the same constructor signature, so the cached ID of this class is not used.
				if (GetType () != typeof (CardNumHolder)) {
					// StartCreateInstance allocates the object and SetHandle takes ownership of
					// the returned local reference. FinishCreateInstance then runs the Java
					// constructor, so the handle is already set on this peer when the constructor
					// body executes.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1));
					return;
				}

				// The ID lookup happens only on the first exact-type construction, and later
				// constructions reuse it.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				// Same two-step creation as the subclass path, but against class_ref with the
				// cached ID.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for the one-argument constructor, kept apart from the two-argument ID because
		/// the signature differs.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/constructor[@name='CardNumHolder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CardNumHolder (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return, subclass branch and two-step creation as the two-argument
			// constructor, passing only the Context.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (CardNumHolder)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
					return;
				}

				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getCardField callback, created on first request
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_getCardField;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the getter's Register attribute, so the runtime asks it for
		/// the delegate to bind when a managed subclass overrides CardField. CreateDelegate wraps
		/// n_GetCardField for exception handling at the JNI boundary.
		/// </summary>
		static Delegate GetGetCardFieldHandler ()
		{
			if (cb_getCardField == null)
				cb_getCardField = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardField);
			return cb_getCardField;
		}

		static IntPtr n_GetCardField (IntPtr jnienv, IntPtr native__this)
		{
			// Java passes its own reference to the object, so the peer is found with DoNotTransfer
			// and that reference is left for the caller to release.
			var __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back as a new local reference, which Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.CardField);
		}

		/// <summary>
		/// Method ID for getCardField on this class, filled on the first read of CardField.
		/// </summary>
		static IntPtr id_getCardField;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/method[@name='getCardField' and count(parameter)=0]"
		public virtual unsafe global::CyviRel.Views.CardNumEditText CardField {
			[Register ("getCardField", "()Lcom/cyvirel/views/CardNumEditText;", "GetGetCardFieldHandler")]
			get {
				if (id_getCardField == IntPtr.Zero)
					id_getCardField = JNIEnv.GetMethodID (class_ref, "getCardField", "()Lcom/cyvirel/views/CardNumEditText;");
				try {
					// The exact type calls getCardField virtually with the cached ID, while a
					// subclass looks up the ID on ThresholdClass on every read. In both cases
					// TransferLocalRef lets GetObject take over and release the local reference
					// returned by the call.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumEditText> (JNIEnv.CallObjectMethod (Handle, id_getCardField), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumEditText> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardField", "()Lcom/cyvirel/views/CardNumEditText;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getCardNumberEditText;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getCardNumberEditText, built and cached the same way as the CardField one.
		/// </summary>
		static Delegate GetGetCardNumberEditTextHandler ()
		{
			if (cb_getCardNumberEditText == null)
				cb_getCardNumberEditText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardNumberEditText);
			return cb_getCardNumberEditText;
		}

		static IntPtr n_GetCardNumberEditText (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a new Java string whose local reference is handed
			// to the caller.
			return JNIEnv.NewString (__this.CardNumberEditText);
		}

		static Delegate cb_setCardNumberEditText_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the setter; its delegate takes an extra IntPtr for the string argument.
		/// </summary>
		static Delegate GetSetCardNumberEditText_Ljava_lang_String_Handler ()
		{
			if (cb_setCardNumberEditText_Ljava_lang_String_ == null)
				cb_setCardNumberEditText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardNumberEditText_Ljava_lang_String_);
			return cb_setCardNumberEditText_Ljava_lang_String_;
		}

		static void n_SetCardNumberEditText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the Java caller, so it is read with DoNotTransfer
			// and not deleted here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CardNumberEditText = p0;
		}


		/// <summary>
		/// The getter and setter each keep their own cached ID, filled independently on first use.
		/// </summary>
		static IntPtr id_getCardNumberEditText;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/method[@name='getCardNumberEditText' and count(parameter)=0]"

		static IntPtr id_setCardNumberEditText_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/method[@name='setCardNumberEditText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string CardNumberEditText {
			[Register ("getCardNumberEditText", "()Ljava/lang/String;", "GetGetCardNumberEditTextHandler")]
			get {
				if (id_getCardNumberEditText == IntPtr.Zero)
					id_getCardNumberEditText = JNIEnv.GetMethodID (class_ref, "getCardNumberEditText", "()Ljava/lang/String;");
				try {
					// The returned Java string is copied into a managed string, and
					// TransferLocalRef releases its local reference.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCardNumberEditText), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardNumberEditText", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCardNumberEditText", "(Ljava/lang/String;)V", "GetSetCardNumberEditText_Ljava_lang_String_Handler")] set {
				if (id_setCardNumberEditText_Ljava_lang_String_ == IntPtr.Zero)
					id_setCardNumberEditText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCardNumberEditText", "(Ljava/lang/String;)V");
				// The value becomes a Java string local reference that this setter owns until the
				// finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One stack JValue holds the single argument, matching the
					// (Ljava/lang/String;)V signature.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCardNumberEditText_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardNumberEditText", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleting in finally releases the string reference whether the Java call
					// returns or throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_isCardNumValid;
#pragma warning disable 0169
		/// <summary>
		/// Connector for isCardNumValid. The delegate returns bool directly, so nothing needs
		/// reference handling on the way back.
		/// </summary>
		static Delegate GetIsCardNumValidHandler ()
		{
			if (cb_isCardNumValid == null)
				cb_isCardNumValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCardNumValid);
			return cb_isCardNumValid;
		}

		static bool n_IsCardNumValid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCardNumValid;
		}

		/// <summary>
		/// Method ID for isCardNumValid, filled on the first read of IsCardNumValid.
		/// </summary>
		static IntPtr id_isCardNumValid;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/method[@name='isCardNumValid' and count(parameter)=0]"
		public virtual unsafe bool IsCardNumValid {
			[Register ("isCardNumValid", "()Z", "GetIsCardNumValidHandler")]
			get {
				if (id_isCardNumValid == IntPtr.Zero)
					id_isCardNumValid = JNIEnv.GetMethodID (class_ref, "isCardNumValid", "()Z");
				try {
					// The ()Z signature maps the Java boolean onto the bool returned here, and the
					// Java method computes the result.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isCardNumValid);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCardNumValid", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getLeftOffset;
#pragma warning disable 0169
		/// <summary>
		/// Connector for getLeftOffset, which passes the float straight through.
		/// </summary>
		static Delegate GetGetLeftOffsetHandler ()
		{
			if (cb_getLeftOffset == null)
				cb_getLeftOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetLeftOffset);
			return cb_getLeftOffset;
		}

		static float n_GetLeftOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LeftOffset;
		}

		static IntPtr id_getLeftOffset;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/method[@name='getLeftOffset' and count(parameter)=0]"
		public virtual unsafe float LeftOffset {
			[Register ("getLeftOffset", "()F", "GetGetLeftOffsetHandler")]
			get {
				if (id_getLeftOffset == IntPtr.Zero)
					id_getLeftOffset = JNIEnv.GetMethodID (class_ref, "getLeftOffset", "()F");
				try {
					// Float results come back by value through CallFloatMethod, so there is no
					// reference to release.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getLeftOffset);
					else
						return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLeftOffset", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_createOverlay;
#pragma warning disable 0169
		/// <summary>
		/// Connector for createOverlay. Its delegate takes only the JNI environment and the object,
		/// because the method has no arguments and no result.
		/// </summary>
		static Delegate GetCreateOverlayHandler ()
		{
			if (cb_createOverlay == null)
				cb_createOverlay = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CreateOverlay);
			return cb_createOverlay;
		}

		static void n_CreateOverlay (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java-side call to createOverlay on a subclass instance lands here and runs the
			// managed CreateOverlay, including any override.
			__this.CreateOverlay ();
		}

		static IntPtr id_createOverlay;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/method[@name='createOverlay' and count(parameter)=0]"
		[Register ("createOverlay", "()V", "GetCreateOverlayHandler")]
		public virtual unsafe void CreateOverlay ()
		{
			if (id_createOverlay == IntPtr.Zero)
				id_createOverlay = JNIEnv.GetMethodID (class_ref, "createOverlay", "()V");
			try {
				// No arguments are passed. The exact type calls virtually with the cached ID, and
				// a subclass calls nonvirtually on ThresholdClass.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_createOverlay);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createOverlay", "()V"));
			} finally {
			}
		}

		static Delegate cb_destroyOverlay;
#pragma warning disable 0169
		/// <summary>
		/// DestroyOverlay connector, with the same shape as the CreateOverlay one.
		/// </summary>
		static Delegate GetDestroyOverlayHandler ()
		{
			if (cb_destroyOverlay == null)
				cb_destroyOverlay = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DestroyOverlay);
			return cb_destroyOverlay;
		}

		static void n_DestroyOverlay (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DestroyOverlay ();
		}

		static IntPtr id_destroyOverlay;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/method[@name='destroyOverlay' and count(parameter)=0]"
		[Register ("destroyOverlay", "()V", "GetDestroyOverlayHandler")]
		public virtual unsafe void DestroyOverlay ()
		{
			if (id_destroyOverlay == IntPtr.Zero)
				id_destroyOverlay = JNIEnv.GetMethodID (class_ref, "destroyOverlay", "()V");
			try {
				// Same dispatch choice as CreateOverlay, using the destroyOverlay ID.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_destroyOverlay);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "destroyOverlay", "()V"));
			} finally {
			}
		}

		static Delegate cb_indicateInvalidCardNum;
#pragma warning disable 0169
		/// <summary>
		/// Connector for indicateInvalidCardNum, another no-argument void callback.
		/// </summary>
		static Delegate GetIndicateInvalidCardNumHandler ()
		{
			if (cb_indicateInvalidCardNum == null)
				cb_indicateInvalidCardNum = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_IndicateInvalidCardNum);
			return cb_indicateInvalidCardNum;
		}

		static void n_IndicateInvalidCardNum (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IndicateInvalidCardNum ();
		}

		static IntPtr id_indicateInvalidCardNum;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/method[@name='indicateInvalidCardNum' and count(parameter)=0]"
		[Register ("indicateInvalidCardNum", "()V", "GetIndicateInvalidCardNumHandler")]
		public virtual unsafe void IndicateInvalidCardNum ()
		{
			if (id_indicateInvalidCardNum == IntPtr.Zero)
				id_indicateInvalidCardNum = JNIEnv.GetMethodID (class_ref, "indicateInvalidCardNum", "()V");
			try {
				// The exact type uses the cached ID, and a subclass re-resolves the ID on
				// ThresholdClass on each call.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_indicateInvalidCardNum);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "indicateInvalidCardNum", "()V"));
			} finally {
			}
		}

		static Delegate cb_resetTextColor;
#pragma warning disable 0169
		/// <summary>
		/// Connector for resetTextColor, which follows the same pattern as the other void methods.
		/// </summary>
		static Delegate GetResetTextColorHandler ()
		{
			if (cb_resetTextColor == null)
				cb_resetTextColor = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetTextColor);
			return cb_resetTextColor;
		}

		static void n_ResetTextColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetTextColor ();
		}

		static IntPtr id_resetTextColor;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/method[@name='resetTextColor' and count(parameter)=0]"
		[Register ("resetTextColor", "()V", "GetResetTextColorHandler")]
		public virtual unsafe void ResetTextColor ()
		{
			if (id_resetTextColor == IntPtr.Zero)
				id_resetTextColor = JNIEnv.GetMethodID (class_ref, "resetTextColor", "()V");
			try {
				// Same virtual-or-nonvirtual choice as the other void calls.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_resetTextColor);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetTextColor", "()V"));
			} finally {
			}
		}

		static Delegate cb_setIsClickable_Z;
#pragma warning disable 0169
		static Delegate GetSetIsClickable_ZHandler ()
		{
			if (cb_setIsClickable_Z == null)
				cb_setIsClickable_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetIsClickable_Z);
			return cb_setIsClickable_Z;
		}

		/// <summary>
		/// The Java boolean argument arrives as a bool and is passed on to the managed method
		/// unchanged.
		/// </summary>
		static void n_SetIsClickable_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIsClickable (p0);
		}

		static IntPtr id_setIsClickable_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CardNumHolder']/method[@name='setIsClickable' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIsClickable", "(Z)V", "GetSetIsClickable_ZHandler")]
		public virtual unsafe void SetIsClickable (bool p0)
		{
			if (id_setIsClickable_Z == IntPtr.Zero)
				id_setIsClickable_Z = JNIEnv.GetMethodID (class_ref, "setIsClickable", "(Z)V");
			try {
				// The bool is wrapped in a single stack JValue to match the (Z)V signature before
				// either call form uses it.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setIsClickable_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIsClickable", "(Z)V"), __args);
			} finally {
			}
		}

	}
}
