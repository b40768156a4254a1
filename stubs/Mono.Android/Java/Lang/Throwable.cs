// Stands in for Java.Lang.Throwable (Mono.Android): a Java exception seen from managed code; it has a handle like
// every Java object.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        IntPtr handle;

        public Throwable()
        {
            handle = JniHandles.NewObject(JniHandles.JniName(GetType()));
            JniHandles.SetPeer(handle, this);
        }

        public Throwable(string message)
            : base(message)
        {
            handle = JniHandles.NewObject(JniHandles.JniName(GetType()));
            JniHandles.SetPeer(handle, this);
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = handle;
            if (handle != IntPtr.Zero)
                JniHandles.SetPeer(handle, this);
        }

        public IntPtr Handle => handle;

        /// <summary>
        /// Writes the managed exception text to standard error, not a Java stack trace.
        /// </summary>
        public void PrintStackTrace() => Console.Error.WriteLine(this);

        public void Dispose()
        {
            if (handle != IntPtr.Zero)
                JniHandles.Release(handle, this);
            handle = IntPtr.Zero;
        }
    }
}
