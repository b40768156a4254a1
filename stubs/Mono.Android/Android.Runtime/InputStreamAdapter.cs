// Stands in for Android.Runtime.InputStreamAdapter (Mono.Android): hands a managed stream to Java as an InputStream.
using System;
using System.IO;
using Java.Interop;

namespace Android.Runtime
{
    public static class InputStreamAdapter
    {
        public static IntPtr ToLocalJniHandle(Stream value)
        {
            return value == null ? IntPtr.Zero : JniHandles.NewValue("java/io/InputStream", value);
        }
    }
}
