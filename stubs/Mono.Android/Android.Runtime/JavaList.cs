// Stands in for Android.Runtime.JavaList<T> (Mono.Android): a java.util.List seen as a list. No Java makes one, so a
// handle holds no list unless the code made it.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return JniHandles.GetValue(handle) as IList<T>;
        }
    }
}
