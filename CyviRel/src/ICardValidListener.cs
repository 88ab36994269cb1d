/*
 * Connects a Java listener interface with one no-argument callback to C# in both directions.
 * ICardValidListenerInvoker wraps a Java object that implements the interface so C# can call
 * cardIsValid on it, and it also supplies the delegate Java uses to reach a C# implementation.
 * ICardValidListenerImplementor is a Java-visible object whose CardIsValid raises the EventHandler
 * stored in Handler, passing the sender given at construction.
 */
using System;
using Android.Runtime;

namespace CyviRel {
	/// <summary>
	/// Java calls arrive through ICardValidListenerInvoker, which must exist under that exact name.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cyvirel']/interface[@name='CardValidListener']"
	[Register ("com/cyvirel/CardValidListener", "", "CyviRel.ICardValidListenerInvoker")]
	public partial interface ICardValidListener : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cyvirel']/interface[@name='CardValidListener']/method[@name='cardIsValid' and count(parameter)=0]"
		/// <summary>
		/// Invoked from Java with no arguments.
		/// </summary>
		[Register ("cardIsValid", "()V", "GetCardIsValidHandler:CyviRel.ICardValidListenerInvoker, cyvirelAndroid, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void CardIsValid ();

	}

	[global::Android.Runtime.Register ("com/cyvirel/CardValidListener", DoNotGenerateAcw=true)]
	internal class ICardValidListenerInvoker : Java.Lang.Object, ICardValidListener {
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/cyvirel/CardValidListener");

		IntPtr class_ref;

		public static ICardValidListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICardValidListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so a Java object that does not
			// implement the interface is rejected with InvalidCastException instead of being
			// wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.cyvirel.CardValidListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICardValidListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Keeps a global reference to the object's own class so that method IDs are looked up
			// on it; the local reference from GetObjectClass is released right away, and Dispose
			// deletes the global one.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICardValidListenerInvoker); }
		}

		static Delegate cb_cardIsValid;
		/// <summary>
		/// Gives the runtime the delegate used for Java-to-C# calls; it is built on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate GetCardIsValidHandler ()
		{
			if (cb_cardIsValid == null)
				cb_cardIsValid = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CardIsValid);
			return cb_cardIsValid;
		}

		static void n_CardIsValid (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the calling Java frame, so the
			// managed peer must not release it.
			ICardValidListener __this = global::Java.Lang.Object.GetObject<global::CyviRel.ICardValidListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CardIsValid ();
		}

		/// <summary>
		/// This is an instance field, not a static one, because it is looked up on this instance's
		/// class_ref, which can differ between wrapped objects.
		/// </summary>
		IntPtr id_cardIsValid;
		public void CardIsValid ()
		{
			if (id_cardIsValid == IntPtr.Zero)
				id_cardIsValid = JNIEnv.GetMethodID (class_ref, "cardIsValid", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_cardIsValid);
		}

	}

	[global::Android.Runtime.Register ("mono/com/cyvirel/CardValidListenerImplementor")]
	internal sealed class ICardValidListenerImplementor : global::Java.Lang.Object, IJavaObject, global::CyviRel.ICardValidListener {

		object sender;

		public ICardValidListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/cyvirel/CardValidListenerImplementor", "()V", new JValue[0]),
			JniHandleOwnership.TransferLocalRef)
		{
			// The Java instance is created in two steps around the base constructor, and sender is
			// stored only after both steps finish.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
			this.sender = sender;
		}

		public EventHandler Handler;
		public void CardIsValid ()
		{
			// Copying Handler first means that a removal made between the null check and the call
			// cannot leave a null delegate to invoke.
			var __h = Handler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		internal static bool __IsEmpty (ICardValidListenerImplementor value)
		{
			return value.Handler == null;
		}
	}

}
