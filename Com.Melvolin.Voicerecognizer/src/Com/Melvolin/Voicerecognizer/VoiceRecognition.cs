/*
 * Exposes a Java speech-recognition class to managed code and lets Java call back into managed
 * overrides of it. Every bound member follows one pattern. A public virtual method looks up and
 * caches a JNI method ID, then calls the Java method on Handle. A static n_ method is the entry
 * point Java invokes; it finds the managed peer for the Java object and calls that virtual method.
 * A Get...Handler method lazily builds and caches the delegate named in the member's Register
 * attribute. The cached IDs, delegates and class handle are static and shared by every instance,
 * and a constructor must run first because each call uses the Java object stored in Handle.
 */
using System;
using Android.Runtime;
using Android.OS;
using Android.Content;
using Android.Speech;

namespace Com.Melvolin.Voicerecognizer
{
    /// <summary>
    /// Binds this type to the existing Java class at this path, and DoNotGenerateAcw tells the
    /// build not to emit a Java callable wrapper for it.
    /// </summary>
    [Register("com/melvolin/voicerecognizer/VoiceRecognition", DoNotGenerateAcw = true)]
    public class VoiceRecognition : Java.Lang.Object, IRecognitionListener, IVoiceRecognition
    {
        /// <summary>
        /// JNI signature of the Java constructor that takes a Context and a String and returns
        /// void. Both construction paths in the two-argument constructor use it, and CtorArgs must
        /// supply arguments in this order.
        /// </summary>
        const string ContextKeySignature = "(Landroid/content/Context;Ljava/lang/String;)V";

        /// <summary>
        /// Global reference to the Java class. It stays IntPtr.Zero until class_ref first resolves
        /// it, because FindClass fills it in through its ref argument and returns the cached value
        /// afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Constructor method IDs, looked up once on the direct construction path and reused by
        /// every later instance.
        /// </summary>
        static IntPtr id_ctor;
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_;
        /// <summary>
        /// Each cb_ field holds the delegate Java calls for one member, and each id_ field holds
        /// that member's JNI method ID. All start empty and are set on first use by their handler
        /// or wrapper method, so each lookup is paid once per process.
        /// </summary>
        static Delegate cb_getDelegate;
        static Delegate cb_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_;
        static IntPtr id_getDelegate;
        static IntPtr id_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_;
        static Delegate cb_getError;
        static IntPtr id_getError;
        static Delegate cb_Destroy;
        static IntPtr id_Destroy;
        static Delegate cb_InputLevel_F;
        static IntPtr id_InputLevel_F;
        static Delegate cb_StartListening;
        static IntPtr id_StartListening;
        static Delegate cb_StopListening;
        static IntPtr id_StopListening;
        static Delegate cb_onBeginningOfSpeech;
        static IntPtr id_onBeginningOfSpeech;
        static Delegate cb_onBufferReceived_arrayB;
        static IntPtr id_onBufferReceived_arrayB;
        static Delegate cb_onEndOfSpeech;
        static IntPtr id_onEndOfSpeech;
        static Delegate cb_onError_I;
        static IntPtr id_onError_I;
        static Delegate cb_onEvent_ILandroid_os_Bundle_;
        static IntPtr id_onEvent_ILandroid_os_Bundle_;
        static Delegate cb_onPartialResults_Landroid_os_Bundle_;
        static IntPtr id_onPartialResults_Landroid_os_Bundle_;
        static Delegate cb_onReadyForSpeech_Landroid_os_Bundle_;
        static IntPtr id_onReadyForSpeech_Landroid_os_Bundle_;
        static Delegate cb_onResults_Landroid_os_Bundle_;
        static IntPtr id_onResults_Landroid_os_Bundle_;
        static Delegate cb_onRmsChanged_F;
        static IntPtr id_onRmsChanged_F;

        /// <summary>
        /// Every access goes through FindClass with the cached handle, so only the first access
        /// performs the class lookup.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/melvolin/voicerecognizer/VoiceRecognition", ref java_class_handle); }
        }

        /// <summary>
        /// The Java class whose own implementation the non-virtual calls below target when this
        /// object is a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Each wrapper method compares this with GetType(). Equality means the object is exactly
        /// VoiceRecognition, so an ordinary virtual Java call is used.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(VoiceRecognition); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The transfer argument
        /// says whether this wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected VoiceRecognition(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public VoiceRecognition() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means this managed object is already tied to a Java instance, and
            // creating another here would give it two Java counterparts.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java object is created from the subclass's own type.
            // Java-side calls then reach that subclass's Java peer, and from there its overrides.
            if (GetType() != typeof(VoiceRecognition))
            {
                // The handle is set between the start and finish steps, so this wrapper already
                // owns the new object when FinishCreateInstance runs its Java constructor.
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            // Exact type: the constructor ID on the bound class is looked up once and cached for
            // later instances.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            // TransferLocalRef hands the local reference returned by StartCreateInstance to this
            // wrapper, which then manages it instead of the caller.
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }

        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public VoiceRecognition(Context context, String apkey) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The key is turned into a Java string once, before either construction path. That
            // same reference is passed to both the start and finish steps.
            IntPtr nativeKey = JNIEnv.NewString(apkey);
            try
            {
                if (GetType() != typeof(VoiceRecognition))
                {
                    // CtorArgs is called separately for each step, so each JNI call receives its
                    // own JValue array holding the same context and key reference.
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), ContextKeySignature, CtorArgs(context, nativeKey)), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, ContextKeySignature, CtorArgs(context, nativeKey));
                    return;
                }

                // Direct path. The constructor ID is cached like the parameterless constructor's,
                // but for the Context-and-String signature.
                if (id_ctor_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", ContextKeySignature);
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, CtorArgs(context, nativeKey)), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, CtorArgs(context, nativeKey));
            }
            finally
            {
                // The key's local reference is released only after FinishCreateInstance has run,
                // or after the Java constructor threw. Deleting it earlier would leave the
                // finishing step with a dead reference.
                JNIEnv.DeleteLocalRef(nativeKey);
            }
        }

        /// <summary>
        /// Packs the constructor arguments in the order ContextKeySignature declares: the context
        /// first, then the key's Java string. Swapping them would no longer match the signature.
        /// </summary>
        static JValue[] CtorArgs(Context context, IntPtr nativeKey)
        {
            return new JValue[] { new JValue(context), new JValue(nativeKey) };
        }

        /// <summary>
        /// Named in the Register attribute on the Delegate getter and returned when the runtime
        /// asks for the native callback. The delegate wraps n_GetDelegate through JNINativeWrapper
        /// and is kept in a static field, which keeps it reachable for the garbage collector while
        /// Java may still call it.
        /// </summary>
        static Delegate GetGetDelegateHandler()
        {
            if (cb_getDelegate == null)
                cb_getDelegate = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetDelegate));
            return cb_getDelegate;
        }

        /// <summary>
        /// Java-side entry point for getDelegate. DoNotTransfer leaves ownership of native__this
        /// with Java, and the managed Delegate value is returned to Java as a local JNI handle.
        /// </summary>
        static IntPtr n_GetDelegate(IntPtr jnienv, IntPtr native__this)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.Delegate);
        }

        /// <summary>
        /// Same lazy build-and-cache pattern as GetGetDelegateHandler, here for the setter's
        /// three-argument callback.
        /// </summary>
        static Delegate GetSetDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_Handler()
        {
            if (cb_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_ == null)
                cb_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_SetDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_));
            return cb_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_;
        }

        static void n_SetDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_(IntPtr jnienv, IntPtr native__this, IntPtr native_value)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming Java object is wrapped as the managed interface, again without taking
            // ownership of its reference, before being stored through the virtual setter.
            IVoiceRecognitionDelegate value = Java.Lang.Object.GetObject<IVoiceRecognitionDelegate>(native_value, JniHandleOwnership.DoNotTransfer);
            self.Delegate = value;
        }

        /// <summary>
        /// Reads and writes the Java object's delegate through getDelegate and setDelegate. Nothing
        /// is stored on the managed side, so every read crosses into Java.
        /// </summary>
        public virtual IVoiceRecognitionDelegate Delegate
        {
            [Register("getDelegate", "()Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;", "GetGetDelegateHandler")]
            get
            {
                if (id_getDelegate == IntPtr.Zero)
                    id_getDelegate = JNIEnv.GetMethodID(class_ref, "getDelegate", "()Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;");

                IntPtr result;
                // For a managed subclass, a virtual Java call would dispatch back into the
                // subclass's override, which may itself call base and loop. The non-virtual call
                // runs the bound class's own getDelegate instead. That branch looks up its method
                // ID on every call rather than caching it, and every later wrapper method uses the
                // same two-branch rule.
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_getDelegate);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getDelegate", "()Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;"));
                // TransferLocalRef gives the returned local reference to GetObject, which resolves
                // it to a managed peer or wraps it.
                return Java.Lang.Object.GetObject<IVoiceRecognitionDelegate>(result, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setDelegate", "(Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;)V", "GetSetDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_Handler")]
            set
            {
                if (id_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_ == IntPtr.Zero)
                    id_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_ = JNIEnv.GetMethodID(class_ref, "setDelegate", "(Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;)V");

                // The value is passed as the single object argument, and one array serves both
                // branches.
                JValue[] args = new JValue[] { new JValue(value) };
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setDelegate_Lcom_melvolin_voicerecognizer_IVoiceRecognitionDelegate_, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDelegate", "(Lcom/melvolin/voicerecognizer/IVoiceRecognitionDelegate;)V"), args);
            }
        }

        static Delegate GetGetErrorHandler()
        {
            if (cb_getError == null)
                cb_getError = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetError));
            return cb_getError;
        }

        static IntPtr n_GetError(IntPtr jnienv, IntPtr native__this)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed Error string is converted to a new Java string, and that local reference
            // is what Java receives as the return value.
            return JNIEnv.NewString(self.Error);
        }

        public virtual string Error
        {
            [Register("getError", "()Ljava/lang/String;", "GetGetErrorHandler")]
            get
            {
                if (id_getError == IntPtr.Zero)
                    id_getError = JNIEnv.GetMethodID(class_ref, "getError", "()Ljava/lang/String;");

                IntPtr result;
                if (GetType() == ThresholdType)
                    result = JNIEnv.CallObjectMethod(Handle, id_getError);
                else
                    result = JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getError", "()Ljava/lang/String;"));
                // GetString converts the Java string to a managed one, and TransferLocalRef lets
                // it release the returned local reference.
                return JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetDestroyHandler()
        {
            if (cb_Destroy == null)
                cb_Destroy = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Destroy));
            return cb_Destroy;
        }

        static void n_Destroy(IntPtr jnienv, IntPtr native__this)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards to the virtual Destroy, so a managed override runs when Java calls Destroy
            // on the object.
            self.Destroy();
        }

        [Register("Destroy", "()V", "GetDestroyHandler")]
        public virtual void Destroy()
        {
            if (id_Destroy == IntPtr.Zero)
                id_Destroy = JNIEnv.GetMethodID(class_ref, "Destroy", "()V");
            // No arguments and no result. Only the dispatch branch differs between the exact type
            // and subclasses.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_Destroy);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "Destroy", "()V"));
        }

        static Delegate GetInputLevel_FHandler()
        {
            if (cb_InputLevel_F == null)
                cb_InputLevel_F = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, float, float>(n_InputLevel_F));
            return cb_InputLevel_F;
        }

        /// <summary>
        /// The float passes unchanged from Java into InputLevel, and its return value goes straight
        /// back to Java.
        /// </summary>
        static float n_InputLevel_F(IntPtr jnienv, IntPtr native__this, float level)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.InputLevel(level);
        }

        [Register("InputLevel", "(F)F", "GetInputLevel_FHandler")]
        public virtual float InputLevel(float level)
        {
            if (id_InputLevel_F == IntPtr.Zero)
                id_InputLevel_F = JNIEnv.GetMethodID(class_ref, "InputLevel", "(F)F");

            // The level is wrapped as a single float JValue to match the "(F)F" signature. The
            // Java method's float result is returned without change in either branch.
            JValue[] args = new JValue[] { new JValue(level) };
            if (GetType() == ThresholdType)
                return JNIEnv.CallFloatMethod(Handle, id_InputLevel_F, args);
            return JNIEnv.CallNonvirtualFloatMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "InputLevel", "(F)F"), args);
        }

        static Delegate GetStartListeningHandler()
        {
            if (cb_StartListening == null)
                cb_StartListening = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_StartListening));
            return cb_StartListening;
        }

        static void n_StartListening(IntPtr jnienv, IntPtr native__this)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards to the virtual method, so a managed override of StartListening is reached
            // from Java.
            self.StartListening();
        }

        [Register("StartListening", "()V", "GetStartListeningHandler")]
        public virtual void StartListening()
        {
            if (id_StartListening == IntPtr.Zero)
                id_StartListening = JNIEnv.GetMethodID(class_ref, "StartListening", "()V");
            // StartListening takes no arguments and returns nothing; the wrapper only chooses
            // between virtual and non-virtual dispatch.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_StartListening);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "StartListening", "()V"));
        }

        static Delegate GetStopListeningHandler()
        {
            if (cb_StopListening == null)
                cb_StopListening = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_StopListening));
            return cb_StopListening;
        }

        static void n_StopListening(IntPtr jnienv, IntPtr native__this)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.StopListening();
        }

        [Register("StopListening", "()V", "GetStopListeningHandler")]
        public virtual void StopListening()
        {
            if (id_StopListening == IntPtr.Zero)
                id_StopListening = JNIEnv.GetMethodID(class_ref, "StopListening", "()V");
            // Mirrors StartListening exactly, differing only in the Java method name it calls.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_StopListening);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "StopListening", "()V"));
        }

        static Delegate GetOnBeginningOfSpeechHandler()
        {
            if (cb_onBeginningOfSpeech == null)
                cb_onBeginningOfSpeech = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnBeginningOfSpeech));
            return cb_onBeginningOfSpeech;
        }

        static void n_OnBeginningOfSpeech(IntPtr jnienv, IntPtr native__this)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reaches a managed override of the listener callback when Java reports the beginning
            // of speech.
            self.OnBeginningOfSpeech();
        }

        [Register("onBeginningOfSpeech", "()V", "GetOnBeginningOfSpeechHandler")]
        public virtual void OnBeginningOfSpeech()
        {
            if (id_onBeginningOfSpeech == IntPtr.Zero)
                id_onBeginningOfSpeech = JNIEnv.GetMethodID(class_ref, "onBeginningOfSpeech", "()V");
            // The on... methods implement the speech listener interface. Each wrapper only passes
            // its arguments to the Java method of the same name under the dispatch rule above.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onBeginningOfSpeech);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onBeginningOfSpeech", "()V"));
        }

        static Delegate GetOnBufferReceived_arrayBHandler()
        {
            if (cb_onBufferReceived_arrayB == null)
                cb_onBufferReceived_arrayB = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnBufferReceived_arrayB));
            return cb_onBufferReceived_arrayB;
        }

        static void n_OnBufferReceived_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_buffer)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java byte array is copied into a new managed array before the managed method
            // runs, so the override works on a managed copy.
            byte[] buffer = JNIEnv.GetArray<byte>(native_buffer);
            self.OnBufferReceived(buffer);
            // Any changes the managed method made are copied back into the Java array so the Java
            // caller sees them. The null check skips the copy when no managed array was produced.
            if (buffer != null)
                JNIEnv.CopyArray(buffer, native_buffer);
        }

        [Register("onBufferReceived", "([B)V", "GetOnBufferReceived_arrayBHandler")]
        public virtual void OnBufferReceived(byte[] buffer)
        {
            if (id_onBufferReceived_arrayB == IntPtr.Zero)
                id_onBufferReceived_arrayB = JNIEnv.GetMethodID(class_ref, "onBufferReceived", "([B)V");

            // NewArray makes a Java copy of the managed buffer, and that copy is the array the
            // Java method receives.
            IntPtr nativeBuffer = JNIEnv.NewArray(buffer);
            try
            {
                JValue[] args = new JValue[] { new JValue(nativeBuffer) };
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_onBufferReceived_arrayB, args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onBufferReceived", "([B)V"), args);
            }
            finally
            {
                if (buffer != null)
                {
                    // Whatever the Java method wrote into the array is copied back into the
                    // caller's managed buffer before the local reference is dropped, even when
                    // the call throws.
                    JNIEnv.CopyArray(nativeBuffer, buffer);
                    JNIEnv.DeleteLocalRef(nativeBuffer);
                }
            }
        }

        static Delegate GetOnEndOfSpeechHandler()
        {
            if (cb_onEndOfSpeech == null)
                cb_onEndOfSpeech = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_OnEndOfSpeech));
            return cb_onEndOfSpeech;
        }

        static void n_OnEndOfSpeech(IntPtr jnienv, IntPtr native__this)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.OnEndOfSpeech();
        }

        [Register("onEndOfSpeech", "()V", "GetOnEndOfSpeechHandler")]
        public virtual void OnEndOfSpeech()
        {
            if (id_onEndOfSpeech == IntPtr.Zero)
                id_onEndOfSpeech = JNIEnv.GetMethodID(class_ref, "onEndOfSpeech", "()V");
            // No arguments; this follows the same pattern as onBeginningOfSpeech.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onEndOfSpeech);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onEndOfSpeech", "()V"));
        }

        static Delegate GetOnError_IHandler()
        {
            if (cb_onError_I == null)
                cb_onError_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_OnError_I));
            return cb_onError_I;
        }

        static void n_OnError_I(IntPtr jnienv, IntPtr native__this, int native_error)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The raw int is cast straight to the enum. A C# cast does no range check, so a code
            // with no named member still arrives carrying its numeric value.
            SpeechRecognizerError error = (SpeechRecognizerError)native_error;
            self.OnError(error);
        }

        [Register("onError", "(I)V", "GetOnError_IHandler")]
        public virtual void OnError([GeneratedEnum] SpeechRecognizerError error)
        {
            if (id_onError_I == IntPtr.Zero)
                id_onError_I = JNIEnv.GetMethodID(class_ref, "onError", "(I)V");

            // Converted back to the int that "(I)V" expects, so an error code round-trips between
            // the two sides unchanged.
            JValue[] args = new JValue[] { new JValue((int)error) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onError_I, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onError", "(I)V"), args);
        }

        static Delegate GetOnEvent_ILandroid_os_Bundle_Handler()
        {
            if (cb_onEvent_ILandroid_os_Bundle_ == null)
                cb_onEvent_ILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, IntPtr>(n_OnEvent_ILandroid_os_Bundle_));
            return cb_onEvent_ILandroid_os_Bundle_;
        }

        static void n_OnEvent_ILandroid_os_Bundle_(IntPtr jnienv, IntPtr native__this, int eventType, IntPtr native_params)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Bundle is wrapped without taking ownership of its reference. The event type int
            // passes through untouched.
            Bundle parameters = Java.Lang.Object.GetObject<Bundle>(native_params, JniHandleOwnership.DoNotTransfer);
            self.OnEvent(eventType, parameters);
        }

        [Register("onEvent", "(ILandroid/os/Bundle;)V", "GetOnEvent_ILandroid_os_Bundle_Handler")]
        public virtual void OnEvent(int eventType, Bundle parameters)
        {
            if (id_onEvent_ILandroid_os_Bundle_ == IntPtr.Zero)
                id_onEvent_ILandroid_os_Bundle_ = JNIEnv.GetMethodID(class_ref, "onEvent", "(ILandroid/os/Bundle;)V");

            // Argument order must match "(ILandroid/os/Bundle;)V": the int first, then the Bundle.
            JValue[] args = new JValue[] { new JValue(eventType), new JValue(parameters) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onEvent_ILandroid_os_Bundle_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onEvent", "(ILandroid/os/Bundle;)V"), args);
        }

        static Delegate GetOnPartialResults_Landroid_os_Bundle_Handler()
        {
            if (cb_onPartialResults_Landroid_os_Bundle_ == null)
                cb_onPartialResults_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnPartialResults_Landroid_os_Bundle_));
            return cb_onPartialResults_Landroid_os_Bundle_;
        }

        static void n_OnPartialResults_Landroid_os_Bundle_(IntPtr jnienv, IntPtr native__this, IntPtr native_results)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The partial results Bundle is wrapped without taking ownership, as in the other
            // Bundle callbacks.
            Bundle partialResults = Java.Lang.Object.GetObject<Bundle>(native_results, JniHandleOwnership.DoNotTransfer);
            self.OnPartialResults(partialResults);
        }

        [Register("onPartialResults", "(Landroid/os/Bundle;)V", "GetOnPartialResults_Landroid_os_Bundle_Handler")]
        public virtual void OnPartialResults(Bundle partialResults)
        {
            if (id_onPartialResults_Landroid_os_Bundle_ == IntPtr.Zero)
                id_onPartialResults_Landroid_os_Bundle_ = JNIEnv.GetMethodID(class_ref, "onPartialResults", "(Landroid/os/Bundle;)V");

            // The Bundle is passed as the single object argument.
            JValue[] args = new JValue[] { new JValue(partialResults) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onPartialResults_Landroid_os_Bundle_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onPartialResults", "(Landroid/os/Bundle;)V"), args);
        }

        static Delegate GetOnReadyForSpeech_Landroid_os_Bundle_Handler()
        {
            if (cb_onReadyForSpeech_Landroid_os_Bundle_ == null)
                cb_onReadyForSpeech_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnReadyForSpeech_Landroid_os_Bundle_));
            return cb_onReadyForSpeech_Landroid_os_Bundle_;
        }

        static void n_OnReadyForSpeech_Landroid_os_Bundle_(IntPtr jnienv, IntPtr native__this, IntPtr native_params)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The parameters Bundle is wrapped without taking ownership before the virtual method
            // receives it.
            Bundle parameters = Java.Lang.Object.GetObject<Bundle>(native_params, JniHandleOwnership.DoNotTransfer);
            self.OnReadyForSpeech(parameters);
        }

        [Register("onReadyForSpeech", "(Landroid/os/Bundle;)V", "GetOnReadyForSpeech_Landroid_os_Bundle_Handler")]
        public virtual void OnReadyForSpeech(Bundle parameters)
        {
            if (id_onReadyForSpeech_Landroid_os_Bundle_ == IntPtr.Zero)
                id_onReadyForSpeech_Landroid_os_Bundle_ = JNIEnv.GetMethodID(class_ref, "onReadyForSpeech", "(Landroid/os/Bundle;)V");

            JValue[] args = new JValue[] { new JValue(parameters) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onReadyForSpeech_Landroid_os_Bundle_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onReadyForSpeech", "(Landroid/os/Bundle;)V"), args);
        }

        static Delegate GetOnResults_Landroid_os_Bundle_Handler()
        {
            if (cb_onResults_Landroid_os_Bundle_ == null)
                cb_onResults_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnResults_Landroid_os_Bundle_));
            return cb_onResults_Landroid_os_Bundle_;
        }

        static void n_OnResults_Landroid_os_Bundle_(IntPtr jnienv, IntPtr native__this, IntPtr native_results)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The final results Bundle is wrapped the same way as the partial results before
            // reaching OnResults.
            Bundle results = Java.Lang.Object.GetObject<Bundle>(native_results, JniHandleOwnership.DoNotTransfer);
            self.OnResults(results);
        }

        [Register("onResults", "(Landroid/os/Bundle;)V", "GetOnResults_Landroid_os_Bundle_Handler")]
        public virtual void OnResults(Bundle results)
        {
            if (id_onResults_Landroid_os_Bundle_ == IntPtr.Zero)
                id_onResults_Landroid_os_Bundle_ = JNIEnv.GetMethodID(class_ref, "onResults", "(Landroid/os/Bundle;)V");

            // A single Bundle argument matching "(Landroid/os/Bundle;)V", dispatched under the
            // usual rule.
            JValue[] args = new JValue[] { new JValue(results) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onResults_Landroid_os_Bundle_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onResults", "(Landroid/os/Bundle;)V"), args);
        }

        static Delegate GetOnRmsChanged_FHandler()
        {
            if (cb_onRmsChanged_F == null)
                cb_onRmsChanged_F = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float>(n_OnRmsChanged_F));
            return cb_onRmsChanged_F;
        }

        static void n_OnRmsChanged_F(IntPtr jnienv, IntPtr native__this, float rmsdB)
        {
            VoiceRecognition self = Java.Lang.Object.GetObject<VoiceRecognition>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The rmsdB float passes from Java to the managed method unchanged.
            self.OnRmsChanged(rmsdB);
        }

        [Register("onRmsChanged", "(F)V", "GetOnRmsChanged_FHandler")]
        public virtual void OnRmsChanged(float rmsdB)
        {
            if (id_onRmsChanged_F == IntPtr.Zero)
                id_onRmsChanged_F = JNIEnv.GetMethodID(class_ref, "onRmsChanged", "(F)V");

            // The level is wrapped as one float JValue for "(F)V". Unlike InputLevel, nothing is
            // returned.
            JValue[] args = new JValue[] { new JValue(rmsdB) };
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onRmsChanged_F, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onRmsChanged", "(F)V"), args);
        }
    }
}
