using System;
using Android.Runtime;

namespace CyviRel
{
    /// <summary>
    /// Java calls arrive through ICardValidListenerInvoker, which must exist under that exact name.
    /// </summary>
    [Register("com/cyvirel/CardValidListener", "", "CyviRel.ICardValidListenerInvoker")]
    public interface ICardValidListener : IJavaObject, IDisposable
    {
        /// <summary>
        /// Invoked from Java with no arguments.
        /// </summary>
        [Register("cardIsValid", "()V", "GetCardIsValidHandler:CyviRel.ICardValidListenerInvoker, cyvirelAndroid")]
        void CardIsValid();
    }
}
