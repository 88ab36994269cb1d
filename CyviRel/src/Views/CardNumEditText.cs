using System;
using Android.Runtime;
using Android.Widget;

namespace CyviRel.Views
{
    /// <summary>
    /// Binds to the existing Java class com/cyvirel/views/CardNumEditText; only the wrapping constructor is
    /// bound, since managed code only receives instances from FieldHolder and CardNumHolder.
    /// </summary>
    [Register("com/cyvirel/views/CardNumEditText", DoNotGenerateAcw = true)]
    public class CardNumEditText : EditText
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/cyvirel/views/CardNumEditText", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(CardNumEditText); }
        }

        protected CardNumEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
