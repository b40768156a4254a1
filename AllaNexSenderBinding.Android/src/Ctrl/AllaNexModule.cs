/*
 * Exposes a Java screen-casting control module to C# through JNI. Each public virtual method packs
 * its arguments into JNI values and calls the Java method with the same name and signature, while
 * the static Callback and Instance properties reach Java static accessors. All calls go through
 * the shared _members table, which resolves Java members by their name-plus-signature strings.
 * Each overridable method also has a cached delegate field, a handler connector named in its
 * Register attribute, and an n_ entry point that Java calls when a managed subclass overrides the
 * method. Local references created for a call are released in finally blocks.
 */
using System;
using System.Text;
using Java.Lang;
using Android.OS;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelvimex.Project.Ctrl
{
    /// <summary>
    /// Binds this type to the existing Java class of that name; DoNotGenerateAcw stops the build
    /// from producing a second Java class for it, so the Java implementation is the one that runs.
    /// </summary>
    [Register("com/pelvimex/project/ctrl/AllaNexModule", DoNotGenerateAcw = true)]
    public class AllaNexModule : Java.Lang.Object
    {
        /// <summary>
        /// Keyed by the Java class name. Every invoke below finds its Java method through this
        /// object using the encoded "name.(args)ret" string, so a string that does not match the
        /// Java class exactly only fails when that call is first made.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/pelvimex/project/ctrl/AllaNexModule", typeof(AllaNexModule));

        /// <summary>
        /// One lazily filled cache per overridable Java method. The static field keeps each
        /// marshalling delegate reachable for as long as Java may call it, so it is not collected
        /// while native code still holds its function pointer.
        /// </summary>
        private static global::System.Delegate cb_closeMediaChannel;
        private static global::System.Delegate cb_createCtrlSessionFailed_I;
        private static global::System.Delegate cb_init_Landroid_content_Context_Lcom_pelvimex_project_ctrl_AllaNexModuleCallback_Ljava_util_Properties_;
        private static global::System.Delegate cb_modifyCtrlSession_JI;
        private static global::System.Delegate cb_nativeCreateCtrlSession_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_;
        private static global::System.Delegate cb_nativeDestroyCtrlSession_J;
        private static global::System.Delegate cb_nativeSetPlayerMode_I;
        private static global::System.Delegate cb_nativeSetTranType_I;
        private static global::System.Delegate cb_notifyFullScreenStatus_I;
        private static global::System.Delegate cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_;
        private static global::System.Delegate cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I;
        private static global::System.Delegate cb_openMediaChannel_Ljava_lang_String_;
        private static global::System.Delegate cb_openMediaChannel_Ljava_lang_String_II;
        private static global::System.Delegate cb_probe_Ljava_lang_String_;
        private static global::System.Delegate cb_reqIFrame;
        private static global::System.Delegate cb_sendVideo_arrayBIJ;
        private static global::System.Delegate cb_uninit;

        /// <summary>
        /// This is the jclass handle for com/pelvimex/project/ctrl/AllaNexModule. It is owned by
        /// _members, so callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning the shared _members makes the base Java.Lang.Object machinery resolve calls
        /// against this class's Java type rather than a subclass's.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both report this binding's own Java class and managed
        /// type, which the base class compares with the runtime type when it decides how to
        /// dispatch calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer decides whether
        /// this wrapper takes over the incoming handle or only borrows it.
        /// </summary>
        protected AllaNexModule(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {
        }

        /// <summary>
        /// Static and shared, not tied to Instance: reading it calls the Java static getCallback,
        /// and assigning calls setCallback, so each access crosses into Java.
        /// </summary>
        public static unsafe IBJCastModuleCallback Callback {
            [Register("getCallback", "()Lcom/pelvimex/project/ctrl/AllaNexModuleCallback;", "")]
            get {
                // A null argument list fits because getCallback takes no parameters.
                var __result = _members.StaticMethods.InvokeObjectMethod("getCallback.()Lcom/pelvimex/project/ctrl/AllaNexModuleCallback;", null);
                // TransferLocalRef hands the local reference returned by Java to the wrapper,
                // which releases it, so repeated reads do not pile up local references.
                return Java.Lang.Object.GetObject<IBJCastModuleCallback>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setCallback", "(Lcom/pelvimex/project/ctrl/AllaNexModuleCallback;)V", "")]
            set {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Null is passed as a zero handle, which Java receives as null. Any other
                    // value must be a Java.Lang.Object subclass, because the cast to get its
                    // handle throws InvalidCastException otherwise.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((Java.Lang.Object)value).Handle);
                    _members.StaticMethods.InvokeVoidMethod("setCallback.(Lcom/pelvimex/project/ctrl/AllaNexModuleCallback;)V", __args);
                } finally {
                    // Keeps the managed wrapper, and with it the Java handle, alive until
                    // setCallback has returned.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Reads the object from Java's static getInstance on every access; nothing is cached here,
        /// so the wrapper is only as stable as what Java returns.
        /// </summary>
        public static unsafe AllaNexModule Instance {
            [Register("getInstance", "()Lcom/pelvimex/project/ctrl/AllaNexModule;", "")]
            get {
                var __result = _members.StaticMethods.InvokeObjectMethod("getInstance.()Lcom/pelvimex/project/ctrl/AllaNexModule;", null);
                return Java.Lang.Object.GetObject<AllaNexModule>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Connector named in the Register attribute of CloseMediaChannel. It is only needed when a
        /// managed subclass overrides the method, and it returns the delegate that Java binds to
        /// its native entry point. Every Get...Handler method below follows the same create-once
        /// pattern.
        /// </summary>
        private static global::System.Delegate GetCloseMediaChannelHandler() {
            if (cb_closeMediaChannel == null)
                cb_closeMediaChannel = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_CloseMediaChannel));
            return cb_closeMediaChannel;
        }

        /// <summary>
        /// Entry point from Java for an overriding subclass. DoNotTransfer is used because the
        /// this-handle belongs to the JNI call frame; the method then dispatches to the managed
        /// override.
        /// </summary>
        private static void n_CloseMediaChannel(IntPtr jnienv, IntPtr native__this) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CloseMediaChannel();
        }

        [Register("closeMediaChannel", "()V", "GetCloseMediaChannelHandler")]
        public virtual unsafe void CloseMediaChannel() {
            // InvokeVirtual dispatches through Java, but when the instance is a managed subclass
            // it calls this class's Java implementation directly. This lets an override call
            // base.CloseMediaChannel() without looping back into itself.
            _members.InstanceMethods.InvokeVirtualVoidMethod("closeMediaChannel.()V", this, null);
        }

        private static global::System.Delegate GetCreateCtrlSessionFailed_IHandler() {
            if (cb_createCtrlSessionFailed_I == null)
                cb_createCtrlSessionFailed_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_CreateCtrlSessionFailed_I));
            return cb_createCtrlSessionFailed_I;
        }

        /// <summary>
        /// The error code goes to the override unchanged; nothing here checks or maps its value.
        /// </summary>
        private static void n_CreateCtrlSessionFailed_I(IntPtr jnienv, IntPtr native__this, int err) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.CreateCtrlSessionFailed(err);
        }

        [Register("createCtrlSessionFailed", "(I)V", "GetCreateCtrlSessionFailed_IHandler")]
        public virtual unsafe void CreateCtrlSessionFailed(int err) {
            // The arguments are built on the stack, so no heap allocation is made per call. The
            // slot count must match the Java signature, which is a single int here.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(err);
            _members.InstanceMethods.InvokeVirtualVoidMethod("createCtrlSessionFailed.(I)V", this, __args);
        }

        private static global::System.Delegate GetInit_Landroid_content_Context_Lcom_pelvimex_project_ctrl_AllaNexModuleCallback_Ljava_util_Properties_Handler() {
            if (cb_init_Landroid_content_Context_Lcom_pelvimex_project_ctrl_AllaNexModuleCallback_Ljava_util_Properties_ == null)
                cb_init_Landroid_content_Context_Lcom_pelvimex_project_ctrl_AllaNexModuleCallback_Ljava_util_Properties_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_Z(n_Init_Landroid_content_Context_Lcom_pelvimex_project_ctrl_AllaNexModuleCallback_Ljava_util_Properties_));
            return cb_init_Landroid_content_Context_Lcom_pelvimex_project_ctrl_AllaNexModuleCallback_Ljava_util_Properties_;
        }

        private static bool n_Init_Landroid_content_Context_Lcom_pelvimex_project_ctrl_AllaNexModuleCallback_Ljava_util_Properties_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native__callback, IntPtr native_properties) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The raw handles borrow Java's references (DoNotTransfer), so the wrappers made here
            // must not release them.
            var context = Java.Lang.Object.GetObject<Context>(native_context, JniHandleOwnership.DoNotTransfer);
            var callback = Java.Lang.Object.GetObject<IBJCastModuleCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
            var properties = Java.Lang.Object.GetObject<Java.Util.Properties>(native_properties, JniHandleOwnership.DoNotTransfer);
            // The boolean that the managed override returns becomes the result that Java receives
            // from init.
            return __this.Init(context, callback, properties);
        }

        [Register("init", "(Landroid/content/Context;Lcom/pelvimex/project/ctrl/AllaNexModuleCallback;Ljava/util/Properties;)Z", "GetInit_Landroid_content_Context_Lcom_pelvimex_project_ctrl_AllaNexModuleCallback_Ljava_util_Properties_Handler")]
        public virtual unsafe bool Init(Context context, IBJCastModuleCallback callback, Java.Util.Properties properties) {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                // A null context, callback or properties object is passed as a zero handle, so
                // Java receives null for that parameter rather than this method throwing.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : context.Handle);
                // Same rule as the Callback setter: a non-null callback must derive from
                // Java.Lang.Object, or this cast throws before Java is reached.
                __args[1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((Java.Lang.Object)callback).Handle);
                __args[2] = new JniArgumentValue((properties == null) ? IntPtr.Zero : properties.Handle);
                // The boolean comes straight from the Java init; this wrapper adds no success
                // check of its own.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("init.(Landroid/content/Context;Lcom/pelvimex/project/ctrl/AllaNexModuleCallback;Ljava/util/Properties;)Z", this, __args);
            } finally {
                // The three KeepAlive calls keep every argument wrapper reachable until the Java
                // call returns, so a collection cannot free their handles during init.
                GC.KeepAlive(context);
                GC.KeepAlive(callback);
                GC.KeepAlive(properties);
            }
        }

        private static global::System.Delegate GetModifyCtrlSession_JIHandler() {
            if (cb_modifyCtrlSession_JI == null)
                cb_modifyCtrlSession_JI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJI_V(n_ModifyCtrlSession_JI));
            return cb_modifyCtrlSession_JI;
        }

        /// <summary>
        /// The long handle and the int type are both passed through unchanged; JNI long maps to C#
        /// long, so all 64 bits arrive intact.
        /// </summary>
        private static void n_ModifyCtrlSession_JI(IntPtr jnienv, IntPtr native__this, long jniSessionHandle, int type) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ModifyCtrlSession(jniSessionHandle, type);
        }

        [Register("modifyCtrlSession", "(JI)V", "GetModifyCtrlSession_JIHandler")]
        public virtual unsafe void ModifyCtrlSession(long jniSessionHandle, int type) {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            // J in the signature (JI)V requires the 64-bit slot to come first, then the int.
            // Swapping them would send the wrong values to Java.
            __args[0] = new JniArgumentValue(jniSessionHandle);
            __args[1] = new JniArgumentValue(type);
            _members.InstanceMethods.InvokeVirtualVoidMethod("modifyCtrlSession.(JI)V", this, __args);
        }

        private static global::System.Delegate GetNativeCreateCtrlSession_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Handler() {
            if (cb_nativeCreateCtrlSession_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ == null)
                cb_nativeCreateCtrlSession_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLILL_J(n_NativeCreateCtrlSession_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_));
            return cb_nativeCreateCtrlSession_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_;
        }

        private static long n_NativeCreateCtrlSession_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Each Java string is copied into a new managed string; the three references stay
            // owned by Java's frame.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            string p3 = JNIEnv.GetString(native_p3, JniHandleOwnership.DoNotTransfer);
            return __this.NativeCreateCtrlSession(p0, p1, p2, p3);
        }

        [Register("nativeCreateCtrlSession", "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)J", "GetNativeCreateCtrlSession_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe long NativeCreateCtrlSession(string p0, int p1, string p2, string p3) {
            // Three Java strings are created before the try, and finally deletes all three whether
            // or not the call throws, so repeated calls do not exhaust the per-thread local
            // reference table.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewString(p3);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_p0);
                __args[1] = new JniArgumentValue(p1);
                __args[2] = new JniArgumentValue(native_p2);
                __args[3] = new JniArgumentValue(native_p3);
                // Returns the Java long as is. This class never stores or reads the value, so any
                // meaning it has lies in how callers pass it back to Java.
                return _members.InstanceMethods.InvokeVirtualInt64Method("nativeCreateCtrlSession.(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)J", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_p0);
                JNIEnv.DeleteLocalRef(native_p2);
                JNIEnv.DeleteLocalRef(native_p3);
            }
        }

        private static global::System.Delegate GetNativeDestroyCtrlSession_JHandler() {
            if (cb_nativeDestroyCtrlSession_J == null)
                cb_nativeDestroyCtrlSession_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_NativeDestroyCtrlSession_J));
            return cb_nativeDestroyCtrlSession_J;
        }

        /// <summary>
        /// The long argument arrives as a JNI long and goes to the override unchanged.
        /// </summary>
        private static void n_NativeDestroyCtrlSession_J(IntPtr jnienv, IntPtr native__this, long p0) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NativeDestroyCtrlSession(p0);
        }

        [Register("nativeDestroyCtrlSession", "(J)V", "GetNativeDestroyCtrlSession_JHandler")]
        public virtual unsafe void NativeDestroyCtrlSession(long p0) {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // Takes the long as a plain value; nothing here checks that it is one Java handed out
            // earlier or that it has not already been used.
            _members.InstanceMethods.InvokeVirtualVoidMethod("nativeDestroyCtrlSession.(J)V", this, __args);
        }

        private static global::System.Delegate GetNativeSetPlayerMode_IHandler() {
            if (cb_nativeSetPlayerMode_I == null)
                cb_nativeSetPlayerMode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_NativeSetPlayerMode_I));
            return cb_nativeSetPlayerMode_I;
        }

        /// <summary>
        /// The int mode goes to the override as is; no range is checked on this side.
        /// </summary>
        private static void n_NativeSetPlayerMode_I(IntPtr jnienv, IntPtr native__this, int p0) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NativeSetPlayerMode(p0);
        }

        [Register("nativeSetPlayerMode", "(I)V", "GetNativeSetPlayerMode_IHandler")]
        public virtual unsafe void NativeSetPlayerMode(int p0) {
            // A single int slot, matching the (I)V signature.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("nativeSetPlayerMode.(I)V", this, __args);
        }

        private static global::System.Delegate GetNativeSetTranType_IHandler() {
            if (cb_nativeSetTranType_I == null)
                cb_nativeSetTranType_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_NativeSetTranType_I));
            return cb_nativeSetTranType_I;
        }

        /// <summary>
        /// Same single-int shape as NativeSetPlayerMode; the value is passed through unchanged.
        /// </summary>
        private static void n_NativeSetTranType_I(IntPtr jnienv, IntPtr native__this, int p0) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NativeSetTranType(p0);
        }

        [Register("nativeSetTranType", "(I)V", "GetNativeSetTranType_IHandler")]
        public virtual unsafe void NativeSetTranType(int p0) {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            // The int goes to Java without validation, so any range rules apply only on the Java
            // side.
            _members.InstanceMethods.InvokeVirtualVoidMethod("nativeSetTranType.(I)V", this, __args);
        }

        private static global::System.Delegate GetNotifyFullScreenStatus_IHandler() {
            if (cb_notifyFullScreenStatus_I == null)
                cb_notifyFullScreenStatus_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_NotifyFullScreenStatus_I));
            return cb_notifyFullScreenStatus_I;
        }

        /// <summary>
        /// The int status, under the parameter name stauts, is passed through to the override
        /// unchanged.
        /// </summary>
        private static void n_NotifyFullScreenStatus_I(IntPtr jnienv, IntPtr native__this, int stauts) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.NotifyFullScreenStatus(stauts);
        }

        [Register("notifyFullScreenStatus", "(I)V", "GetNotifyFullScreenStatus_IHandler")]
        public virtual unsafe void NotifyFullScreenStatus(int stauts) {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(stauts);
            // Forwards the status int to Java's notifyFullScreenStatus unchanged.
            _members.InstanceMethods.InvokeVirtualVoidMethod("notifyFullScreenStatus.(I)V", this, __args);
        }

        /// <summary>
        /// The first of two onDiscoverRender overloads. Each Java signature is registered on its
        /// own, so each overload needs its own cache field and connector.
        /// </summary>
        private static global::System.Delegate GetOnDiscoverRender_Ljava_lang_String_ILjava_lang_String_Handler() {
            if (cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_ == null)
                cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIL_V(n_OnDiscoverRender_Ljava_lang_String_ILjava_lang_String_));
            return cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_;
        }

        private static void n_OnDiscoverRender_Ljava_lang_String_ILjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_ip, int port, IntPtr native_deviceName) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The ip and deviceName strings are copied from borrowed Java references; port is
            // passed as a plain int.
            string ip = JNIEnv.GetString(native_ip, JniHandleOwnership.DoNotTransfer);
            string deviceName = JNIEnv.GetString(native_deviceName, JniHandleOwnership.DoNotTransfer);
            __this.OnDiscoverRender(ip, port, deviceName);
        }

        [Register("onDiscoverRender", "(Ljava/lang/String;ILjava/lang/String;)V", "GetOnDiscoverRender_Ljava_lang_String_ILjava_lang_String_Handler")]
        public virtual unsafe void OnDiscoverRender(string ip, int port, string deviceName) {
            // Both strings become local references here and are deleted in finally, even if the
            // Java call throws.
            IntPtr native_ip = JNIEnv.NewString(ip);
            IntPtr native_deviceName = JNIEnv.NewString(deviceName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_ip);
                __args[1] = new JniArgumentValue(port);
                __args[2] = new JniArgumentValue(native_deviceName);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onDiscoverRender.(Ljava/lang/String;ILjava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_ip);
                JNIEnv.DeleteLocalRef(native_deviceName);
            }
        }

        /// <summary>
        /// Connector for the four-argument overload, which adds a trailing int mask; a separate
        /// field keeps it from overwriting the three-argument delegate.
        /// </summary>
        private static global::System.Delegate GetOnDiscoverRender_Ljava_lang_String_ILjava_lang_String_IHandler() {
            if (cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I == null)
                cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLILI_V(n_OnDiscoverRender_Ljava_lang_String_ILjava_lang_String_I));
            return cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I;
        }

        private static void n_OnDiscoverRender_Ljava_lang_String_ILjava_lang_String_I(IntPtr jnienv, IntPtr native__this, IntPtr native_ip, int port, IntPtr native_deviceName, int mask) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string ip = JNIEnv.GetString(native_ip, JniHandleOwnership.DoNotTransfer);
            string deviceName = JNIEnv.GetString(native_deviceName, JniHandleOwnership.DoNotTransfer);
            // C# overload resolution picks the four-argument override here because of the mask
            // argument.
            __this.OnDiscoverRender(ip, port, deviceName, mask);
        }

        [Register("onDiscoverRender", "(Ljava/lang/String;ILjava/lang/String;I)V", "GetOnDiscoverRender_Ljava_lang_String_ILjava_lang_String_IHandler")]
        public virtual unsafe void OnDiscoverRender(string ip, int port, string deviceName, int mask) {
            IntPtr native_ip = JNIEnv.NewString(ip);
            IntPtr native_deviceName = JNIEnv.NewString(deviceName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_ip);
                __args[1] = new JniArgumentValue(port);
                __args[2] = new JniArgumentValue(native_deviceName);
                __args[3] = new JniArgumentValue(mask);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onDiscoverRender.(Ljava/lang/String;ILjava/lang/String;I)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_ip);
                JNIEnv.DeleteLocalRef(native_deviceName);
            }
        }

        private static global::System.Delegate GetOpenMediaChannel_Ljava_lang_String_Handler() {
            if (cb_openMediaChannel_Ljava_lang_String_ == null)
                cb_openMediaChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_I(n_OpenMediaChannel_Ljava_lang_String_));
            return cb_openMediaChannel_Ljava_lang_String_;
        }

        /// <summary>
        /// The int result from the managed override is returned to Java as the result of
        /// openMediaChannel.
        /// </summary>
        private static int n_OpenMediaChannel_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_ip) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string ip = JNIEnv.GetString(native_ip, JniHandleOwnership.DoNotTransfer);
            return __this.OpenMediaChannel(ip);
        }

        [Register("openMediaChannel", "(Ljava/lang/String;)I", "GetOpenMediaChannel_Ljava_lang_String_Handler")]
        public virtual unsafe int OpenMediaChannel(string ip) {
            // The single ip string is the only local reference created, and finally deletes it
            // after the call returns.
            IntPtr native_ip = JNIEnv.NewString(ip);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_ip);
                // Returns Java's int result unchanged; this wrapper gives no meaning to particular
                // values.
                return _members.InstanceMethods.InvokeVirtualInt32Method("openMediaChannel.(Ljava/lang/String;)I", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_ip);
            }
        }

        private static global::System.Delegate GetOpenMediaChannel_Ljava_lang_String_IIHandler() {
            if (cb_openMediaChannel_Ljava_lang_String_II == null)
                cb_openMediaChannel_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLII_I(n_OpenMediaChannel_Ljava_lang_String_II));
            return cb_openMediaChannel_Ljava_lang_String_II;
        }

        /// <summary>
        /// The two port ints go to the override unchanged along with the copied ip string.
        /// </summary>
        private static int n_OpenMediaChannel_Ljava_lang_String_II(IntPtr jnienv, IntPtr native__this, IntPtr native_ip, int remotePort, int remoteAudioPort) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string ip = JNIEnv.GetString(native_ip, JniHandleOwnership.DoNotTransfer);
            return __this.OpenMediaChannel(ip, remotePort, remoteAudioPort);
        }

        [Register("openMediaChannel", "(Ljava/lang/String;II)I", "GetOpenMediaChannel_Ljava_lang_String_IIHandler")]
        public virtual unsafe int OpenMediaChannel(string ip, int remotePort, int remoteAudioPort) {
            IntPtr native_ip = JNIEnv.NewString(ip);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_ip);
                __args[1] = new JniArgumentValue(remotePort);
                __args[2] = new JniArgumentValue(remoteAudioPort);
                // Java's int result is returned as is; the two port values are not range-checked
                // here.
                return _members.InstanceMethods.InvokeVirtualInt32Method("openMediaChannel.(Ljava/lang/String;II)I", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_ip);
            }
        }

        private static global::System.Delegate GetProbe_Ljava_lang_String_Handler() {
            if (cb_probe_Ljava_lang_String_ == null)
                cb_probe_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Probe_Ljava_lang_String_));
            return cb_probe_Ljava_lang_String_;
        }

        private static void n_Probe_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_peerIp) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The peer address is copied out of a borrowed Java string before the managed override
            // runs.
            string peerIp = JNIEnv.GetString(native_peerIp, JniHandleOwnership.DoNotTransfer);
            __this.Probe(peerIp);
        }

        [Register("probe", "(Ljava/lang/String;)V", "GetProbe_Ljava_lang_String_Handler")]
        public virtual unsafe void Probe(string peerIp) {
            // Creates one local reference for peerIp and deletes it in finally.
            IntPtr native_peerIp = JNIEnv.NewString(peerIp);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_peerIp);
                _members.InstanceMethods.InvokeVirtualVoidMethod("probe.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef(native_peerIp);
            }
        }

        private static global::System.Delegate GetReqIFrameHandler() {
            if (cb_reqIFrame == null)
                cb_reqIFrame = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ReqIFrame));
            return cb_reqIFrame;
        }

        /// <summary>
        /// Takes no arguments beyond the instance and dispatches to the managed override.
        /// </summary>
        private static void n_ReqIFrame(IntPtr jnienv, IntPtr native__this) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ReqIFrame();
        }

        [Register("reqIFrame", "()V", "GetReqIFrameHandler")]
        public virtual unsafe void ReqIFrame() {
            // A null argument list fits the ()V signature.
            _members.InstanceMethods.InvokeVirtualVoidMethod("reqIFrame.()V", this, null);
        }

        private static global::System.Delegate GetSendVideo_arrayBIJHandler() {
            if (cb_sendVideo_arrayBIJ == null)
                cb_sendVideo_arrayBIJ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIJ_V(n_SendVideo_arrayBIJ));
            return cb_sendVideo_arrayBIJ;
        }

        private static void n_SendVideo_arrayBIJ(IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, int len, long ts) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the whole Java byte array into a new managed array, so the override
            // works on a copy, not on Java's memory.
            var buffer = (byte[])JNIEnv.GetArray(native_buffer, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.SendVideo(buffer, len, ts);
            // Copies the managed array back into the Java array after the override, so changes the
            // override makes to buffer are seen by the Java caller. A null buffer skips this
            // copy-back.
            if (buffer != null)
                JNIEnv.CopyArray(buffer, native_buffer);
        }

        [Register("sendVideo", "([BIJ)V", "GetSendVideo_arrayBIJHandler")]
        public virtual unsafe void SendVideo(byte[] buffer, int len, long ts) {
            // NewArray copies the entire managed buffer into a new Java byte array, whatever len
            // is. A 65536-byte buffer sent with len 1000 still copies 65536 bytes in and 65536
            // bytes back out per call.
            IntPtr native_buffer = JNIEnv.NewArray(buffer);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_buffer);
                __args[1] = new JniArgumentValue(len);
                __args[2] = new JniArgumentValue(ts);
                _members.InstanceMethods.InvokeVirtualVoidMethod("sendVideo.([BIJ)V", this, __args);
            } finally {
                // Copy-back and deletion happen only for a non-null buffer. After the call, any
                // bytes Java wrote into its array overwrite the managed buffer.
                if (buffer != null) {
                    JNIEnv.CopyArray(native_buffer, buffer);
                    JNIEnv.DeleteLocalRef(native_buffer);
                }
                // Keeps buffer reachable until the copy-back has finished.
                GC.KeepAlive(buffer);
            }
        }

        private static global::System.Delegate GetUninitHandler() {
            if (cb_uninit == null)
                cb_uninit = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_Uninit));
            return cb_uninit;
        }

        /// <summary>
        /// Takes no arguments beyond the instance and forwards to the managed override.
        /// </summary>
        private static void n_Uninit(IntPtr jnienv, IntPtr native__this) {
            var __this = Java.Lang.Object.GetObject<AllaNexModule>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Uninit();
        }

        [Register("uninit", "()V", "GetUninitHandler")]
        public virtual unsafe void Uninit() {
            // Void and argument-free like ReqIFrame; any cleanup happens inside the Java method
            // this calls.
            _members.InstanceMethods.InvokeVirtualVoidMethod("uninit.()V", this, null);
        }
    }
}
