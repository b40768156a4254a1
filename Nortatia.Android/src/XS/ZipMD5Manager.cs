/*
 * Binds the Java class com/xs/ZipMD5Manager and its two nested callback interfaces. With it, C#
 * can construct the manager, set an unzip-error listener and call either unzipResourceFile
 * overload, and Java can call managed overrides and managed callback implementations. Each call
 * into Java packs its arguments into a stackalloc JNI array. Strings become local references that
 * are deleted in finally, and object arguments are kept alive with GC.KeepAlive until Java
 * returns. Calls from Java go through static n_ methods whose delegates are cached; these resolve
 * each handle to its managed peer without taking ownership and then call the managed virtual. The
 * invoker classes wrap Java callback objects: they check the type on construction, keep a global
 * reference to the object's class for method lookups, and release it in Dispose.
 */
using System;
using System.Text;
using Android.Runtime;
using Com.Constraint;
using Java.Interop;
using Java.IO;
using Object = Java.Lang.Object;

namespace Com.XS
{
    [global::Android.Runtime.Register ("com/xs/ZipMD5Manager", DoNotGenerateAcw=true)]
    public class ZipMD5Manager : global::Java.Lang.Object
    {
        /// <summary>
        /// Method-ID lookup table shared by every ZipMD5Manager instance and keyed to the Java
        /// class name in the Register attribute.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/xs/ZipMD5Manager", typeof (ZipMD5Manager));

        /// <summary>
        /// Exposes the JNI class handle so other code in this assembly can refer to the Java class
        /// without its own lookup.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType let the member calls below tell this exact type apart
        /// from a managed subclass when choosing virtual or nonvirtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer states whether this peer takes over
        /// the reference or only borrows it.
        /// </summary>
        protected ZipMD5Manager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// A C# const is copied into each caller at compile time, so changing it here affects only
        /// managed callers; the Register name ties it to the Java field of the same name.
        /// </summary>
        [global::Android.Runtime.Register ("SD_AVAILABLE_SIZE")]
        public const long SdAvailableSize = 100L;

        [global::Android.Runtime.Register ("SP_NORTATIA_SDK")]
        public const string SpNortatiaSdk = "nortatia_sdk";

        /// <summary>
        /// Built on the first handler lookup and then reused for every later one.
        /// </summary>
        static Delegate? cb_setOnUzipErrorListener_Lcom_xs_ZipMD5Manager_OnUnzipError_;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method by name, so it must match the third string of the Register
        /// attribute on SetOnUzipErrorListener.
        /// </summary>
        static Delegate GetSetOnUzipErrorListener_Lcom_xs_ZipMD5Manager_OnUnzipError_Handler ()
        {
            if (cb_setOnUzipErrorListener_Lcom_xs_ZipMD5Manager_OnUnzipError_ == null)
                cb_setOnUzipErrorListener_Lcom_xs_ZipMD5Manager_OnUnzipError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnUzipErrorListener_Lcom_xs_ZipMD5Manager_OnUnzipError_);
            return cb_setOnUzipErrorListener_Lcom_xs_ZipMD5Manager_OnUnzipError_;
        }

        /// <summary>
        /// Runs when Java calls setOnUzipErrorListener on an object whose managed class overrides
        /// it; the receiver and listener are both borrowed from the call frame, so neither is
        /// owned.
        /// </summary>
        static void n_SetOnUzipErrorListener_Lcom_xs_ZipMD5Manager_OnUnzipError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onUnzipError)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.XS.ZipMD5Manager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A Java listener with no managed peer is wrapped in IOnUnzipErrorInvoker, as named in
            // the Register attribute on IOnUnzipError.
            var onUnzipError = global::Java.Lang.Object.GetObject<global::Com.XS.ZipMD5Manager.IOnUnzipError> (native_onUnzipError, JniHandleOwnership.DoNotTransfer);
            __this.SetOnUzipErrorListener (onUnzipError);
        }
#pragma warning restore 0169

        static Delegate? cb_unzipResourceFile_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_;
#pragma warning disable 0169
        /// <summary>
        /// The long names spell out each JNI signature, so the two unzipResourceFile overloads each
        /// get their own handler and cached delegate.
        /// </summary>
        static Delegate GetUnzipResourceFile_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_Handler ()
        {
            if (cb_unzipResourceFile_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_ == null)
                cb_unzipResourceFile_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_UnzipResourceFile_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_);
            return cb_unzipResourceFile_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_;
        }

        static IntPtr n_UnzipResourceFile_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assetsFileName, IntPtr native_offLine, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.XS.ZipMD5Manager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? assetsFileName = JNIEnv.GetString (native_assetsFileName, JniHandleOwnership.DoNotTransfer);
            // The enum value arrives as a Java object rather than a number, so it is resolved to
            // its managed peer like any other reference.
            var offLine = global::Java.Lang.Object.GetObject<global::Com.Constraint.OffLineSourceEnum> (native_offLine, JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<global::Com.XS.ZipMD5Manager.IDecErrorCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
            global::Java.IO.File? __ret = __this.UnzipResourceFile (assetsFileName, offLine, callback);
            // Converts the managed File into a local reference that Java receives as the method's
            // return value.
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        static Delegate? cb_unzipResourceFile_Ljava_lang_String_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_;
#pragma warning disable 0169
        static Delegate GetUnzipResourceFile_Ljava_lang_String_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_Handler ()
        {
            if (cb_unzipResourceFile_Ljava_lang_String_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_ == null)
                cb_unzipResourceFile_Ljava_lang_String_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_UnzipResourceFile_Ljava_lang_String_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_);
            return cb_unzipResourceFile_Ljava_lang_String_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_;
        }

        static IntPtr n_UnzipResourceFile_Ljava_lang_String_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_assetsFileName, IntPtr native_targetPath, IntPtr native_offLine, IntPtr native__callback)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.XS.ZipMD5Manager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string? assetsFileName = JNIEnv.GetString (native_assetsFileName, JniHandleOwnership.DoNotTransfer);
            string? targetPath = JNIEnv.GetString (native_targetPath, JniHandleOwnership.DoNotTransfer);
            var offLine = global::Java.Lang.Object.GetObject<global::Com.Constraint.OffLineSourceEnum> (native_offLine, JniHandleOwnership.DoNotTransfer);
            var callback = global::Java.Lang.Object.GetObject<global::Com.XS.ZipMD5Manager.IDecErrorCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
            global::Java.IO.File? __ret = __this.UnzipResourceFile (assetsFileName, targetPath, offLine, callback);
            return JNIEnv.ToLocalJniHandle (__ret);
        }
#pragma warning restore 0169

        /// <summary>
        /// The empty connector string means Java has no managed handler to reach for this
        /// constructor.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ZipMD5Manager (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a handle is already attached, so a second Java object is never
            // created for this peer.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Passing GetType() means a managed subclass gets the Java class registered for
                // that subclass, not plain com/xs/ZipMD5Manager.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
                // The handle must be set before FinishCreateInstance, which runs the Java
                // constructor on it; TransferLocalRef hands ownership of the new reference to this
                // peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            } finally {
                // Keeps the context reachable until the Java constructor has returned.
                GC.KeepAlive (context);
            }
        }

        [global::Android.Runtime.Register ("setOnUzipErrorListener", "(Lcom/xs/ZipMD5Manager$OnUnzipError;)V", "GetSetOnUzipErrorListener_Lcom_xs_ZipMD5Manager_OnUnzipError_Handler")]
        public virtual unsafe void SetOnUzipErrorListener (global::Com.XS.ZipMD5Manager.IOnUnzipError? onUnzipError)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null listener is sent to Java as a null reference; what Java does with it is
                // up to the Java method.
                __args [0] = new JniArgumentValue ((onUnzipError == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onUnzipError).Handle);
                // For a managed subclass this is a nonvirtual call to the Java implementation, so
                // a base call from an override doesn't recurse.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOnUzipErrorListener.(Lcom/xs/ZipMD5Manager$OnUnzipError;)V", this, __args);
            } finally {
                // The listener wrapper must stay reachable until Java has taken what it needs from
                // the handle.
                GC.KeepAlive (onUnzipError);
            }
        }

        [global::Android.Runtime.Register ("unzipResourceFile", "(Ljava/lang/String;Lcom/constraint/OffLineSourceEnum;Lcom/xs/ZipMD5Manager$DecErrorCallback;)Ljava/io/File;", "GetUnzipResourceFile_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_Handler")]
        public virtual unsafe global::Java.IO.File? UnzipResourceFile (string? assetsFileName, global::Com.Constraint.OffLineSourceEnum? offLine, global::Com.XS.ZipMD5Manager.IDecErrorCallback? callback)
        {
            // Created before try, so the finally block only deletes a reference that was actually
            // made.
            IntPtr native_assetsFileName = JNIEnv.NewString (assetsFileName);
            try {
                // The slots follow the Java signature order: file name, offline source, callback.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_assetsFileName);
                __args [1] = new JniArgumentValue (offLine == null ? IntPtr.Zero : ((global::Java.Lang.Object) offLine).Handle);
                __args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("unzipResourceFile.(Ljava/lang/String;Lcom/constraint/OffLineSourceEnum;Lcom/xs/ZipMD5Manager$DecErrorCallback;)Ljava/io/File;", this, __args);
                // TransferLocalRef lets the returned File peer own Java's local reference; the !
                // only quiets the nullability check.
                return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Local references are limited per JNI frame, so each one made here is freed
                // whatever the outcome.
                JNIEnv.DeleteLocalRef (native_assetsFileName);
                GC.KeepAlive (offLine);
                GC.KeepAlive (callback);
            }
        }

        [global::Android.Runtime.Register ("unzipResourceFile", "(Ljava/lang/String;Ljava/lang/String;Lcom/constraint/OffLineSourceEnum;Lcom/xs/ZipMD5Manager$DecErrorCallback;)Ljava/io/File;", "GetUnzipResourceFile_Ljava_lang_String_Ljava_lang_String_Lcom_constraint_OffLineSourceEnum_Lcom_xs_ZipMD5Manager_DecErrorCallback_Handler")]
        public virtual unsafe global::Java.IO.File? UnzipResourceFile (string? assetsFileName, string? targetPath, global::Com.Constraint.OffLineSourceEnum? offLine, global::Com.XS.ZipMD5Manager.IDecErrorCallback? callback)
        {
            IntPtr native_assetsFileName = JNIEnv.NewString (assetsFileName);
            IntPtr native_targetPath = JNIEnv.NewString (targetPath);
            try {
                // The slots follow the Java signature order: asset name, target path, offline
                // source, callback.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_assetsFileName);
                __args [1] = new JniArgumentValue (native_targetPath);
                __args [2] = new JniArgumentValue (offLine == null ? IntPtr.Zero : ((global::Java.Lang.Object) offLine).Handle);
                __args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("unzipResourceFile.(Ljava/lang/String;Ljava/lang/String;Lcom/constraint/OffLineSourceEnum;Lcom/xs/ZipMD5Manager$DecErrorCallback;)Ljava/io/File;", this, __args);
                // Same ownership rule as the three-argument overload: the File peer takes over the
                // returned local reference.
                return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Both string references are freed, and both object arguments are kept alive until
                // the Java call is done.
                JNIEnv.DeleteLocalRef (native_assetsFileName);
                JNIEnv.DeleteLocalRef (native_targetPath);
                GC.KeepAlive (offLine);
                GC.KeepAlive (callback);
            }
        }
        
        // Metadata.xml XPath interface reference: path="/api/package[@name='com.xs']/interface[@name='ZipMD5Manager.DecErrorCallback']"
        [global::Android.Runtime.Register ("com/xs/ZipMD5Manager$DecErrorCallback", "", "Com.XS.ZipMD5Manager/IDecErrorCallbackInvoker")]
        public interface IDecErrorCallback : IJavaObject {
            
            /// <summary>
            /// The connector names the handler and the invoker type with its assembly, so Java
            /// calls to a managed implementation are routed through IDecErrorCallbackInvoker's
            /// static n_ method.
            /// </summary>
            [global::Android.Runtime.Register ("decErrorCallback", "(Ljava/lang/Exception;)V", "GetDecErrorCallback_Ljava_lang_Exception_Handler:Com.XS.ZipMD5Manager/IDecErrorCallbackInvoker, Nortatia.Android")]
            void DecErrorCallback (global::Java.Lang.Exception? p0);
            
        }
        
        /// <summary>
        /// Wraps a Java object that implements DecErrorCallback but has no managed peer, so C# can
        /// call it through IDecErrorCallback.
        /// </summary>
        [global::Android.Runtime.Register ("com/xs/ZipMD5Manager$DecErrorCallback", DoNotGenerateAcw=true)]
        internal class IDecErrorCallbackInvoker : global::Java.Lang.Object, IDecErrorCallback {
            
            /// <summary>
            /// Keyed to the interface class; used only to check handles and to identify the type.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/xs/ZipMD5Manager$DecErrorCallback", typeof (IDecErrorCallbackInvoker));
            
            /// <summary>
            /// The interface's class handle, used by Validate; this is not the per-instance
            /// class_ref, which is the object's concrete class.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }
            
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Returns the wrapped object's concrete class, not the interface class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's concrete class, owned by this invoker until
            /// Dispose.
            /// </summary>
            IntPtr class_ref;
            
            /// <summary>
            /// Returns the managed peer already tied to the handle, or creates one through this
            /// invoker type.
            /// </summary>
            public static ZipMD5Manager.IDecErrorCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<ZipMD5Manager.IDecErrorCallback> (handle, transfer);
            }
            
            /// <summary>
            /// Runs inside the base-constructor argument, so a handle to a non-implementing object
            /// (for example a plain java.lang.Object) throws InvalidCastException naming its class
            /// before the base class is set up.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                                JNIEnv.GetClassNameFromInstance (handle), "com.xs.ZipMD5Manager.DecErrorCallback"));
                return handle;
            }
            
            /// <summary>
            /// Deletes the global class reference once and zeroes it, so a repeated Dispose skips
            /// the delete.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }
            
            public IDecErrorCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass gives a local reference that stops being valid when the current
                // JNI frame ends, but class_ref is used in later calls, so a global copy is kept
                // and the local one is deleted.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }
            
            /// <summary>
            /// Built on the first handler lookup and reused afterwards.
            /// </summary>
            static Delegate? cb_decErrorCallback_Ljava_lang_Exception_;
#pragma warning disable 0169
            static Delegate GetDecErrorCallback_Ljava_lang_Exception_Handler ()
            {
                if (cb_decErrorCallback_Ljava_lang_Exception_ == null)
                    cb_decErrorCallback_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DecErrorCallback_Ljava_lang_Exception_);
                return cb_decErrorCallback_Ljava_lang_Exception_;
            }
            
            /// <summary>
            /// Runs when Java calls decErrorCallback on an object implemented in C#; the receiver
            /// and the exception are borrowed, not owned.
            /// </summary>
            static void n_DecErrorCallback_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::Com.XS.ZipMD5Manager.IDecErrorCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.ZipMD5Manager.IDecErrorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Exception? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
                __this.DecErrorCallback (p0);
            }
#pragma warning restore 0169
            
            /// <summary>
            /// Looked up on the first call and cached per instance; the global class_ref keeps the
            /// class loaded, so the method ID stays valid.
            /// </summary>
            IntPtr id_decErrorCallback_Ljava_lang_Exception_;
            public unsafe void DecErrorCallback (global::Java.Lang.Exception? p0)
            {
                if (id_decErrorCallback_Ljava_lang_Exception_ == IntPtr.Zero)
                    id_decErrorCallback_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "decErrorCallback", "(Ljava/lang/Exception;)V");
                // One slot, holding the exception's handle, matching the (Ljava/lang/Exception;)V
                // signature.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // A plain virtual JNI call on the wrapped object, so its Java implementation runs.
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_decErrorCallback_Ljava_lang_Exception_, __args);
            }
            
        }
        
        // Metadata.xml XPath interface reference: path="/api/package[@name='com.xs']/interface[@name='ZipMD5Manager.OnUnzipError']"
        [global::Android.Runtime.Register ("com/xs/ZipMD5Manager$OnUnzipError", "", "Com.XS.ZipMD5Manager/IOnUnzipErrorInvoker")]
        public interface IOnUnzipError : IJavaObject {
            
            /// <summary>
            /// The connector sends Java calls to a managed implementation through
            /// IOnUnzipErrorInvoker's static n_UnZipError.
            /// </summary>
            [global::Android.Runtime.Register ("unZipError", "()V", "GetUnZipErrorHandler:Com.XS.ZipMD5Manager/IOnUnzipErrorInvoker, Nortatia.Android")]
            void UnZipError ();
            
        }
        
        /// <summary>
        /// Wraps a Java object that implements OnUnzipError but has no managed peer, so C# can call
        /// it through IOnUnzipError.
        /// </summary>
        [global::Android.Runtime.Register ("com/xs/ZipMD5Manager$OnUnzipError", DoNotGenerateAcw=true)]
        internal class IOnUnzipErrorInvoker : global::Java.Lang.Object, IOnUnzipError {
            
            static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/xs/ZipMD5Manager$OnUnzipError", typeof (IOnUnzipErrorInvoker));
            
            /// <summary>
            /// The interface's class handle, used only by Validate to check the handle's type.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }
            
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's concrete class, released in Dispose.
            /// </summary>
            IntPtr class_ref;
            
            public static ZipMD5Manager.IOnUnzipError? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<ZipMD5Manager.IOnUnzipError> (handle, transfer);
            }
            
            /// <summary>
            /// Throws before base construction when the handle's object doesn't implement
            /// OnUnzipError.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                                JNIEnv.GetClassNameFromInstance (handle), "com.xs.ZipMD5Manager.OnUnzipError"));
                return handle;
            }
            
            /// <summary>
            /// Deletes the global class reference once and zeroes it, so a repeated Dispose skips
            /// the delete.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }
            
            public IOnUnzipErrorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // A global copy of the class is kept for later method lookups, and the short-lived
                // local reference is freed.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }
            
            static Delegate? cb_unZipError;
#pragma warning disable 0169
            static Delegate GetUnZipErrorHandler ()
            {
                if (cb_unZipError == null)
                    cb_unZipError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UnZipError);
                return cb_unZipError;
            }
            
            /// <summary>
            /// Runs when Java calls unZipError on a C# implementation; there are no arguments to
            /// convert.
            /// </summary>
            static void n_UnZipError (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.XS.ZipMD5Manager.IOnUnzipError __this = global::Java.Lang.Object.GetObject<global::Com.XS.ZipMD5Manager.IOnUnzipError> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.UnZipError ();
            }
#pragma warning restore 0169

            /// <summary>
            /// The method ID is resolved on the first call and reused, kept valid by the global
            /// class_ref.
            /// </summary>
            IntPtr id_unZipError;
            public void UnZipError ()
            {
                if (id_unZipError == IntPtr.Zero)
                    id_unZipError = JNIEnv.GetMethodID (class_ref, "unZipError", "()V");
                // With no arguments, the overload without an argument array is used.
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_unZipError);
            }
            
        }
        
    }
}
