/*
 * Connects two Java engine classes to managed peers so C# can hold a SingEngine and pass the
 * string callback nortatiaCallBack in both directions. Calls from C# to Java copy the string into
 * a JNI local reference and pass it in a one-slot stackalloc argument array. That reference is
 * deleted in a finally block, even when Java throws. Calls from Java reach a static n_ method
 * through a delegate that is built once and cached. That method finds the managed SingEngine for
 * the Java this pointer and forwards the string. SingEngine has only a protected handle
 * constructor, so instances come from NewInstance or from wrapping an existing handle.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Object = Java.Lang.Object; 

namespace Com.XS
{
    /// <summary>
    /// Stands in for a Java BaseSingEngine whose class has no managed peer. nortatiaCallBack is
    /// called here as an abstract method, so the Java object's own implementation runs.
    /// </summary>
    [global::Android.Runtime.Register("com/xs/BaseSingEngine", DoNotGenerateAcw = true)]
    internal class BaseSingEngineInvoker : global::Com.XS.BaseSingEngine {

        public BaseSingEngineInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        /// <summary>
        /// Holds the method-ID lookups and is shared by every invoker instance; its class name must
        /// match the Register attribute so the right Java type is searched.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/xs/BaseSingEngine", typeof (BaseSingEngineInvoker));

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        [global::Android.Runtime.Register ("nortatiaCallBack", "(Ljava/lang/String;)V", "GetNortatiaCallBack_Ljava_lang_String_Handler")]
        protected override unsafe void NortatiaCallBack (string? p0)
        {
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // Abstract dispatch calls the method on the Java object's runtime class, so the
                // Java subclass that implements nortatiaCallBack is the one that runs.
                _members.InstanceMethods.InvokeAbstractVoidMethod ("nortatiaCallBack.(Ljava/lang/String;)V", this, __args);
            } finally {
                // Runs in finally so the local reference from NewString is freed even if the Java
                // call throws.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }
    }

    [global::Android.Runtime.Register ("com/xs/SingEngine", DoNotGenerateAcw=true)]
    public class SingEngine : global::Com.XS.BaseSingEngine
    {
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/xs/SingEngine", typeof (SingEngine));

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected SingEngine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Built on the first handler lookup and reused afterwards, so later lookups don't allocate
        /// a new delegate.
        /// </summary>
        static Delegate? cb_nortatiaCallBack_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method by name, so it must match the third string of the Register
        /// attributes on NortatiaCallBack.
        /// </summary>
        static Delegate GetNortatiaCallBack_Ljava_lang_String_Handler ()
        {
            if (cb_nortatiaCallBack_Ljava_lang_String_ == null)
                cb_nortatiaCallBack_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_NortatiaCallBack_Ljava_lang_String_);
            return cb_nortatiaCallBack_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls this when nortatiaCallBack is overridden in managed code. DoNotTransfer is
        /// used because both references belong to the JNI call frame.
        /// </summary>
        static void n_NortatiaCallBack_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.XS.SingEngine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? result = JNIEnv.GetString (native_result, JniHandleOwnership.DoNotTransfer);
            // Calls the managed virtual, so a C# subclass override receives the string.
            __this.NortatiaCallBack (result);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("newInstance", "(Landroid/content/Context;)Lcom/xs/SingEngine;", "")]
        public static unsafe global::Com.XS.SingEngine NewInstance (global::Android.Content.Context? context)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context is passed to Java as a null reference rather than rejected here.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Landroid/content/Context;)Lcom/xs/SingEngine;", __args);
                // TransferLocalRef makes the new managed peer own the returned local reference;
                // the ! only quiets the nullability check and tests nothing at run time.
                return global::Java.Lang.Object.GetObject<global::Com.XS.SingEngine> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Keeps the context wrapper reachable until Java has returned, so its handle isn't
                // released mid-call.
                GC.KeepAlive (context);
            }
        }

        [global::Android.Runtime.Register ("nortatiaCallBack", "(Ljava/lang/String;)V", "GetNortatiaCallBack_Ljava_lang_String_Handler")]
        protected override unsafe void NortatiaCallBack (string? result)
        {
            IntPtr native_result = JNIEnv.NewString (result);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_result);
                // When this object's type is a managed subclass, the Java SingEngine
                // implementation is called nonvirtually, so a subclass that calls base doesn't
                // loop back into its own override.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("nortatiaCallBack.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_result);
            }
        }

    }
}
