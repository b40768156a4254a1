// Stands in for Java.Lang.Ref.WeakReference (Mono.Android): java.lang.ref.WeakReference, a field type of a binding.
using System;
using Android.Runtime;

namespace Java.Lang.Ref
{
    [Register("java/lang/ref/WeakReference", DoNotGenerateAcw = true)]
    public class WeakReference : Object
    {
        protected WeakReference(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
