// Stands in for Java.Util.Concurrent.Atomic.AtomicBoolean (Mono.Android): a field type of a binding.
using System;
using Android.Runtime;

namespace Java.Util.Concurrent.Atomic
{
    [Register("java/util/concurrent/atomic/AtomicBoolean", DoNotGenerateAcw = true)]
    public class AtomicBoolean : Java.Lang.Object
    {
        protected AtomicBoolean(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
