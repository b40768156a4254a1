/*
 * Java-visible listener object whose UploadLogCallback raises the managed Handler. The int and
 * string are packed into UploadLogEventArgs, with the sender given at construction.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.XS.Impl
{
    [Android.Runtime.Register("mono/com/xs/impl/UploadLogListenerImplementor")]
    internal sealed class IUploadLogListenerImplementor : Java.Lang.Object, IUploadLogListener
    {
        object sender;

        public EventHandler<UploadLogEventArgs> Handler;

        public IUploadLogListenerImplementor(object sender) : base(
            Android.Runtime.JNIEnv.StartCreateInstance("mono/com/xs/impl/UploadLogListenerImplementor", "()V"),
            Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            Android.Runtime.JNIEnv.FinishCreateInstance(((Java.Lang.Object)this).Handle, "()V", new Android.Runtime.JValue[0]);
            this.sender = sender;
        }

        public void UploadLogCallback(int p0, string p1)
        {
            // Copying to a local first means a handler removed between the null check and the call
            // cannot cause a null invocation.
            var __h = Handler;
            if (__h != null)
            {
                __h(this.sender, new UploadLogEventArgs(p0, p1));
            }
        }

        /// <summary>
        /// Returns true once every handler has been removed from Handler.
        /// </summary>
        internal static bool __IsEmpty(IUploadLogListenerImplementor value)
        {
            return value.Handler == null;
        }
    }

}
