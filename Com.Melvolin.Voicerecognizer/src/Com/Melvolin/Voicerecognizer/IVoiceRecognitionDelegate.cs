/*
 * Lets Java objects implementing com.melvolin.voicerecognizer.IVoiceRecognitionDelegate and .NET
 * code call each other through Xamarin.Android's JNI layer. The interface declares seventeen void
 * callbacks: fifteen take no arguments, one takes a boolean and one takes three strings. Each
 * Register attribute pairs the Java method name and JNI signature with a connector that names a
 * static Get...Handler on IVoiceRecognitionDelegateInvoker. When Java calls a managed
 * implementation, the runtime gets a delegate from that handler, and its n_ method finds the
 * managed object and calls the interface method. When managed code holds a Java-side
 * implementation, the invoker wraps it: it checks the handle, pins the object's class with a
 * global reference, looks up each method ID on first use and calls it with JNIEnv.CallVoidMethod.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Melvolin.Voicerecognizer {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']"
	[Register ("com/melvolin/voicerecognizer/IVoiceRecognitionDelegate", "", "Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker")]
	public partial interface IVoiceRecognitionDelegate : IJavaObject, IDisposable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='AudioInputDidBecomeAvailable' and count(parameter)=0]"
		[Register ("AudioInputDidBecomeAvailable", "()V", "GetAudioInputDidBecomeAvailableHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void AudioInputDidBecomeAvailable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='AudioInputDidBecomeUnavailable' and count(parameter)=0]"
		[Register ("AudioInputDidBecomeUnavailable", "()V", "GetAudioInputDidBecomeUnavailableHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void AudioInputDidBecomeUnavailable ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='AudioSessionInterruptionDidBegin' and count(parameter)=0]"
		[Register ("AudioSessionInterruptionDidBegin", "()V", "GetAudioSessionInterruptionDidBeginHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void AudioSessionInterruptionDidBegin ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='AudioSessionInterruptionDidEnd' and count(parameter)=0]"
		[Register ("AudioSessionInterruptionDidEnd", "()V", "GetAudioSessionInterruptionDidEndHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void AudioSessionInterruptionDidEnd ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='MicPermissionCheckCompleted' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("MicPermissionCheckCompleted", "(Z)V", "GetMicPermissionCheckCompleted_ZHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void MicPermissionCheckCompleted (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketSphinxContinuousSetupDidFail' and count(parameter)=0]"
		[Register ("PocketSphinxContinuousSetupDidFail", "()V", "GetPocketSphinxContinuousSetupDidFailHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketSphinxContinuousSetupDidFail ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidCompleteCalibration' and count(parameter)=0]"
		[Register ("PocketsphinxDidCompleteCalibration", "()V", "GetPocketsphinxDidCompleteCalibrationHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidCompleteCalibration ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidDetectFinishedSpeech' and count(parameter)=0]"
		[Register ("PocketsphinxDidDetectFinishedSpeech", "()V", "GetPocketsphinxDidDetectFinishedSpeechHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidDetectFinishedSpeech ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidDetectSpeech' and count(parameter)=0]"
		[Register ("PocketsphinxDidDetectSpeech", "()V", "GetPocketsphinxDidDetectSpeechHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidDetectSpeech ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidResumeRecognition' and count(parameter)=0]"
		[Register ("PocketsphinxDidResumeRecognition", "()V", "GetPocketsphinxDidResumeRecognitionHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidResumeRecognition ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidStartCalibration' and count(parameter)=0]"
		[Register ("PocketsphinxDidStartCalibration", "()V", "GetPocketsphinxDidStartCalibrationHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidStartCalibration ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidStartListening' and count(parameter)=0]"
		[Register ("PocketsphinxDidStartListening", "()V", "GetPocketsphinxDidStartListeningHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidStartListening ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidStopListening' and count(parameter)=0]"
		[Register ("PocketsphinxDidStopListening", "()V", "GetPocketsphinxDidStopListeningHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidStopListening ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxDidSuspendRecognition' and count(parameter)=0]"
		[Register ("PocketsphinxDidSuspendRecognition", "()V", "GetPocketsphinxDidSuspendRecognitionHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxDidSuspendRecognition ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxFailedNoMicPermissions' and count(parameter)=0]"
		[Register ("PocketsphinxFailedNoMicPermissions", "()V", "GetPocketsphinxFailedNoMicPermissionsHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxFailedNoMicPermissions ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='PocketsphinxRecognitionLoopDidStart' and count(parameter)=0]"
		[Register ("PocketsphinxRecognitionLoopDidStart", "()V", "GetPocketsphinxRecognitionLoopDidStartHandler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void PocketsphinxRecognitionLoopDidStart ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melvolin.voicerecognizer']/interface[@name='IVoiceRecognitionDelegate']/method[@name='RecognitionScore' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("RecognitionScore", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetRecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melvolin.Voicerecognizer.IVoiceRecognitionDelegateInvoker, bindingprojectjar")]
		void RecognitionScore (string p0, string p1, string p2);

	}

	/// <summary>
	/// DoNotGenerateAcw=true stops an Android callable wrapper being built for this class, because
	/// the invoker only wraps Java objects that already exist and is never created from the Java
	/// side.
	/// </summary>
	[global::Android.Runtime.Register ("com/melvolin/voicerecognizer/IVoiceRecognitionDelegate", DoNotGenerateAcw=true)]
	internal class IVoiceRecognitionDelegateInvoker : global::Java.Lang.Object, IVoiceRecognitionDelegate {

		/// <summary>
		/// Looked up once, when the type is initialized, and shared by every invoker; only Validate
		/// reads it, to check that incoming handles implement the Java interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/melvolin/voicerecognizer/IVoiceRecognitionDelegate");
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, which may be a concrete
		/// implementing class rather than the interface itself; every method ID is looked up
		/// against it. It is set in the constructor and cleared in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Turns a raw JNI handle into an IVoiceRecognitionDelegate. Java.Lang.Object.GetObject
		/// returns the managed object already registered for that Java instance, or builds a
		/// wrapper. transfer says whether the wrapper takes over the given reference or leaves it
		/// with the caller.
		/// </summary>
		public static IVoiceRecognitionDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (handle, transfer);
		}

		/// <summary>
		/// Static so that it can run inside the base(...) argument, before the base constructor
		/// stores the handle. An object whose class does not implement the interface makes
		/// construction throw InvalidCastException, with the object's actual Java class in the
		/// message.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melvolin.voicerecognizer.IVoiceRecognitionDelegate"));
			return handle;
		}

		/// <summary>
		/// class_ref is released before base.Dispose releases the object's own handle. Setting the
		/// field to zero means a second Dispose call skips DeleteGlobalRef instead of deleting the
		/// same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, as part of the base constructor argument. Handle can only be read
		/// once the base constructor has finished, which is why the class lookup is in the body.
		/// </summary>
		public IVoiceRecognitionDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only until the current
			// native frame returns. It is promoted to a global reference for the life of this
			// wrapper, and the local one is freed at once so the thread's local reference table
			// does not fill up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper stands for: the runtime
		/// class pinned in the constructor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type that goes with ThresholdClass; it is always this invoker type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IVoiceRecognitionDelegateInvoker); }
		}

		/// <summary>
		/// Cached delegate for calls from Java into managed code. Because the field is static, the
		/// delegate stays reachable for as long as the type is loaded, and one instance serves
		/// every object.
		/// </summary>
		static Delegate cb_AudioInputDidBecomeAvailable;
#pragma warning disable 0169
		/// <summary>
		/// Named in the connector string of the matching Register attribute on the interface; the
		/// runtime calls it when it registers native methods for a managed class that implements
		/// the interface. The first call creates the delegate and later calls return the same one.
		/// The null check takes no lock, so two threads racing on the first call may each create a
		/// delegate; the last write wins, and both delegates behave the same.
		/// </summary>
		static Delegate GetAudioInputDidBecomeAvailableHandler ()
		{
			if (cb_AudioInputDidBecomeAvailable == null)
				cb_AudioInputDidBecomeAvailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AudioInputDidBecomeAvailable);
			return cb_AudioInputDidBecomeAvailable;
		}

		/// <summary>
		/// The (jnienv, this) parameters match a JNI native method with signature "()V".
		/// DoNotTransfer is used because native__this belongs to the calling Java frame. GetObject
		/// looks up the managed object for that Java instance, and the interface call is dispatched
		/// to it.
		/// </summary>
		static void n_AudioInputDidBecomeAvailable (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AudioInputDidBecomeAvailable ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per invoker instance. IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_AudioInputDidBecomeAvailable;
		/// <summary>
		/// Calls from managed code into the wrapped Java object. The first call looks up the ID by
		/// name and the "()V" signature on class_ref; every later call on this instance reuses it.
		/// </summary>
		public void AudioInputDidBecomeAvailable ()
		{
			if (id_AudioInputDidBecomeAvailable == IntPtr.Zero)
				id_AudioInputDidBecomeAvailable = JNIEnv.GetMethodID (class_ref, "AudioInputDidBecomeAvailable", "()V");
			JNIEnv.CallVoidMethod (Handle, id_AudioInputDidBecomeAvailable);
		}

		/// <summary>
		/// Same two-way pattern as AudioInputDidBecomeAvailable: a static cached delegate for calls
		/// from Java, and a per-instance method ID for calls into Java.
		/// </summary>
		static Delegate cb_AudioInputDidBecomeUnavailable;
#pragma warning disable 0169
		static Delegate GetAudioInputDidBecomeUnavailableHandler ()
		{
			if (cb_AudioInputDidBecomeUnavailable == null)
				cb_AudioInputDidBecomeUnavailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AudioInputDidBecomeUnavailable);
			return cb_AudioInputDidBecomeUnavailable;
		}

		/// <summary>
		/// Only the receiver comes in from Java. The result of GetObject is used directly, so the
		/// Java instance must already map to an IVoiceRecognitionDelegate.
		/// </summary>
		static void n_AudioInputDidBecomeUnavailable (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AudioInputDidBecomeUnavailable ();
		}
#pragma warning restore 0169

		IntPtr id_AudioInputDidBecomeUnavailable;
		/// <summary>
		/// The name string passed to GetMethodID must match the Java method exactly, because JNI
		/// lookups are case-sensitive and include the signature.
		/// </summary>
		public void AudioInputDidBecomeUnavailable ()
		{
			if (id_AudioInputDidBecomeUnavailable == IntPtr.Zero)
				id_AudioInputDidBecomeUnavailable = JNIEnv.GetMethodID (class_ref, "AudioInputDidBecomeUnavailable", "()V");
			JNIEnv.CallVoidMethod (Handle, id_AudioInputDidBecomeUnavailable);
		}

		static Delegate cb_AudioSessionInterruptionDidBegin;
#pragma warning disable 0169
		/// <summary>
		/// Created lazily and reused, like the other handlers. The connector string
		/// "GetAudioSessionInterruptionDidBeginHandler" must spell this method name exactly.
		/// </summary>
		static Delegate GetAudioSessionInterruptionDidBeginHandler ()
		{
			if (cb_AudioSessionInterruptionDidBegin == null)
				cb_AudioSessionInterruptionDidBegin = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AudioSessionInterruptionDidBegin);
			return cb_AudioSessionInterruptionDidBegin;
		}

		static void n_AudioSessionInterruptionDidBegin (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AudioSessionInterruptionDidBegin ();
		}
#pragma warning restore 0169

		IntPtr id_AudioSessionInterruptionDidBegin;
		/// <summary>
		/// Looks up the method ID on class_ref, not on java_class_ref. That gives an ID belonging
		/// to the object's runtime class, and CallVoidMethod then invokes it on Handle.
		/// </summary>
		public void AudioSessionInterruptionDidBegin ()
		{
			if (id_AudioSessionInterruptionDidBegin == IntPtr.Zero)
				id_AudioSessionInterruptionDidBegin = JNIEnv.GetMethodID (class_ref, "AudioSessionInterruptionDidBegin", "()V");
			JNIEnv.CallVoidMethod (Handle, id_AudioSessionInterruptionDidBegin);
		}

		static Delegate cb_AudioSessionInterruptionDidEnd;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the interruption-ended callback. It has the same lazy creation and the same
		/// race-tolerant null check as the others.
		/// </summary>
		static Delegate GetAudioSessionInterruptionDidEndHandler ()
		{
			if (cb_AudioSessionInterruptionDidEnd == null)
				cb_AudioSessionInterruptionDidEnd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AudioSessionInterruptionDidEnd);
			return cb_AudioSessionInterruptionDidEnd;
		}

		static void n_AudioSessionInterruptionDidEnd (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AudioSessionInterruptionDidEnd ();
		}
#pragma warning restore 0169

		IntPtr id_AudioSessionInterruptionDidEnd;
		/// <summary>
		/// Makes no argument array, since "()V" takes nothing; the two-argument CallVoidMethod
		/// overload is used.
		/// </summary>
		public void AudioSessionInterruptionDidEnd ()
		{
			if (id_AudioSessionInterruptionDidEnd == IntPtr.Zero)
				id_AudioSessionInterruptionDidEnd = JNIEnv.GetMethodID (class_ref, "AudioSessionInterruptionDidEnd", "()V");
			JNIEnv.CallVoidMethod (Handle, id_AudioSessionInterruptionDidEnd);
		}

		/// <summary>
		/// The only handler with a value-type argument, so its delegate type carries a third bool
		/// parameter.
		/// </summary>
		static Delegate cb_MicPermissionCheckCompleted_Z;
#pragma warning disable 0169
		/// <summary>
		/// Action&lt;IntPtr, IntPtr, bool&gt; matches the JNI signature "(Z)V": environment,
		/// receiver, then a jboolean passed straight through as a .NET bool.
		/// </summary>
		static Delegate GetMicPermissionCheckCompleted_ZHandler ()
		{
			if (cb_MicPermissionCheckCompleted_Z == null)
				cb_MicPermissionCheckCompleted_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_MicPermissionCheckCompleted_Z);
			return cb_MicPermissionCheckCompleted_Z;
		}

		/// <summary>
		/// p0 arrives already converted to bool, so unlike the string callback there is no
		/// reference to convert or release.
		/// </summary>
		static void n_MicPermissionCheckCompleted_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MicPermissionCheckCompleted (p0);
		}
#pragma warning restore 0169

		IntPtr id_MicPermissionCheckCompleted_Z;
		/// <summary>
		/// The "_Z" suffix on the cached field mirrors the JNI descriptor; the lookup must use
		/// "(Z)V", or GetMethodID finds no boolean overload.
		/// </summary>
		public void MicPermissionCheckCompleted (bool p0)
		{
			if (id_MicPermissionCheckCompleted_Z == IntPtr.Zero)
				id_MicPermissionCheckCompleted_Z = JNIEnv.GetMethodID (class_ref, "MicPermissionCheckCompleted", "(Z)V");
			// JNI takes arguments as a jvalue array in declaration order. This one-element array
			// carries p0, so calling with true passes a jboolean true to the Java method.
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_MicPermissionCheckCompleted_Z, __args);
		}

		/// <summary>
		/// This name is spelled "PocketSphinx" with a capital S, while the other methods use
		/// "Pocketsphinx". The handler, connector and GetMethodID strings all use that same
		/// spelling, and every one of them has to stay in step with the Java declaration.
		/// </summary>
		static Delegate cb_PocketSphinxContinuousSetupDidFail;
#pragma warning disable 0169
		static Delegate GetPocketSphinxContinuousSetupDidFailHandler ()
		{
			if (cb_PocketSphinxContinuousSetupDidFail == null)
				cb_PocketSphinxContinuousSetupDidFail = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketSphinxContinuousSetupDidFail);
			return cb_PocketSphinxContinuousSetupDidFail;
		}

		static void n_PocketSphinxContinuousSetupDidFail (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketSphinxContinuousSetupDidFail ();
		}
#pragma warning restore 0169

		IntPtr id_PocketSphinxContinuousSetupDidFail;
		/// <summary>
		/// The lookup string keeps the capital-S spelling. Changing its case alone would make
		/// GetMethodID look for a method that does not exist.
		/// </summary>
		public void PocketSphinxContinuousSetupDidFail ()
		{
			if (id_PocketSphinxContinuousSetupDidFail == IntPtr.Zero)
				id_PocketSphinxContinuousSetupDidFail = JNIEnv.GetMethodID (class_ref, "PocketSphinxContinuousSetupDidFail", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketSphinxContinuousSetupDidFail);
		}

		static Delegate cb_PocketsphinxDidCompleteCalibration;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the calibration-completed callback, made once and then shared by all
		/// implementing objects.
		/// </summary>
		static Delegate GetPocketsphinxDidCompleteCalibrationHandler ()
		{
			if (cb_PocketsphinxDidCompleteCalibration == null)
				cb_PocketsphinxDidCompleteCalibration = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketsphinxDidCompleteCalibration);
			return cb_PocketsphinxDidCompleteCalibration;
		}

		static void n_PocketsphinxDidCompleteCalibration (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketsphinxDidCompleteCalibration ();
		}
#pragma warning restore 0169

		IntPtr id_PocketsphinxDidCompleteCalibration;
		/// <summary>
		/// Uses the lowercase-s spelling found in most of the interface's Java method names.
		/// </summary>
		public void PocketsphinxDidCompleteCalibration ()
		{
			if (id_PocketsphinxDidCompleteCalibration == IntPtr.Zero)
				id_PocketsphinxDidCompleteCalibration = JNIEnv.GetMethodID (class_ref, "PocketsphinxDidCompleteCalibration", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketsphinxDidCompleteCalibration);
		}

		static Delegate cb_PocketsphinxDidDetectFinishedSpeech;
#pragma warning disable 0169
		static Delegate GetPocketsphinxDidDetectFinishedSpeechHandler ()
		{
			// Cached the same way; the delegate type is the two-pointer Action used by all
			// no-argument callbacks.
			if (cb_PocketsphinxDidDetectFinishedSpeech == null)
				cb_PocketsphinxDidDetectFinishedSpeech = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketsphinxDidDetectFinishedSpeech);
			return cb_PocketsphinxDidDetectFinishedSpeech;
		}

		static void n_PocketsphinxDidDetectFinishedSpeech (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketsphinxDidDetectFinishedSpeech ();
		}
#pragma warning restore 0169

		IntPtr id_PocketsphinxDidDetectFinishedSpeech;
		/// <summary>
		/// Calls the finished-speech callback on the wrapped Java object. The ID is looked up only
		/// on the first call made through this invoker.
		/// </summary>
		public void PocketsphinxDidDetectFinishedSpeech ()
		{
			if (id_PocketsphinxDidDetectFinishedSpeech == IntPtr.Zero)
				id_PocketsphinxDidDetectFinishedSpeech = JNIEnv.GetMethodID (class_ref, "PocketsphinxDidDetectFinishedSpeech", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketsphinxDidDetectFinishedSpeech);
		}

		static Delegate cb_PocketsphinxDidDetectSpeech;
#pragma warning disable 0169
		static Delegate GetPocketsphinxDidDetectSpeechHandler ()
		{
			// Handler for the speech-detected callback. A given managed delegate is exposed to
			// Java only through this cached instance.
			if (cb_PocketsphinxDidDetectSpeech == null)
				cb_PocketsphinxDidDetectSpeech = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketsphinxDidDetectSpeech);
			return cb_PocketsphinxDidDetectSpeech;
		}

		static void n_PocketsphinxDidDetectSpeech (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketsphinxDidDetectSpeech ();
		}
#pragma warning restore 0169

		IntPtr id_PocketsphinxDidDetectSpeech;
		/// <summary>
		/// Calls from managed code into Java follow the same lookup-then-call order, and the ID
		/// lookup must come first because CallVoidMethod needs a valid method ID.
		/// </summary>
		public void PocketsphinxDidDetectSpeech ()
		{
			if (id_PocketsphinxDidDetectSpeech == IntPtr.Zero)
				id_PocketsphinxDidDetectSpeech = JNIEnv.GetMethodID (class_ref, "PocketsphinxDidDetectSpeech", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketsphinxDidDetectSpeech);
		}

		static Delegate cb_PocketsphinxDidResumeRecognition;
#pragma warning disable 0169
		static Delegate GetPocketsphinxDidResumeRecognitionHandler ()
		{
			// Handler for the resume-recognition callback, using the same lazy creation.
			if (cb_PocketsphinxDidResumeRecognition == null)
				cb_PocketsphinxDidResumeRecognition = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketsphinxDidResumeRecognition);
			return cb_PocketsphinxDidResumeRecognition;
		}

		static void n_PocketsphinxDidResumeRecognition (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketsphinxDidResumeRecognition ();
		}
#pragma warning restore 0169

		IntPtr id_PocketsphinxDidResumeRecognition;
		/// <summary>
		/// The suspend and resume callbacks each have their own cached ID field; sharing one field
		/// would send the wrong method.
		/// </summary>
		public void PocketsphinxDidResumeRecognition ()
		{
			if (id_PocketsphinxDidResumeRecognition == IntPtr.Zero)
				id_PocketsphinxDidResumeRecognition = JNIEnv.GetMethodID (class_ref, "PocketsphinxDidResumeRecognition", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketsphinxDidResumeRecognition);
		}

		static Delegate cb_PocketsphinxDidStartCalibration;
#pragma warning disable 0169
		static Delegate GetPocketsphinxDidStartCalibrationHandler ()
		{
			// Handler for the calibration-start callback.
			if (cb_PocketsphinxDidStartCalibration == null)
				cb_PocketsphinxDidStartCalibration = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketsphinxDidStartCalibration);
			return cb_PocketsphinxDidStartCalibration;
		}

		static void n_PocketsphinxDidStartCalibration (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketsphinxDidStartCalibration ();
		}
#pragma warning restore 0169

		IntPtr id_PocketsphinxDidStartCalibration;
		/// <summary>
		/// Looked up by name and "()V" on the first call, then reused for the life of this invoker.
		/// </summary>
		public void PocketsphinxDidStartCalibration ()
		{
			if (id_PocketsphinxDidStartCalibration == IntPtr.Zero)
				id_PocketsphinxDidStartCalibration = JNIEnv.GetMethodID (class_ref, "PocketsphinxDidStartCalibration", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketsphinxDidStartCalibration);
		}

		static Delegate cb_PocketsphinxDidStartListening;
#pragma warning disable 0169
		static Delegate GetPocketsphinxDidStartListeningHandler ()
		{
			// Handler for the start-listening callback.
			if (cb_PocketsphinxDidStartListening == null)
				cb_PocketsphinxDidStartListening = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketsphinxDidStartListening);
			return cb_PocketsphinxDidStartListening;
		}

		static void n_PocketsphinxDidStartListening (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketsphinxDidStartListening ();
		}
#pragma warning restore 0169

		IntPtr id_PocketsphinxDidStartListening;
		/// <summary>
		/// Calls start-listening on the Java object through the per-instance cached ID.
		/// </summary>
		public void PocketsphinxDidStartListening ()
		{
			if (id_PocketsphinxDidStartListening == IntPtr.Zero)
				id_PocketsphinxDidStartListening = JNIEnv.GetMethodID (class_ref, "PocketsphinxDidStartListening", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketsphinxDidStartListening);
		}

		static Delegate cb_PocketsphinxDidStopListening;
#pragma warning disable 0169
		static Delegate GetPocketsphinxDidStopListeningHandler ()
		{
			// Handler for the stop-listening callback.
			if (cb_PocketsphinxDidStopListening == null)
				cb_PocketsphinxDidStopListening = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketsphinxDidStopListening);
			return cb_PocketsphinxDidStopListening;
		}

		static void n_PocketsphinxDidStopListening (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketsphinxDidStopListening ();
		}
#pragma warning restore 0169

		IntPtr id_PocketsphinxDidStopListening;
		/// <summary>
		/// Calls stop-listening on the Java object; nothing is returned, so the void call form fits
		/// the "()V" descriptor.
		/// </summary>
		public void PocketsphinxDidStopListening ()
		{
			if (id_PocketsphinxDidStopListening == IntPtr.Zero)
				id_PocketsphinxDidStopListening = JNIEnv.GetMethodID (class_ref, "PocketsphinxDidStopListening", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketsphinxDidStopListening);
		}

		static Delegate cb_PocketsphinxDidSuspendRecognition;
#pragma warning disable 0169
		static Delegate GetPocketsphinxDidSuspendRecognitionHandler ()
		{
			// Handler for the suspend-recognition callback.
			if (cb_PocketsphinxDidSuspendRecognition == null)
				cb_PocketsphinxDidSuspendRecognition = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketsphinxDidSuspendRecognition);
			return cb_PocketsphinxDidSuspendRecognition;
		}

		static void n_PocketsphinxDidSuspendRecognition (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketsphinxDidSuspendRecognition ();
		}
#pragma warning restore 0169

		IntPtr id_PocketsphinxDidSuspendRecognition;
		/// <summary>
		/// Calls suspend-recognition on the wrapped Java object.
		/// </summary>
		public void PocketsphinxDidSuspendRecognition ()
		{
			if (id_PocketsphinxDidSuspendRecognition == IntPtr.Zero)
				id_PocketsphinxDidSuspendRecognition = JNIEnv.GetMethodID (class_ref, "PocketsphinxDidSuspendRecognition", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketsphinxDidSuspendRecognition);
		}

		static Delegate cb_PocketsphinxFailedNoMicPermissions;
#pragma warning disable 0169
		static Delegate GetPocketsphinxFailedNoMicPermissionsHandler ()
		{
			// Handler for the callback about missing microphone permission; its argument list is
			// unlike MicPermissionCheckCompleted, which carries a bool.
			if (cb_PocketsphinxFailedNoMicPermissions == null)
				cb_PocketsphinxFailedNoMicPermissions = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketsphinxFailedNoMicPermissions);
			return cb_PocketsphinxFailedNoMicPermissions;
		}

		static void n_PocketsphinxFailedNoMicPermissions (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketsphinxFailedNoMicPermissions ();
		}
#pragma warning restore 0169

		IntPtr id_PocketsphinxFailedNoMicPermissions;
		/// <summary>
		/// Takes no arguments, so the permission outcome comes only from which method is called.
		/// </summary>
		public void PocketsphinxFailedNoMicPermissions ()
		{
			if (id_PocketsphinxFailedNoMicPermissions == IntPtr.Zero)
				id_PocketsphinxFailedNoMicPermissions = JNIEnv.GetMethodID (class_ref, "PocketsphinxFailedNoMicPermissions", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketsphinxFailedNoMicPermissions);
		}

		static Delegate cb_PocketsphinxRecognitionLoopDidStart;
#pragma warning disable 0169
		static Delegate GetPocketsphinxRecognitionLoopDidStartHandler ()
		{
			// Handler for the recognition-loop-started callback.
			if (cb_PocketsphinxRecognitionLoopDidStart == null)
				cb_PocketsphinxRecognitionLoopDidStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PocketsphinxRecognitionLoopDidStart);
			return cb_PocketsphinxRecognitionLoopDidStart;
		}

		static void n_PocketsphinxRecognitionLoopDidStart (IntPtr jnienv, IntPtr native__this)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PocketsphinxRecognitionLoopDidStart ();
		}
#pragma warning restore 0169

		IntPtr id_PocketsphinxRecognitionLoopDidStart;
		/// <summary>
		/// Last of the no-argument calls, with the same lookup and call sequence.
		/// </summary>
		public void PocketsphinxRecognitionLoopDidStart ()
		{
			if (id_PocketsphinxRecognitionLoopDidStart == IntPtr.Zero)
				id_PocketsphinxRecognitionLoopDidStart = JNIEnv.GetMethodID (class_ref, "PocketsphinxRecognitionLoopDidStart", "()V");
			JNIEnv.CallVoidMethod (Handle, id_PocketsphinxRecognitionLoopDidStart);
		}

		/// <summary>
		/// The longest field name: it encodes all three java.lang.String parameters, matching the
		/// connector on RecognitionScore.
		/// </summary>
		static Delegate cb_RecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Action with five IntPtrs: the JNI environment, the receiver, and one jstring reference
		/// for each of the three string parameters.
		/// </summary>
		static Delegate GetRecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_RecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_RecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_RecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Each native_pN is a jstring reference owned by the calling Java frame.
		/// </summary>
		static void n_RecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			IVoiceRecognitionDelegate __this = global::Java.Lang.Object.GetObject<IVoiceRecognitionDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies each Java string into a .NET string. DoNotTransfer leaves the Java
			// references for the caller to release, so they are not freed here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// The arguments reach the managed implementation in the same order as the Java
			// parameters: p0, then p1, then p2.
			__this.RecognitionScore (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_RecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Turns each .NET string into a Java string, calls the Java method with them, and then
		/// releases the temporary references.
		/// </summary>
		public void RecognitionScore (string p0, string p1, string p2)
		{
			if (id_RecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_RecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "RecognitionScore", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// NewString makes a local reference for each argument; these are owned by this method
			// until the DeleteLocalRef calls at the end.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The array order must match the Java parameter order in the
			// "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V" descriptor, or the
			// strings arrive in the wrong parameters.
			JValue[] __args = new JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (Handle, id_RecognitionScore_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			// Frees the three local references right after the call. Without this, repeated calls
			// on a thread that never returns to Java would keep adding three entries each time to
			// its local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

	}
}
