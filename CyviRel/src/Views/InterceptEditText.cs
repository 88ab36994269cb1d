/*
 * Exposes an Android EditText subclass, registered under a fixed Java class name, to C# code. The
 * Java class handle is looked up on first use and cached, and the threshold members point the
 * binding base at that class instead of a generated wrapper.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace CyviRel.Views
{
    [Register("com/cyvirel/views/InterceptEditText", DoNotGenerateAcw = true)]
    public class InterceptEditText : EditText
    {
        /// <summary>
        /// Starts empty; FindClass fills it on first access and reuses it afterwards.
        /// </summary>
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/cyvirel/views/InterceptEditText", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(InterceptEditText); }
        }

        /// <summary>
        /// The runtime uses this to wrap an existing Java instance; transfer decides who owns the
        /// JNI reference.
        /// </summary>
        protected InterceptEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public InterceptEditText(Context context) : base(context)
        {

        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public InterceptEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }
    }
}
