/*
 * Lets managed code call a Java object that implements com/xs/impl/WarrantIdNeedUpdateCallback
 * through IWarrantIdNeedUpdateCallback. The constructor first checks the handle against the
 * interface, then keeps a global reference to the object's concrete class. OnWarrantIdNeedUpdate
 * looks up the method ID on that class on first use and calls it through JNI. Dispose releases the
 * global class reference. n_OnWarrantIdNeedUpdate handles the other direction, turning a Java call
 * into a call on the managed object.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.XS.Impl
{
    [global::Android.Runtime.Register("com/xs/impl/WarrantIdNeedUpdateCallback", DoNotGenerateAcw = true)]
    internal class IWarrantIdNeedUpdateCallbackInvoker : global::Java.Lang.Object, IWarrantIdNeedUpdateCallback
    {
        // Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='WarrantIdNeedUpdateCallback']"
        static readonly JniPeerMembers _members = new XAPeerMembers("com/xs/impl/WarrantIdNeedUpdateCallback", typeof(IWarrantIdNeedUpdateCallbackInvoker));

        /// <summary>
        /// Class handle of the Java interface; it is used only to validate incoming handles.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Returns the concrete class of this instance rather than the interface class.
            get { return class_ref; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference owned by this instance: created in the constructor and released in
        /// Dispose.
        /// </summary>
        IntPtr class_ref;

        public static IWarrantIdNeedUpdateCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            // Returns the managed wrapper that the runtime maps to this handle, creating it if
            // needed.
            return global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IWarrantIdNeedUpdateCallback>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Runs before the base constructor, so a handle of the wrong type throws
            // InvalidCastException before any wrapper takes it.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type 'com.xs.impl.WarrantIdNeedUpdateCallback'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Set to zero after deletion so a repeated Dispose does not delete the same global
            // reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IWarrantIdNeedUpdateCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // Local references are only valid in the current JNI frame, so the class is promoted
            // to a global reference and the local one is freed.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate cb_onWarrantIdNeedUpdate;
        private static Delegate GetOnWarrantIdNeedUpdateHandler()
        {
            if (cb_onWarrantIdNeedUpdate == null)
                cb_onWarrantIdNeedUpdate = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnWarrantIdNeedUpdate);
            return cb_onWarrantIdNeedUpdate;
        }

        static void n_OnWarrantIdNeedUpdate(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer leaves ownership of native__this with Java.
            global::Java.Lang.Object.GetObject<Com.XS.Impl.IWarrantIdNeedUpdateCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnWarrantIdNeedUpdate();
        }

        IntPtr id_onWarrantIdNeedUpdate;
        public unsafe void OnWarrantIdNeedUpdate()
        {
            // The method ID is looked up on the concrete class the first time and cached per
            // instance for later calls.
            if (id_onWarrantIdNeedUpdate == IntPtr.Zero)
                id_onWarrantIdNeedUpdate = JNIEnv.GetMethodID(class_ref, "onWarrantIdNeedUpdate", "()V");
            JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_onWarrantIdNeedUpdate);
        }
    }
}
