/*
 * Lets C# code call a Java voice-recognition interface through JNI, and lets Java call a C#
 * implementation of it. The interface registers each of its four members with its Java name, its
 * JNI signature and the name of a handler getter on the invoker class. The invoker wraps a Java
 * object handle. Its constructor checks that the object implements the interface and keeps a
 * global reference to the object's class, and each wrapper method looks up its method ID on that
 * class on first use and then calls it on the handle. The static n_ methods run the other way:
 * they turn the raw handle Java passes into the managed object and forward the call.
 */
using System;
using Java.Interop;
using Android.Runtime;


namespace Com.Melvolin.Voicerecognizer {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']"
	[Register ("com/melvolin/voicerecognizer/IVoiceRecognition", "", "Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker")]
	public interface IVoiceRecognition : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']/method[@name='Destroy' and count(parameter)=0]"
		[Register ("Destroy", "()V", "GetDestroyHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker, bindingprojectjar")]
		void Destroy ();

		/// <summary>
		/// Maps to the Java getDelegate and setDelegate pair, so one property carries two
		/// registrations, one on each accessor.
		/// </summary>
		IVoiceRecognitionDelegate Delegate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']/method[@name='getDelegate' and count(parameter)=0]"
			[Register ("getDelegate", "()Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;", "GetGetDelegateHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker, bindingprojectjar")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']/method[@name='setDelegate' and count(parameter)=1 and parameter[1][@type='com.melvolin.voicerecognizer.IVoiceRecognitionDelegate']]"
			[Register ("setDelegate", "(Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;)V", "GetSetDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_Handler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker, bindingprojectjar")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']/method[@name='StartListening' and count(parameter)=0]"
		[Register ("StartListening", "()V", "GetStartListeningHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker, bindingprojectjar")]
		void StartListening ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']/method[@name='StopListening' and count(parameter)=0]"
		[Register ("StopListening", "()V", "GetStopListeningHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionInvoker, bindingprojectjar")]
		void StopListening ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognition']"
	[Register ("com/melvolin/voicerecognizer/IVoiceRecognition", DoNotGenerateAcw=true)]
	internal class IVoiceRecognitionInvoker : Java.Lang.Object, global::Com.Melvolin.Voicerecognizer.IVoiceRecognition {
		/// <summary>
		/// Resolved once, when the type is first used, and read only by Validate for the instance
		/// check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/melvolin/voicerecognizer/IVoiceRecognition");
		/// <summary>
		/// Global reference to the wrapped object's runtime class, which may be a class
		/// implementing the interface; every method ID is looked up on it, and it stays valid until
		/// Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper for the handle; transfer tells whether the caller hands over
		/// ownership of its reference.
		/// </summary>
		public static global::Com.Melvolin.Voicerecognizer.IVoiceRecognition GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melvolin.Voicerecognizer.IVoiceRecognition> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle to an object that does not implement the
		/// interface throws InvalidCastException, naming its actual class, and never gets wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melvolin.voicerecognizer.IVoiceRecognition"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference before base disposal and then zeroes it, so a second Dispose
		/// call skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IVoiceRecognitionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current native
			// frame. It is promoted to a global reference for class_ref, and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// Report the cached class and this invoker type to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IVoiceRecognitionInvoker); }
		}

		/// <summary>
		/// Static cache, so the marshalling delegate is built on the first request only, and the
		/// field keeps it reachable for as long as the type is loaded.
		/// </summary>
		static Delegate cb_getDelegate;
		static Delegate GetGetDelegateHandler ()
		{
			if (cb_getDelegate == null)
				cb_getDelegate = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>) n_GetDelegate);
			return cb_getDelegate;
		}

		/// <summary>
		/// Entry point when Java calls getDelegate on a C# implementation. DoNotTransfer leaves
		/// Java as the owner of native__this, and the result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetDelegate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvolin.Voicerecognizer.IVoiceRecognition __this = global::Java.Lang.Object.GetObject<global::Com.Melvolin.Voicerecognizer.IVoiceRecognition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle ( __this.Delegate);
		}

		static Delegate cb_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_;
#pragma warning disable 0169
		static Delegate GetSetDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_Handler ()
		{
			if (cb_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_ == null)
				cb_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_);
			return cb_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_;
		}

		/// <summary>
		/// Java still owns both incoming references, so both are wrapped with DoNotTransfer before
		/// the property is set on the managed object.
		/// </summary>
		static void n_SetDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Melvolin.Voicerecognizer.IVoiceRecognition __this = global::Java.Lang.Object.GetObject<global::Com.Melvolin.Voicerecognizer.IVoiceRecognition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegate p0 = global::Java.Lang.Object.GetObject<global::Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Delegate = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache. Zero means the ID has not been looked up yet, so each ID
		/// costs one GetMethodID call per invoker.
		/// </summary>
		IntPtr id_getDelegate;
		IntPtr id_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_;
		public unsafe global::Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegate Delegate {
			get {
				if (id_getDelegate == IntPtr.Zero)
					id_getDelegate = JNIEnv.GetMethodID (class_ref, "getDelegate", "()Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// wrapper, which then owns it and releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegate> (JNIEnv.CallObjectMethod (Handle, id_getDelegate), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_ == IntPtr.Zero)
					id_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_ = JNIEnv.GetMethodID (class_ref, "setDelegate", "(Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;)V");
				// A one-slot argument array on the stack holds the JNI handle of value for the
				// setDelegate call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_, __args);
			}
		}
	
		/// <summary>
		/// Same cached-delegate pattern as for getDelegate, used when Java calls Destroy on a C#
		/// implementation.
		/// </summary>
		static Delegate cb_Destroy;
		static Delegate GetDestroyHandler ()
		{
			if (cb_Destroy == null)
				cb_Destroy = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_Destroy);
			return cb_Destroy;
		}

		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvolin.Voicerecognizer.IVoiceRecognition __this = global::Java.Lang.Object.GetObject<global::Com.Melvolin.Voicerecognizer.IVoiceRecognition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}

		IntPtr id_Destroy;
		/// <summary>
		/// Looks up the ID on first use, then calls the Java Destroy method, which takes no
		/// arguments, on the wrapped handle.
		/// </summary>
		public unsafe void Destroy ()
		{
			if (id_Destroy == IntPtr.Zero)
				id_Destroy = JNIEnv.GetMethodID (class_ref, "Destroy", "()V");
			JNIEnv.CallVoidMethod (Handle, id_Destroy);
		}

		/// <summary>
		/// Cached marshalling delegate for StartListening calls that come from Java.
		/// </summary>
		static Delegate cb_StartListening;
		static Delegate GetStartListeningHandler ()
		{
			if (cb_StartListening == null)
				cb_StartListening = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_StartListening);
			return cb_StartListening;
		}

		static void n_StartListening (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvolin.Voicerecognizer.IVoiceRecognition __this = global::Java.Lang.Object.GetObject<global::Com.Melvolin.Voicerecognizer.IVoiceRecognition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartListening ();
		}

		IntPtr id_StartListening;
		/// <summary>
		/// Same lookup-then-call sequence as Destroy, using the signature ()V.
		/// </summary>
		public unsafe void StartListening ()
		{
			if (id_StartListening == IntPtr.Zero)
				id_StartListening = JNIEnv.GetMethodID (class_ref, "StartListening", "()V");
			JNIEnv.CallVoidMethod (Handle, id_StartListening);
		}

		/// <summary>
		/// Cached marshalling delegate for StopListening calls that come from Java.
		/// </summary>
		static Delegate cb_StopListening;
		static Delegate GetStopListeningHandler ()
		{
			if (cb_StopListening == null)
				cb_StopListening = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_StopListening);
			return cb_StopListening;
		}

		static void n_StopListening (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melvolin.Voicerecognizer.IVoiceRecognition __this = global::Java.Lang.Object.GetObject<global::Com.Melvolin.Voicerecognizer.IVoiceRecognition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopListening ();
		}

		IntPtr id_StopListening;
		/// <summary>
		/// Same lookup-then-call sequence, with its own cached ID, so calling it repeatedly costs
		/// only the JNI call.
		/// </summary>
		public unsafe void StopListening ()
		{
			if (id_StopListening == IntPtr.Zero)
				id_StopListening = JNIEnv.GetMethodID (class_ref, "StopListening", "()V");
			JNIEnv.CallVoidMethod (Handle, id_StopListening);
		}

	}
}
