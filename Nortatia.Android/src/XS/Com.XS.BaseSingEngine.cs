/*
 * Lets managed code configure and run the Java evaluation engine. Setters and actions forward to
 * the Java methods of the same name, while nortatiaCallBack goes the other way, from Java to a
 * subclass override. Three private InvokeVoid overloads share the marshalling for one-argument
 * void calls and are chosen by argument type: object handle, int, or temporary Java string. The
 * two Build*Json methods return the JSONObject type that SetNewCfg and SetStartCfg take.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Constraint;
using Com.XS.Impl;
using Org.Json;

namespace Com.XS
{
    /// <summary>
    /// The evaluation engine: SingEngine.NewInstance makes one, the setters configure it, CreateEngine
    /// starts it and StartWithPCM evaluates a PCM/WAV file; results come back through the
    /// IResultListener given to SetListener.
    /// </summary>
    [global::Android.Runtime.Register ("com/xs/BaseSingEngine", DoNotGenerateAcw=true)]
    public abstract class BaseSingEngine : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared by the class handle, the overrides and every call below. The encoded member
        /// strings must match the Java declarations exactly.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/xs/BaseSingEngine", typeof (BaseSingEngine));

        /// <summary>
        /// The Java class handle, for code in this assembly that needs the class itself rather than
        /// an instance.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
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

        protected BaseSingEngine (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register ("nortatiaCallBack", "(Ljava/lang/String;)V", "GetNortatiaCallBack_Ljava_lang_String_Handler")]
        protected abstract void NortatiaCallBack (string? p0);

        /// <summary>
        /// Marshals a single Java object argument: null becomes a zero handle, and KeepAlive keeps
        /// the wrapper reachable until Java has returned.
        /// </summary>
        unsafe void InvokeVoid (string encodedMember, Java.Lang.Object? p0)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (encodedMember, this, __args);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        unsafe void InvokeVoid (string encodedMember, int p0)
        {
            // An int is passed by value, so there is nothing to free or keep alive afterwards.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod (encodedMember, this, __args);
        }

        unsafe void InvokeVoid (string encodedMember, string? p0)
        {
            // Makes a Java string local reference for the call and deletes it afterwards, even if
            // the call throws. A null string reaches Java as null.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod (encodedMember, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        [global::Android.Runtime.Register ("setListener", "(Lcom/xs/impl/ResultListener;)V", "")]
        public void SetListener (global::Com.XS.Impl.IResultListener? p0)
        {
            // The explicit cast picks the object overload. A null p0 stays null, but an
            // IResultListener that is not a Java.Lang.Object makes the cast throw
            // InvalidCastException.
            InvokeVoid ("setListener.(Lcom/xs/impl/ResultListener;)V", (Java.Lang.Object?) p0);
        }

        [global::Android.Runtime.Register ("setAudioType", "(Lcom/constraint/AudioTypeEnum;)V", "")]
        public void SetAudioType (global::Com.Constraint.AudioTypeEnum? p0)
        {
            // AudioTypeEnum is a Java.Lang.Object, so this resolves to the object overload without
            // a cast. The same holds for the other enum setters.
            InvokeVoid ("setAudioType.(Lcom/constraint/AudioTypeEnum;)V", p0);
        }

        [global::Android.Runtime.Register ("setServerType", "(Lcom/constraint/CoreProvideTypeEnum;)V", "")]
        public void SetServerType (global::Com.Constraint.CoreProvideTypeEnum? p0)
        {
            InvokeVoid ("setServerType.(Lcom/constraint/CoreProvideTypeEnum;)V", p0);
        }

        [global::Android.Runtime.Register ("disableVolume", "()V", "")]
        public unsafe void DisableVolume ()
        {
            // Takes no arguments, so it calls Java directly instead of going through an InvokeVoid
            // helper.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("disableVolume.()V", this, null);
        }

        [global::Android.Runtime.Register ("setOpenVad", "(ZLjava/lang/String;)V", "")]
        public unsafe void SetOpenVad (bool p0, string? p1)
        {
            // p0 is passed as a Java boolean and p1 as a temporary string, in the order the
            // (ZLjava/lang/String;) signature requires.
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                __args [1] = new JniArgumentValue (native_p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setOpenVad.(ZLjava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        [global::Android.Runtime.Register ("setEnableContonative", "(I)V", "")]
        public void SetEnableContonative (int p0)
        {
            // Uses the int overload: p0 is passed unchanged, with no range check on the managed
            // side.
            InvokeVoid ("setEnableContonative.(I)V", p0);
        }

        [global::Android.Runtime.Register ("setServerAPI", "(Ljava/lang/String;)V", "")]
        public void SetServerAPI (string? p0)
        {
            // Uses the string overload, because p0 is typed string? rather than a Java object.
            InvokeVoid ("setServerAPI.(Ljava/lang/String;)V", p0);
        }

        [global::Android.Runtime.Register ("setServerTimeout", "(I)V", "")]
        public void SetServerTimeout (int p0)
        {
            // Like SetConnectTimeout below, the int is passed through as is, and the Java side
            // decides how to interpret it.
            InvokeVoid ("setServerTimeout.(I)V", p0);
        }

        [global::Android.Runtime.Register ("setConnectTimeout", "(I)V", "")]
        public void SetConnectTimeout (int p0)
        {
            InvokeVoid ("setConnectTimeout.(I)V", p0);
        }

        [global::Android.Runtime.Register ("setOffLineSource", "(Lcom/constraint/OffLineSourceEnum;)V", "")]
        public void SetOffLineSource (global::Com.Constraint.OffLineSourceEnum? p0)
        {
            InvokeVoid ("setOffLineSource.(Lcom/constraint/OffLineSourceEnum;)V", p0);
        }

        [global::Android.Runtime.Register ("buildInitJson", "(Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
        public unsafe global::Org.Json.JSONObject? BuildInitJson (string? p0, string? p1)
        {
            // Two temporary strings. Both are deleted in finally, after the result has been
            // wrapped.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("buildInitJson.(Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;", this, __args);
                // Takes over the returned local reference. If Java returns null, the zero handle
                // yields null here.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }

        [global::Android.Runtime.Register ("setNewCfg", "(Lorg/json/JSONObject;)V", "")]
        public void SetNewCfg (global::Org.Json.JSONObject? p0)
        {
            // Object overload: a null JSONObject reaches Java as null.
            InvokeVoid ("setNewCfg.(Lorg/json/JSONObject;)V", p0);
        }

        [global::Android.Runtime.Register ("setLogLevel", "(I)V", "")]
        public void SetLogLevel (int p0)
        {
            InvokeVoid ("setLogLevel.(I)V", p0);
        }

        [global::Android.Runtime.Register ("createEngine", "()V", "")]
        public unsafe void CreateEngine ()
        {
            // CreateEngine, Cancel and Delete take no arguments and call Java directly, without
            // the InvokeVoid helpers.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("createEngine.()V", this, null);
        }

        [global::Android.Runtime.Register ("cancel", "()V", "")]
        public unsafe void Cancel ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("cancel.()V", this, null);
        }

        [global::Android.Runtime.Register ("delete", "()V", "")]
        public unsafe void Delete ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("delete.()V", this, null);
        }

        [global::Android.Runtime.Register ("buildStartJson", "(Ljava/lang/String;Lorg/json/JSONObject;)Lorg/json/JSONObject;", "")]
        public unsafe global::Org.Json.JSONObject? BuildStartJson (string? p0, global::Org.Json.JSONObject? p1)
        {
            // Mixes both argument kinds: p0 is passed as a temporary string, and p1 as an object
            // handle kept alive until the call returns.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("buildStartJson.(Ljava/lang/String;Lorg/json/JSONObject;)Lorg/json/JSONObject;", this, __args);
                // Same wrapping as in BuildInitJson: the wrapper takes over the local reference,
                // and a null result gives null.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                GC.KeepAlive (p1);
            }
        }

        [global::Android.Runtime.Register ("setStartCfg", "(Lorg/json/JSONObject;)V", "")]
        public void SetStartCfg (global::Org.Json.JSONObject? p0)
        {
            // Object overload, like SetNewCfg, so a config built by BuildStartJson can be passed
            // straight in.
            InvokeVoid ("setStartCfg.(Lorg/json/JSONObject;)V", p0);
        }

        [global::Android.Runtime.Register ("startWithPCM", "(Ljava/lang/String;)V", "")]
        public void StartWithPCM (string? p0)
        {
            // Uses the string overload: the path is copied into a Java string for the call, and
            // that local reference is deleted once the call returns.
            InvokeVoid ("startWithPCM.(Ljava/lang/String;)V", p0);
        }
    }
}
