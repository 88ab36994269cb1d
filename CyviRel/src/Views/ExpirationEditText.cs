using System;
using Android.Runtime;
using Android.Widget;

namespace CyviRel.Views
{
    /// <summary>
    /// Binds to the existing Java class com/cyvirel/views/ExpirationEditText; only the wrapping constructor is
    /// bound, since managed code only receives instances from FieldHolder and CardNumHolder.
    /// </summary>
    [Register("com/cyvirel/views/ExpirationEditText", DoNotGenerateAcw = true)]
    public class ExpirationEditText : EditText
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/cyvirel/views/ExpirationEditText", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(ExpirationEditText); }
        }

        protected ExpirationEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
