// Stands in for Java.Lang.InterruptedException (Mono.Android).
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/InterruptedException", DoNotGenerateAcw = true)]
    public class InterruptedException : Exception
    {
        public InterruptedException() { }

        public InterruptedException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
