/*
 * Wraps the Java view com/cyvirel/views/CVVEditText for C#, with its CVV lengths of 3 and 4
 * mirrored as constants. Each constructor either adopts an existing Java peer or creates one. Each
 * of the three virtual members forwards through JNI to the Java method of the same name. Class
 * references and method IDs are looked up on first use and kept in static fields that all
 * instances share. Each virtual member also has a static handler and callback pair, so that calls
 * made from Java reach a managed override. The nested ZanyInputConnection wraps the Java inner
 * class of the same name in the same way.
 */
using System;
using Android.Runtime;

namespace CyviRel.Views
{
	/// <summary>
	/// <para>CVV edit text - Handles and indicates validation of CVV input depending on card brand length </para>
	/// </summary>
	/// <java-name>
	/// com/cyvirel/views/CVVEditText
	/// </java-name>
	[global::Android.Runtime.Register ("com/cyvirel/views/CVVEditText", DoNotGenerateAcw=true)]
	public class CVVEditText : global::Android.Widget.EditText
	{
		/// <summary>
		/// Holds the JNI class reference once class_ref has looked it up; the new modifier hides
		/// the base field, so this class and EditText keep separate cached classes.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass takes the field by ref, so the lookup by name runs only while the
				// field is still zero, and later reads reuse the stored reference.
				return global::Android.Runtime.JNIEnv.FindClass ("com/cyvirel/views/CVVEditText", ref java_class_handle);
			}
		}

		/// <summary>
		/// The members below compare against ThresholdClass and ThresholdType to choose between a
		/// normal virtual JNI call and a nonvirtual call pinned to this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CVVEditText); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected CVVEditText (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The constructor method ID is looked up at most once per process and then shared by every
		/// instance.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public CVVEditText (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already attached a Java peer, creating another here would
			// leave a second, unused Java object, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass maps to its own generated Java class, so it must be constructed
			// by type name; the cached method ID below belongs only to
			// com/cyvirel/views/CVVEditText and would build the wrong Java object.
			if (GetType () != typeof (CVVEditText)) {
				// Creation is split into StartCreateInstance and FinishCreateInstance with
				// SetHandle between them. The handle is therefore registered before the Java
				// constructor runs, and any call the Java constructor makes back into C# can find
				// this managed object. TransferLocalRef hands the new local reference to the
				// wrapper.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1));
				return;
			}

			// This path is reached only when the runtime type is exactly CVVEditText, so the
			// cached ID for com/cyvirel/views/CVVEditText is the correct constructor.
			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1));
		}

		/// <summary>
		/// Same pattern as the two-argument constructor, for the signature that takes only a
		/// Context.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public CVVEditText (global::Android.Content.Context p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
  
			if (GetType () != typeof (CVVEditText)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new global::Android.Runtime.JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new global::Android.Runtime.JValue (p0));
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new global::Android.Runtime.JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new global::Android.Runtime.JValue (p0));
		}

		/// <summary>
		/// Caches the delegate so that every registration of isValid reuses one callback object.
		/// </summary>
		static Delegate cb_isValid;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on IsValid names this handler. The runtime calls it when a Java
		/// subclass of CVVEditText binds its native isValid, so Java calls are routed to n_IsValid.
		/// </summary>
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Java calls this with its own JNI environment and this-reference. DoNotTransfer leaves
		/// that reference with the JNI frame, and the virtual IsValid read then runs any managed
		/// override.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::CyviRel.Views.CVVEditText __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CVVEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
#pragma warning restore 0169

		static IntPtr id_isValid;
		/// <summary>
		/// <para>Check that user has entered a valid CVV </para>
		/// </summary>
		/// <java-name>
		/// isValid
		/// </java-name>
		public virtual bool IsValid {
			[global::Android.Runtime.Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				// The method ID for the plain virtual call is cached. The nonvirtual branch looks
				// its ID up again on every call.
				if (id_isValid == IntPtr.Zero)
					id_isValid = JNIEnv.GetMethodID (class_ref, "isValid", "()Z");
				// A managed subclass has a Java counterpart whose isValid routes back into C#. A
				// virtual call here would reach the override again, and an override that reads
				// base.IsValid would recurse without end. So subclasses call the CVVEditText Java
				// implementation nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isValid);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValid", "()Z"));
			}
		}

		/// <summary>
		/// Callback cache for indicateInvalidCVV; it works like cb_isValid but wraps a method with
		/// no return value.
		/// </summary>
		static Delegate cb_indicateInvalidCVV;
#pragma warning disable 0169
		static Delegate GetIndicateInvalidCVVHandler ()
		{
			if (cb_indicateInvalidCVV == null)
				cb_indicateInvalidCVV = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_IndicateInvalidCVV);
			return cb_indicateInvalidCVV;
		}

		/// <summary>
		/// Resolves the managed peer of the Java object and runs its IndicateInvalidCVV, which may
		/// be a managed override.
		/// </summary>
		static void n_IndicateInvalidCVV (IntPtr jnienv, IntPtr native__this)
		{
			global::CyviRel.Views.CVVEditText __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CVVEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IndicateInvalidCVV ();
		}
#pragma warning restore 0169

		static IntPtr id_indicateInvalidCVV;
		/// <summary>
		/// <para>Indicates that the CVV entered is invalid</para>
		/// </summary>
		/// <java-name>
		/// indicateInvalidCVV
		/// </java-name>
		[global::Android.Runtime.Register ("indicateInvalidCVV", "()V", "GetIndicateInvalidCVVHandler")]
		public virtual void IndicateInvalidCVV ()
		{
			if (id_indicateInvalidCVV == IntPtr.Zero)
				id_indicateInvalidCVV = JNIEnv.GetMethodID (class_ref, "indicateInvalidCVV", "()V");
			// Same dispatch rule as IsValid: use a virtual call for an exact CVVEditText, and a
			// nonvirtual call to the Java base for subclasses, so an override is not called again.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_indicateInvalidCVV);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "indicateInvalidCVV", "()V"));
		}

		static Delegate cb_setCVVMaxLength_I;
#pragma warning disable 0169
		static Delegate GetSetCVVMaxLength_IHandler ()
		{
			if (cb_setCVVMaxLength_I == null)
				cb_setCVVMaxLength_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCVVMaxLength_I);
			return cb_setCVVMaxLength_I;
		}

		/// <summary>
		/// p0 arrives from Java as a JNI int and is passed unchanged to the possibly overridden
		/// SetCVVMaxLength.
		/// </summary>
		static void n_SetCVVMaxLength_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::CyviRel.Views.CVVEditText __this = global::Java.Lang.Object.GetObject<global::CyviRel.Views.CVVEditText> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCVVMaxLength (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setCVVMaxLength_I;
		/// <summary>
		/// <para>Sets the maximum number of characters allowed in the CVV field dependang on card brand</para>
		/// </summary>
		/// <java-name>
		/// setCVVMaxLength
		/// </java-name>
		[global::Android.Runtime.Register ("setCVVMaxLength", "(I)V", "GetSetCVVMaxLength_IHandler")]
		public virtual void SetCVVMaxLength (int p0)
		{
			if (id_setCVVMaxLength_I == IntPtr.Zero)
				id_setCVVMaxLength_I = JNIEnv.GetMethodID (class_ref, "setCVVMaxLength", "(I)V");
			// p0 is wrapped in a JValue as an int argument; for example, SetCVVMaxLength(4) passes
			// 4 to the Java setCVVMaxLength(int).
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCVVMaxLength_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCVVMaxLength", "(I)V"), new JValue (p0));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CVVEditText']/field[@name='CCV_AMEX_LENGTH']"
		[Register ("CCV_AMEX_LENGTH")]
		public const int CcvAmexLength = 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cyvirel.views']/class[@name='CVVEditText']/field[@name='CCV_LENGTH']"
		[Register ("CCV_LENGTH")]
		public const int CcvLength = 3;

		/// <summary>
		/// <para>Custom class that detects when the delete key is pressed via textFilters and textWatchers removing a character through code </para>
		/// </summary>
		/// <java-name>
		/// com/cyvirel/views/CVVEditText$ZanyInputConnection
		/// </java-name>
		[global::Android.Runtime.Register ("com/cyvirel/views/CVVEditText$ZanyInputConnection", DoNotGenerateAcw=true)]
		public class ZanyInputConnection : global::Android.Views.InputMethods.InputConnectionWrapper
		{
			/// <summary>
			/// This is the nested class's own cached class reference, kept apart from the outer
			/// class_ref.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return global::Android.Runtime.JNIEnv.FindClass ("com/cyvirel/views/CVVEditText$ZanyInputConnection", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ZanyInputConnection); }
			}

			protected ZanyInputConnection (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The Java signature has the CVVEditText instance as its first parameter, so __self
			/// must be passed ahead of the input connection and flag.
			/// </summary>
			static IntPtr id_ctor_Lcom_cyvirel_views_CVVEditText_Landroid_view_inputmethod_InputConnection_Z;
			[global::Android.Runtime.Register (".ctor", "(Lcom/cyvirel/views/CVVEditText;Landroid/view/inputmethod/InputConnection;Z)V", "")]
			public ZanyInputConnection (global::CyviRel.Views.CVVEditText __self, global::Android.Views.InputMethods.IInputConnection p1, bool p2) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
  
				// For a managed subclass, the first parameter type in the signature comes from the
				// JNI name of the subclass's declaring type. For example, a subclass nested in a
				// type whose JNI name is a/B gets
				// "(La/B;Landroid/view/inputmethod/InputConnection;Z)V".
				if (GetType () != typeof (ZanyInputConnection)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) GetType ()).DeclaringType) + ";Landroid/view/inputmethod/InputConnection;Z)V", new global::Android.Runtime.JValue (__self), new global::Android.Runtime.JValue (p1), new global::Android.Runtime.JValue (p2)),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) GetType ()).DeclaringType) + ";Landroid/view/inputmethod/InputConnection;Z)V", new global::Android.Runtime.JValue (__self), new global::Android.Runtime.JValue (p1), new global::Android.Runtime.JValue (p2));
					return;
				}

				if (id_ctor_Lcom_cyvirel_views_CVVEditText_Landroid_view_inputmethod_InputConnection_Z == IntPtr.Zero)
					id_ctor_Lcom_cyvirel_views_CVVEditText_Landroid_view_inputmethod_InputConnection_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/cyvirel/views/CVVEditText;Landroid/view/inputmethod/InputConnection;Z)V");
				// As in the outer constructors, SetHandle sits between creation and
				// FinishCreateInstance, so the Java constructor can reach this managed object.
				// Here __self, p1 and p2 go through the cached ID in that order.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_cyvirel_views_CVVEditText_Landroid_view_inputmethod_InputConnection_Z, new global::Android.Runtime.JValue (__self), new global::Android.Runtime.JValue (p1), new global::Android.Runtime.JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_cyvirel_views_CVVEditText_Landroid_view_inputmethod_InputConnection_Z, new global::Android.Runtime.JValue (__self), new global::Android.Runtime.JValue (p1), new global::Android.Runtime.JValue (p2));
			}
		}
	}
}
