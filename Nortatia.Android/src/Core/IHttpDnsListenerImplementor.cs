/*
 * Bridges Java listener callbacks to .NET events. When the Java side calls HttpDNSDataFail or
 * HttpDNSDataSuccess, each raises its matching handler field, passing the sender object fixed at
 * construction.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Core
{
    // The HttpDnsListener behind the HttpDNSDataFail and HttpDNSDataSuccess events of HttpDNS and HttpDNS2.
    [Android.Runtime.Register("mono/com/core/HttpDnsListenerImplementor")]
    internal sealed class IHttpDnsListenerImplementor : Java.Lang.Object, IHttpDnsListener
    {
        object sender;

        public EventHandler HttpDNSDataFailHandler;

        public EventHandler<HttpDNSDataSuccessEventArgs> HttpDNSDataSuccessHandler;

        public IHttpDnsListenerImplementor(object sender) : base(
            Android.Runtime.JNIEnv.StartCreateInstance("mono/com/core/HttpDnsListenerImplementor", "()V"),
            Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            // The base call creates the Java object and takes over its handle.
            // FinishCreateInstance then runs the Java no-argument constructor.
            Android.Runtime.JNIEnv.FinishCreateInstance(((Java.Lang.Object)this).Handle, "()V", new Android.Runtime.JValue[0]);
            this.sender = sender;
        }

        public void HttpDNSDataFail()
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot lead to calling null.
            var __h = HttpDNSDataFailHandler;
            if (__h != null)
                __h(this.sender, EventArgs.Empty);
        }

        public void HttpDNSDataSuccess(string p0)
        {
            var __h = HttpDNSDataSuccessHandler;
            if (__h != null)
                __h(this.sender, new HttpDNSDataSuccessEventArgs(p0));
        }

        /// <summary>
        /// True only when both handler fields are null. With just the success handler set, it
        /// returns false.
        /// </summary>
        internal static bool __IsEmpty(IHttpDnsListenerImplementor value)
        {
            return value.HttpDNSDataFailHandler == null && value.HttpDNSDataSuccessHandler == null;
        }
    }
}
