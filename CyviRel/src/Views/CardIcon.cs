using System;
using Android.Runtime;
using Android.Widget;

namespace CyviRel.Views
{
    /// <summary>
    /// Binds to the existing Java class com/cyvirel/views/CardIcon; only the wrapping constructor is
    /// bound, since managed code only receives instances from FieldHolder and CardNumHolder.
    /// </summary>
    [Register("com/cyvirel/views/CardIcon", DoNotGenerateAcw = true)]
    public class CardIcon : FrameLayout
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/cyvirel/views/CardIcon", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(CardIcon); }
        }

        protected CardIcon(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
