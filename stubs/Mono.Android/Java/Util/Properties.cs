// Stands in for Java.Util.Properties (Mono.Android): java.util.Properties, a parameter type of a binding.
using System;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/Properties", DoNotGenerateAcw = true)]
    public class Properties : Java.Lang.Object
    {
        protected Properties(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
