/*
 * Exposes the Java view com.cyvirel.views.FieldHolder, a RelativeLayout, to C#. Every constructor,
 * property and method here forwards through JNI to the Java object behind Handle. Each member
 * caches its JNI method ID on first use. When the managed object is a subclass, the member calls
 * FieldHolder's own Java implementation non-virtually. The static n_ callbacks and their handler
 * getters let Java reach managed overrides by turning the Java this reference back into the
 * managed peer. Nested types wrap Java card-entry listeners and let C# handlers act as one, and
 * the CardValid event installs its implementor through the CardValidListener setter.
 */
using System;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace CyviRel.Views
{
	/// <summary>
	/// Binds this C# type to the existing Java class of that name, and DoNotGenerateAcw stops the
	/// build from emitting a second Java wrapper class for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/cyvirel/views/FieldHolder", DoNotGenerateAcw=true)]
	public class FieldHolder : global::Android.Widget.RelativeLayout {

			/// <summary>
			/// Used by the runtime to wrap a Java FieldHolder that already exists; transfer says
			/// whether this wrapper takes over the passed reference.
			/// </summary>
			protected FieldHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// JNI method ID of the Java (Context, AttributeSet) constructor, shared by all
			/// instances and fetched on the first construction of an exact FieldHolder.
			/// </summary>
			static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/constructor[@name='FieldHolder' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
			[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
			public FieldHolder (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means this managed object is being attached to a Java instance
				// the Java side already made, so creating another Java object here would leave a
				// second, unreferenced one.
				if (Handle != IntPtr.Zero)
					return;

				// For a managed subclass the Java object must be an instance of the Java class
				// registered for that subclass, so the constructor is found by runtime type and
				// signature rather than through the cached FieldHolder ID.
				if (GetType () != typeof (FieldHolder)) {
					// StartCreateInstance only allocates the Java object; binding the handle
					// before the Java constructor runs lets any callbacks that constructor makes
					// find this managed peer.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the already-bound object with the same two
					// arguments.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new JValue (p0), new JValue (p1));
					return;
				}

				// Lazily fetched once; the ID stays valid while the class is loaded, so later
				// constructions skip the lookup.
				if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
				// Same allocate, bind, then construct order as the subclass branch, but through
				// the cached class and method ID.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1));
			}

			/// <summary>
			/// Method ID for the one-argument (Context) Java constructor; this constructor follows
			/// the same three branches as the two-argument one.
			/// </summary>
			static IntPtr id_ctor_Landroid_content_Context_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/constructor[@name='FieldHolder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public FieldHolder (global::Android.Content.Context p0)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				// Subclass case: the Java instance is created from the subclass's registered Java
				// class by signature string.
				if (GetType () != typeof (FieldHolder)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
					return;
				}

				// Cached only for exact FieldHolder construction; the subclass branch above never
				// uses it.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
			}

			/// <summary>
			/// Delegate the runtime hands to Java for getCVV when a managed subclass overrides CVV;
			/// it is built once and kept so it is not collected while Java still holds it.
			/// </summary>
			static Delegate cb_getCVV;
			/// <summary>
			/// Looked up by name from the Register attribute on the CVV getter; creation is lazy,
			/// so it only happens if some managed type overrides the property.
			/// </summary>
			static Delegate GetGetCVVHandler ()
			{
				if (cb_getCVV == null)
					cb_getCVV = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCVV);
				return cb_getCVV;
			}

			/// <summary>
			/// Entry point Java calls for getCVV on a managed subclass; jnienv is the calling
			/// thread's JNI environment and native__this the Java object.
			/// </summary>
			static IntPtr n_GetCVV (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the this reference belongs to the JNI call frame; the
				// lookup finds the managed peer bound to that Java object.
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns a new Java string as a local reference, which Java owns once the
				// callback returns.
				return JNIEnv.NewString (__this.CVV);
			}

			static IntPtr id_getCVV;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getCVV' and count(parameter)=0]"
			public virtual string CVV {
				[Register ("getCVV", "()Ljava/lang/String;", "GetGetCVVHandler")]
				get {
					if (id_getCVV == IntPtr.Zero)
						id_getCVV = JNIEnv.GetMethodID (class_ref, "getCVV", "()Ljava/lang/String;");
					// An exact FieldHolder calls virtually, so Java overrides run. A managed
					// subclass instead calls FieldHolder's own Java getCVV non-virtually, which is
					// what base.CVV needs. This also keeps the call from looping back into the
					// managed override through n_GetCVV. The ThresholdClass method ID in that
					// branch is looked up on every call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCVV), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCVV", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Callback delegate for getCVVEditText, kept alive once created for the same reason as
			/// the CVV one.
			/// </summary>
			static Delegate cb_getCVVEditText;
			static Delegate GetGetCVVEditTextHandler ()
			{
				if (cb_getCVVEditText == null)
					cb_getCVVEditText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCVVEditText);
				return cb_getCVVEditText;
			}

			static IntPtr n_GetCVVEditText (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Hands Java a fresh local reference to the wrapped view object rather than the
				// wrapper's own handle, so Java can release it independently.
				return JNIEnv.ToLocalJniHandle (__this.CVVEditText);
			}

			static IntPtr id_getCVVEditText;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getCVVEditText' and count(parameter)=0]"
			public virtual CVVEditText CVVEditText {
				[Register ("getCVVEditText", "()Lcom/cyvirel/views/CVVEditText;", "GetGetCVVEditTextHandler")]
				get {
					if (id_getCVVEditText == IntPtr.Zero)
						id_getCVVEditText = JNIEnv.GetMethodID (class_ref, "getCVVEditText", "()Lcom/cyvirel/views/CVVEditText;");
					// The returned local reference is consumed by GetObject, which reuses a
					// managed peer already bound to that Java view or creates a CVVEditText
					// wrapper for it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::CyviRel.Views.CVVEditText> (JNIEnv.CallObjectMethod  (Handle, id_getCVVEditText), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::CyviRel.Views.CVVEditText> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCVVEditText", "()Lcom/cyvirel/views/CVVEditText;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same callback scheme as the other getters, returning the Java CardIcon object behind
			/// the managed wrapper.
			/// </summary>
			static Delegate cb_getCardIcon;
			static Delegate GetGetCardIconHandler ()
			{
				if (cb_getCardIcon == null)
					cb_getCardIcon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardIcon);
				return cb_getCardIcon;
			}

			static IntPtr n_GetCardIcon (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CardIcon);
			}

			static IntPtr id_getCardIcon;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getCardIcon' and count(parameter)=0]"
			public virtual CardIcon CardIcon {
				[Register ("getCardIcon", "()Lcom/cyvirel/views/CardIcon;", "GetGetCardIconHandler")]
				get {
					// Java return type is com/cyvirel/views/CardIcon, so the signature string must
					// change together with the wrapper type if that class moves.
					if (id_getCardIcon == IntPtr.Zero)
						id_getCardIcon = JNIEnv.GetMethodID (class_ref, "getCardIcon", "()Lcom/cyvirel/views/CardIcon;");
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardIcon> (JNIEnv.CallObjectMethod  (Handle, id_getCardIcon), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardIcon> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardIcon", "()Lcom/cyvirel/views/CardIcon;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Callback delegate for getCardNumHolder, used only when a managed subclass overrides
			/// CardNumHolder.
			/// </summary>
			static Delegate cb_getCardNumHolder;
			static Delegate GetGetCardNumHolderHandler ()
			{
				if (cb_getCardNumHolder == null)
					cb_getCardNumHolder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardNumHolder);
				return cb_getCardNumHolder;
			}

			static IntPtr n_GetCardNumHolder (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CardNumHolder);
			}

			static IntPtr id_getCardNumHolder;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getCardNumHolder' and count(parameter)=0]"
			public virtual CardNumHolder CardNumHolder {
				[Register ("getCardNumHolder", "()Lcom/cyvirel/views/CardNumHolder;", "GetGetCardNumHolderHandler")]
				get {
					if (id_getCardNumHolder == IntPtr.Zero)
						id_getCardNumHolder = JNIEnv.GetMethodID (class_ref, "getCardNumHolder", "()Lcom/cyvirel/views/CardNumHolder;");
					// Exact-type check picks virtual or non-virtual dispatch exactly as in the
					// other getters.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (JNIEnv.CallObjectMethod  (Handle, id_getCardNumHolder), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::CyviRel.Views.CardNumHolder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardNumHolder", "()Lcom/cyvirel/views/CardNumHolder;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// String getter callback; the managed value is converted into a new Java string for
			/// the caller.
			/// </summary>
			static Delegate cb_getCardNumber;
			static Delegate GetGetCardNumberHandler ()
			{
				if (cb_getCardNumber == null)
					cb_getCardNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardNumber);
				return cb_getCardNumber;
			}

			static IntPtr n_GetCardNumber (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CardNumber);
			}

			static IntPtr id_getCardNumber;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getCardNumber' and count(parameter)=0]"
			public virtual string CardNumber {
				[Register ("getCardNumber", "()Ljava/lang/String;", "GetGetCardNumberHandler")]
				get {
					if (id_getCardNumber == IntPtr.Zero)
						id_getCardNumber = JNIEnv.GetMethodID (class_ref, "getCardNumber", "()Ljava/lang/String;");
					// GetString with TransferLocalRef converts the returned Java string and then
					// releases its local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCardNumber), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Callback delegate for getCardType, another string-returning getter with the same
			/// conversion path.
			/// </summary>
			static Delegate cb_getCardType;
			static Delegate GetGetCardTypeHandler ()
			{
				if (cb_getCardType == null)
					cb_getCardType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardType);
				return cb_getCardType;
			}

			static IntPtr n_GetCardType (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.CardType);
			}

			static IntPtr id_getCardType;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getCardType' and count(parameter)=0]"
			public virtual string CardType {
				[Register ("getCardType", "()Ljava/lang/String;", "GetGetCardTypeHandler")]
				get {
					if (id_getCardType == IntPtr.Zero)
						id_getCardType = JNIEnv.GetMethodID (class_ref, "getCardType", "()Ljava/lang/String;");
					// Virtual call for the exact type, non-virtual FieldHolder call for
					// subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCardType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Getter callback for the card-valid listener; Java receives a local reference to the
			/// listener's Java object.
			/// </summary>
			static Delegate cb_getCardValidListener;
			static Delegate GetGetCardValidListenerHandler ()
			{
				if (cb_getCardValidListener == null)
					cb_getCardValidListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCardValidListener);
				return cb_getCardValidListener;
			}

			static IntPtr n_GetCardValidListener (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CardValidListener);
			}

			/// <summary>
			/// Setter callback: the Action takes the JNI environment, the Java this and the
			/// listener reference, and returns nothing.
			/// </summary>
			static Delegate cb_setCardValidListener_Lcom_cyvirel_CardValidListener_;
			static Delegate GetSetCardValidListener_Lcom_cyvirel_CardValidListener_Handler ()
			{
				if (cb_setCardValidListener_Lcom_cyvirel_CardValidListener_ == null)
					cb_setCardValidListener_Lcom_cyvirel_CardValidListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCardValidListener_Lcom_cyvirel_CardValidListener_);
				return cb_setCardValidListener_Lcom_cyvirel_CardValidListener_;
			}

			static void n_SetCardValidListener_Lcom_cyvirel_CardValidListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The listener argument is borrowed from Java, so it is wrapped without taking
				// ownership of the reference.
				global::CyviRel.ICardValidListener p0 = global::Java.Lang.Object.GetObject<global::CyviRel.ICardValidListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Assigning the property runs the managed setter, which a subclass may override.
				__this.CardValidListener = p0;
			}
#pragma warning disable 0169
			/// <summary>
			/// Both listener IDs are filled lazily inside the property accessors below.
			/// </summary>
			static IntPtr id_getCardValidListener;
			static IntPtr id_setCardValidListener_Lcom_cyvirel_CardValidListener_;
#pragma warning restore 0169
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getCardValidListener' and count(parameter)=0]"
			public virtual global::CyviRel.ICardValidListener CardValidListener {
				// The getter's Java return type is com/cyvirel/CardValidListener, outside the
				// views package, matching ICardValidListener's namespace.
				[Register ("getCardValidListener", "()Lcom/cyvirel/CardValidListener;", "GetGetCardValidListenerHandler")]
				get {
					if (id_getCardValidListener == IntPtr.Zero)
						id_getCardValidListener = JNIEnv.GetMethodID (class_ref, "getCardValidListener", "()Lcom/cyvirel/CardValidListener;");
					// The returned listener reference is consumed; GetObject wraps it as
					// ICardValidListener or returns an existing managed peer.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::CyviRel.ICardValidListener> (JNIEnv.CallObjectMethod  (Handle, id_getCardValidListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::CyviRel.ICardValidListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCardValidListener", "()Lcom/cyvirel/CardValidListener;")), JniHandleOwnership.TransferLocalRef);
				}
				// Java setCardValidListener calls on a managed subclass are routed through the
				// handler named here.
				[Register ("setCardValidListener", "(Lcom/cyvirel/CardValidListener;)V", "GetSetCardValidListener_Lcom_cyvirel_CardValidListener_Handler")]
				set {
					if (id_setCardValidListener_Lcom_cyvirel_CardValidListener_ == IntPtr.Zero)
						id_setCardValidListener_Lcom_cyvirel_CardValidListener_ = JNIEnv.GetMethodID (class_ref, "setCardValidListener", "(Lcom/cyvirel/CardValidListener;)V");
					try {

						// JValue passes the listener's Java handle, so the managed value must wrap
						// a Java object; the CardValid event also writes through this setter.
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setCardValidListener_Lcom_cyvirel_CardValidListener_, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCardValidListener", "(Lcom/cyvirel/CardValidListener;)V"), new JValue (value));
					} finally {
					}
				}
			}

			/// <summary>
			/// Callback delegate for getExpirationEditText, following the same scheme as the other
			/// view getters.
			/// </summary>
			static Delegate cb_getExpirationEditText;
			static Delegate GetGetExpirationEditTextHandler ()
			{
				if (cb_getExpirationEditText == null)
					cb_getExpirationEditText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExpirationEditText);
				return cb_getExpirationEditText;
			}

			static IntPtr n_GetExpirationEditText (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Fresh local reference to the expiration view's Java object, owned by Java after
				// return.
				return JNIEnv.ToLocalJniHandle (__this.ExpirationEditText);
			}

			static IntPtr id_getExpirationEditText;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getExpirationEditText' and count(parameter)=0]"
			/// <summary>
			/// Returned as a wrapper for the Java field object.
			/// </summary>
			public virtual ExpirationEditText ExpirationEditText {
				[Register ("getExpirationEditText", "()Lcom/cyvirel/views/ExpirationEditText;", "GetGetExpirationEditTextHandler")]
				get {
					if (id_getExpirationEditText == IntPtr.Zero)
						id_getExpirationEditText = JNIEnv.GetMethodID (class_ref, "getExpirationEditText", "()Lcom/cyvirel/views/ExpirationEditText;");
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::CyviRel.Views.ExpirationEditText> (JNIEnv.CallObjectMethod  (Handle, id_getExpirationEditText), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::CyviRel.Views.ExpirationEditText> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExpirationEditText", "()Lcom/cyvirel/views/ExpirationEditText;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// String getter callback for getExprMonth.
			/// </summary>
			static Delegate cb_getExprMonth;
			static Delegate GetGetExprMonthHandler ()
			{
				if (cb_getExprMonth == null)
					cb_getExprMonth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExprMonth);
				return cb_getExprMonth;
			}

			static IntPtr n_GetExprMonth (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ExprMonth);
			}

			static IntPtr id_getExprMonth;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getExprMonth' and count(parameter)=0]"
			public virtual string ExprMonth {
				[Register ("getExprMonth", "()Ljava/lang/String;", "GetGetExprMonthHandler")]
				get {
					if (id_getExprMonth == IntPtr.Zero)
						id_getExprMonth = JNIEnv.GetMethodID (class_ref, "getExprMonth", "()Ljava/lang/String;");
					// Dispatch choice as in the other getters; the result is converted from a Java
					// string, its local reference then released.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getExprMonth), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExprMonth", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// String getter callback for getExprYear.
			/// </summary>
			static Delegate cb_getExprYear;
			static Delegate GetGetExprYearHandler ()
			{
				if (cb_getExprYear == null)
					cb_getExprYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExprYear);
				return cb_getExprYear;
			}

			static IntPtr n_GetExprYear (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ExprYear);
			}

			static IntPtr id_getExprYear;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getExprYear' and count(parameter)=0]"
			public virtual string ExprYear {
				[Register ("getExprYear", "()Ljava/lang/String;", "GetGetExprYearHandler")]
				get {
					if (id_getExprYear == IntPtr.Zero)
						id_getExprYear = JNIEnv.GetMethodID (class_ref, "getExprYear", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getExprYear), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExprYear", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// String getter callback for getExprYearAbv, a separate Java method from getExprYear.
			/// </summary>
			static Delegate cb_getExprYearAbv;
			static Delegate GetGetExprYearAbvHandler ()
			{
				if (cb_getExprYearAbv == null)
					cb_getExprYearAbv = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExprYearAbv);
				return cb_getExprYearAbv;
			}

			static IntPtr n_GetExprYearAbv (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ExprYearAbv);
			}

			static IntPtr id_getExprYearAbv;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='getExprYearAbv' and count(parameter)=0]"
			public virtual string ExprYearAbv {
				[Register ("getExprYearAbv", "()Ljava/lang/String;", "GetGetExprYearAbvHandler")]
				get {
					if (id_getExprYearAbv == IntPtr.Zero)
						id_getExprYearAbv = JNIEnv.GetMethodID (class_ref, "getExprYearAbv", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getExprYearAbv), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExprYearAbv", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The delegate returns bool directly because a JNI boolean needs no reference
			/// handling.
			/// </summary>
			static Delegate cb_isFieldsValid;
			static Delegate GetIsFieldsValidHandler ()
			{
				if (cb_isFieldsValid == null)
					cb_isFieldsValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFieldsValid);
				return cb_isFieldsValid;
			}

			static bool n_IsFieldsValid (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.IsFieldsValid;
			}

			static IntPtr id_isFieldsValid;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='isFieldsValid' and count(parameter)=0]"
			public virtual bool IsFieldsValid {
				[Register ("isFieldsValid", "()Z", "GetIsFieldsValidHandler")]
				get {
					if (id_isFieldsValid == IntPtr.Zero)
						id_isFieldsValid = JNIEnv.GetMethodID (class_ref, "isFieldsValid", "()Z");
					// A primitive result, so there is no local reference to release, unlike the
					// object-returning getters.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isFieldsValid);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFieldsValid", "()Z"));
				}
			}

			/// <summary>
			/// Mirrors the Java static field registered under this name; as a C# const its value is
			/// copied into callers when they are built, so it and the Java constant only agree if
			/// both are changed together.
			/// </summary>
			[Register ("AMEX_CARD_LENGTH")]
			public const int AmexCardLength = 17;

			/// <summary>
			/// Mirrors NON_AMEX_CARD_LENGTH; same const caveat applies.
			/// </summary>
			[Register ("NON_AMEX_CARD_LENGTH")]
			public const int NonAmexCardLength = 19;

			/// <summary>
			/// Callback delegate for the no-argument, no-result Java method lockCardNumField.
			/// </summary>
			static Delegate cb_lockCardNumField;
			static Delegate GetLockCardNumFieldHandler ()
			{
				if (cb_lockCardNumField == null)
					cb_lockCardNumField = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_LockCardNumField);
				return cb_lockCardNumField;
			}

			/// <summary>
			/// Java calls this for a managed subclass; it forwards to the possibly overridden
			/// LockCardNumField.
			/// </summary>
			static void n_LockCardNumField (IntPtr jnienv, IntPtr native__this)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.LockCardNumField ();
			}

			static IntPtr id_lockCardNumField;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='lockCardNumField' and count(parameter)=0]"
			[Register ("lockCardNumField", "()V", "GetLockCardNumFieldHandler")]
			public virtual void LockCardNumField ()
			{
				if (id_lockCardNumField == IntPtr.Zero)
					id_lockCardNumField = JNIEnv.GetMethodID (class_ref, "lockCardNumField", "()V");
				// Exact type: virtual call so Java overrides run; subclass: FieldHolder's Java
				// method non-virtually, which a managed override calling base needs.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_lockCardNumField);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "lockCardNumField", "()V"));
			}

			/// <summary>
			/// Callback delegate for setCard, typed for four string references after the
			/// environment and this.
			/// </summary>
			static Delegate cb_setCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			static Delegate GetSetCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SetCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
				return cb_setCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point Java uses for setCard on a managed subclass; the four arguments keep
			/// their Java order p0 to p3.
			/// </summary>
			static void n_SetCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::CyviRel.Views.FieldHolder __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Each argument is borrowed from the JNI frame, so it is converted without
				// transferring ownership.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
				__this.SetCard (p0, p1, p2, p3);
			}

			static IntPtr id_setCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel.views']/class[@name='FieldHolder']/method[@name='setCard' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
			[Register ("setCard", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSetCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual void SetCard (string p0, string p1, string p2, string p3)
			{
				if (id_setCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_setCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCard", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				// Each managed string becomes a new Java string local reference, passed in the
				// same order as the Java signature.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = JNIEnv.NewString (p3);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCard_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCard", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3));
				// Local references made on a managed thread are not freed automatically until the
				// thread returns to Java or detaches, so all four are released once the call
				// completes.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}

			/// <summary>
			/// JNIEnv.FindClass with the ref field looks the Java class up once, stores it in
			/// java_class_handle, and returns the stored handle afterwards.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/cyvirel/views/FieldHolder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Threshold members tell the accessors which class and type count as the exact
			/// binding, driving the virtual versus non-virtual choice.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FieldHolder); }
			}

			/// <summary>
			/// Backing storage for class_ref; zero until the first lookup.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Holds the CardValid implementor weakly so the event helper can reuse it while it
			/// lives and create a new one once it is gone.
			/// </summary>
			WeakReference weak_implementor___SetCardValidListener;

			/// <summary>
			/// Wraps Java objects that implement the nested Java interface
			/// FieldHolder$CardEntryListener so C# can call them through ICardEntryListener.
			/// </summary>
			[global::Android.Runtime.Register ("com/cyvirel/views/FieldHolder$CardEntryListener", DoNotGenerateAcw=true)]
			/* package */ internal class ICardEntryListenerInvoker : global::Java.Lang.Object, global::CyviRel.Views.FieldHolder.ICardEntryListener {

				/// <summary>
				/// Class reference for the interface itself, used only to check incoming handles in
				/// Validate.
				/// </summary>
				static IntPtr java_class_ref = JNIEnv.FindClass ("com/cyvirel/views/FieldHolder$CardEntryListener");

				/// <summary>
				/// Returns a managed ICardEntryListener for the handle, reusing an existing peer
				/// when one is bound.
				/// </summary>
				public static global::CyviRel.Views.FieldHolder.ICardEntryListener GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder.ICardEntryListener> (handle, transfer);
				}

				/// <summary>
				/// Runs inside the constructor's base arguments, so a handle that does not
				/// implement the interface throws before any wrapper takes it.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
									JNIEnv.GetClassNameFromInstance (handle), "com.cyvirel.views.FieldHolder.CardEntryListener"));
					return handle;
				}

				/// <summary>
				/// Releases this wrapper's global class reference and zeroes it, so a second
				/// Dispose does not delete it twice.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Resolves the object's concrete runtime class, not the interface, so method IDs
				/// bind to the actual implementation; the local class reference is promoted to a
				/// global one and freed at once.
				/// </summary>
				public ICardEntryListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
					this.class_ref = JNIEnv.NewGlobalRef (local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
				}

				/// <summary>
				/// Per-instance class reference that hides the outer static class_ref inside this
				/// type; every method ID below is looked up against it.
				/// </summary>
				IntPtr class_ref;

				/// <summary>
				/// The concrete class of the wrapped object, so instances of different implementing
				/// classes each resolve their own methods.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return this.class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (ICardEntryListenerInvoker); }
				}


				/// <summary>
				/// Handler delegates here serve managed classes that implement ICardEntryListener,
				/// found through the connector strings on the interface, not this invoker's own
				/// calls.
				/// </summary>
				static Delegate cb_onBackFromCVV;
#pragma warning disable 0169
				static Delegate GetOnBackFromCVVHandler ()
				{
					if (cb_onBackFromCVV == null)
						cb_onBackFromCVV = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBackFromCVV);
					return cb_onBackFromCVV;
				}

				static void n_OnBackFromCVV (IntPtr jnienv, IntPtr native__this)
				{
					// Java calling onBackFromCVV on a managed implementation lands here and is
					// forwarded to that object's OnBackFromCVV.
					global::CyviRel.Views.FieldHolder.ICardEntryListener __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder.ICardEntryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnBackFromCVV ();
				}
#pragma warning restore 0169

				/// <summary>
				/// Instance field rather than static because each wrapped object may be a different
				/// Java class with its own method ID.
				/// </summary>
				IntPtr id_onBackFromCVV;
				public void OnBackFromCVV ()
				{
					if (id_onBackFromCVV == IntPtr.Zero)
						id_onBackFromCVV = JNIEnv.GetMethodID (class_ref, "onBackFromCVV", "()V");
					// Always a virtual call: the invoker is only a proxy, with no base
					// implementation to skip.
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onBackFromCVV);
				}

				static Delegate cb_onCVVEntry;
#pragma warning disable 0169
				static Delegate GetOnCVVEntryHandler ()
				{
					if (cb_onCVVEntry == null)
						cb_onCVVEntry = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCVVEntry);
					return cb_onCVVEntry;
				}

				static void n_OnCVVEntry (IntPtr jnienv, IntPtr native__this)
				{
					global::CyviRel.Views.FieldHolder.ICardEntryListener __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder.ICardEntryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnCVVEntry ();
				}
#pragma warning restore 0169

				/// <summary>
				/// Per-instance method ID for onCVVEntry, resolved against the wrapped object's
				/// class.
				/// </summary>
				IntPtr id_onCVVEntry;
				public void OnCVVEntry ()
				{
					if (id_onCVVEntry == IntPtr.Zero)
						id_onCVVEntry = JNIEnv.GetMethodID (class_ref, "onCVVEntry", "()V");
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCVVEntry);
				}

				static Delegate cb_onCVVEntryComplete;
#pragma warning disable 0169
				static Delegate GetOnCVVEntryCompleteHandler ()
				{
					if (cb_onCVVEntryComplete == null)
						cb_onCVVEntryComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCVVEntryComplete);
					return cb_onCVVEntryComplete;
				}

				static void n_OnCVVEntryComplete (IntPtr jnienv, IntPtr native__this)
				{
					global::CyviRel.Views.FieldHolder.ICardEntryListener __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder.ICardEntryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnCVVEntryComplete ();
				}
#pragma warning restore 0169

				/// <summary>
				/// Per-instance method ID for onCVVEntryComplete.
				/// </summary>
				IntPtr id_onCVVEntryComplete;
				public void OnCVVEntryComplete ()
				{
					if (id_onCVVEntryComplete == IntPtr.Zero)
						id_onCVVEntryComplete = JNIEnv.GetMethodID (class_ref, "onCVVEntryComplete", "()V");
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCVVEntryComplete);
				}

				static Delegate cb_onCardNumberInputComplete;
#pragma warning disable 0169
				static Delegate GetOnCardNumberInputCompleteHandler ()
				{
					if (cb_onCardNumberInputComplete == null)
						cb_onCardNumberInputComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCardNumberInputComplete);
					return cb_onCardNumberInputComplete;
				}

				static void n_OnCardNumberInputComplete (IntPtr jnienv, IntPtr native__this)
				{
					global::CyviRel.Views.FieldHolder.ICardEntryListener __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder.ICardEntryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnCardNumberInputComplete ();
				}
#pragma warning restore 0169

				/// <summary>
				/// Per-instance method ID for onCardNumberInputComplete.
				/// </summary>
				IntPtr id_onCardNumberInputComplete;
				public void OnCardNumberInputComplete ()
				{
					if (id_onCardNumberInputComplete == IntPtr.Zero)
						id_onCardNumberInputComplete = JNIEnv.GetMethodID (class_ref, "onCardNumberInputComplete", "()V");
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCardNumberInputComplete);
				}

				static Delegate cb_onCardNumberInputReEntry;
#pragma warning disable 0169
				static Delegate GetOnCardNumberInputReEntryHandler ()
				{
					if (cb_onCardNumberInputReEntry == null)
						cb_onCardNumberInputReEntry = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCardNumberInputReEntry);
					return cb_onCardNumberInputReEntry;
				}

				static void n_OnCardNumberInputReEntry (IntPtr jnienv, IntPtr native__this)
				{
					global::CyviRel.Views.FieldHolder.ICardEntryListener __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder.ICardEntryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnCardNumberInputReEntry ();
				}
#pragma warning restore 0169

				/// <summary>
				/// Per-instance method ID for onCardNumberInputReEntry.
				/// </summary>
				IntPtr id_onCardNumberInputReEntry;
				public void OnCardNumberInputReEntry ()
				{
					if (id_onCardNumberInputReEntry == IntPtr.Zero)
						id_onCardNumberInputReEntry = JNIEnv.GetMethodID (class_ref, "onCardNumberInputReEntry", "()V");
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCardNumberInputReEntry);
				}

				static Delegate cb_onEdit;
#pragma warning disable 0169
				static Delegate GetOnEditHandler ()
				{
					if (cb_onEdit == null)
						cb_onEdit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEdit);
					return cb_onEdit;
				}

				static void n_OnEdit (IntPtr jnienv, IntPtr native__this)
				{
					global::CyviRel.Views.FieldHolder.ICardEntryListener __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.FieldHolder.ICardEntryListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.OnEdit ();
				}
#pragma warning restore 0169

				/// <summary>
				/// Per-instance method ID for onEdit.
				/// </summary>
				IntPtr id_onEdit;
				public void OnEdit ()
				{
					if (id_onEdit == IntPtr.Zero)
						id_onEdit = JNIEnv.GetMethodID (class_ref, "onEdit", "()V");
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onEdit);
				}

			}

			/// <summary>
			/// Java peer class under the mono/ prefix; it implements CardEntryListener in Java and
			/// forwards each call to this managed object.
			/// </summary>
			[global::Android.Runtime.Register ("mono/com/cyvirel/views/FieldHolder_CardEntryListenerImplementor")]
			/* package */ internal sealed class ICardEntryListenerImplementor : global::Java.Lang.Object, global::CyviRel.Views.FieldHolder.ICardEntryListener {

				/// <summary>
				/// Passed as sender to every handler, so subscribers see the object that created
				/// the implementor.
				/// </summary>
				object sender;

				public ICardEntryListenerImplementor (object sender) :
					base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cyvirel/views/FieldHolder_CardEntryListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
				{
					// Runs the Java no-argument constructor after the base constructor has bound
					// the allocated handle.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
					this.sender = sender;
				}

				public void OnBackFromCVV ()
				{
					// Copying the field first means a handler removed on another thread between
					// the null check and the call cannot cause a null invocation.
					var __h = OnBackFromCVVHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}
				/// <summary>
				/// A plain public delegate field rather than an event, so callers combine handlers
				/// on it directly.
				/// </summary>
				public EventHandler OnBackFromCVVHandler;

				public void OnCVVEntry ()
				{
					var __h = OnCVVEntryHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}
				public EventHandler OnCVVEntryHandler;

				public void OnCVVEntryComplete ()
				{
					var __h = OnCVVEntryCompleteHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}
				public EventHandler OnCVVEntryCompleteHandler;

				public void OnCardNumberInputComplete ()
				{
					var __h = OnCardNumberInputCompleteHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}
				public EventHandler OnCardNumberInputCompleteHandler;

				public void OnCardNumberInputReEntry ()
				{
					var __h = OnCardNumberInputReEntryHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}
				public EventHandler OnCardNumberInputReEntryHandler;

				public void OnEdit ()
				{
					var __h = OnEditHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}
				public EventHandler OnEditHandler;
				/// <summary>
				/// True only when all six handler fields are null.
				/// </summary>
				internal static bool __IsEmpty (ICardEntryListenerImplementor value)
				{
					return
						value.OnBackFromCVVHandler == null &&
						value.OnCVVEntryHandler == null &&
						value.OnCVVEntryCompleteHandler == null &&
						value.OnCardNumberInputCompleteHandler == null &&
						value.OnCardNumberInputReEntryHandler == null &&
						value.OnEditHandler == null;
				}
			}

			/// <summary>
			/// The third Register argument names the invoker type the runtime uses to wrap Java
			/// objects returned as ICardEntryListener.
			/// </summary>
			[global::Android.Runtime.Register ("com/cyvirel/views/FieldHolder$CardEntryListener", "", "CyviRel.Views.FieldHolder/ICardEntryListenerInvoker")]
			public interface ICardEntryListener : IJavaObject {

				/// <summary>
				/// The connector names the handler getter on the invoker and the assembly
				/// cyvirelAndroid. Renaming either one breaks binding for managed
				/// implementations of this interface.
				/// </summary>
				[global::Android.Runtime.Register ("onBackFromCVV", "()V", "GetOnBackFromCVVHandler:CyviRel.Views.FieldHolder/ICardEntryListenerInvoker, cyvirelAndroid")]
				void OnBackFromCVV ();

				/// <summary>
				/// The connector after the colon names the static handler getter on the invoker,
				/// which is how Java calls reach a managed implementation.
				/// </summary>
				[global::Android.Runtime.Register ("onCVVEntry", "()V", "GetOnCVVEntryHandler:CyviRel.Views.FieldHolder/ICardEntryListenerInvoker, cyvirelAndroid")]
				void OnCVVEntry ();

				/// <summary>
				/// Connector for onCVVEntryComplete, resolved the same way.
				/// </summary>
				[global::Android.Runtime.Register ("onCVVEntryComplete", "()V", "GetOnCVVEntryCompleteHandler:CyviRel.Views.FieldHolder/ICardEntryListenerInvoker, cyvirelAndroid")]
				void OnCVVEntryComplete ();

				/// <summary>
				/// Connector for onCardNumberInputComplete.
				/// </summary>
				[global::Android.Runtime.Register ("onCardNumberInputComplete", "()V", "GetOnCardNumberInputCompleteHandler:CyviRel.Views.FieldHolder/ICardEntryListenerInvoker, cyvirelAndroid")]
				void OnCardNumberInputComplete ();

				/// <summary>
				/// Connector for onCardNumberInputReEntry.
				/// </summary>
				[global::Android.Runtime.Register ("onCardNumberInputReEntry", "()V", "GetOnCardNumberInputReEntryHandler:CyviRel.Views.FieldHolder/ICardEntryListenerInvoker, cyvirelAndroid")]
				void OnCardNumberInputReEntry ();

				/// <summary>
				/// Connector for onEdit.
				/// </summary>
				[global::Android.Runtime.Register ("onEdit", "()V", "GetOnEditHandler:CyviRel.Views.FieldHolder/ICardEntryListenerInvoker, cyvirelAndroid")]
				void OnEdit ();

			}
			/// <summary>
			/// C# event over the Java listener slot; it shares that slot with the CardValidListener
			/// property, since both write through setCardValidListener.
			/// </summary>
			public event EventHandler CardValid {
				add {
					// Reuses the implementor held by the weak reference if it is still alive;
					// otherwise it creates one, installs it as the Java listener and keeps it
					// weakly. Then it adds the handler to the implementor.
					global::Java.Interop.EventHelper.AddEventHandler<global::CyviRel.ICardValidListener, global::CyviRel.ICardValidListenerImplementor>(
							ref this.weak_implementor___SetCardValidListener,
							__CreateICardValidListenerImplementor,
							(__v) => CardValidListener = __v,
							(__h) => __h.Handler += value);
				}
				remove {
					// Removes the handler from the live implementor; when the
					// ICardValidListenerImplementor.__IsEmpty check passes, the Java listener is
					// cleared by setting it to null.
					global::Java.Interop.EventHelper.RemoveEventHandler<global::CyviRel.ICardValidListener, global::CyviRel.ICardValidListenerImplementor> (
							ref this.weak_implementor___SetCardValidListener,
							global::CyviRel.ICardValidListenerImplementor.__IsEmpty,
							(__v) => CardValidListener = null,
							(__h) => __h.Handler -= value);
				}
			}

			/// <summary>
			/// Factory used by the event helper, passing this view so handlers receive it as
			/// sender.
			/// </summary>
			global::CyviRel.ICardValidListenerImplementor __CreateICardValidListenerImplementor ()
			{
				return new global::CyviRel.ICardValidListenerImplementor (this);
			}
	}
}
