// Stands in for Android.Views.Surface (Mono.Android): a drawing surface the player and encoder bindings pass to Java.
using System;
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/Surface", DoNotGenerateAcw = true)]
    public class Surface : Java.Lang.Object
    {
        protected Surface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
