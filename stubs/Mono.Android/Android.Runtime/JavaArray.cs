// Stands in for Android.Runtime.JavaArray<T> (Mono.Android): a Java array seen as a list; its elements round-trip
// through the stand-in's object table.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
    public static class JavaArray<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return JniHandles.GetValue(handle) is T[] java ? (T[])java.Clone() : null;
        }

        public static IntPtr ToLocalJniHandle(IList<T> value)
        {
            if (value == null)
                return IntPtr.Zero;
            var copy = new T[value.Count];
            value.CopyTo(copy, 0);
            return JniHandles.NewValue("[" + typeof(T).Name, copy);
        }
    }
}
