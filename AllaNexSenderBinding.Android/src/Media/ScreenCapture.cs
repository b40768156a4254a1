/*
 * Exposes a Java screen-capture media filter to managed code and routes calls between the two
 * sides through JNI. Managed calls reach Java through the shared _members table. It looks up each
 * Java method by its name-and-signature string and invokes it virtually on this object's handle.
 * Calls from Java into overridable members come back through the static n_ handlers, which find
 * the managed peer for the JNI handle and call its property or method. Each handler delegate is
 * built on first request and then cached in a static field. The public constructor must create and
 * bind the Java object before any other member is used.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Android.Media.Projection;

namespace Com.Pelvimex.Project.Media
{
    [Register("com/pelvimex/project/media/ScreenCapture", DoNotGenerateAcw = true)]
    public class ScreenCapture : MediaFilter
    {
        /// <summary>
        /// The codec state values run init 0, opened 1, closing 2, closed 3. C# copies const values
        /// into the code that uses them, so these must stay equal to the Java fields named in the
        /// Register attributes.
        /// </summary>
        [Register("codec_state_closed")]
        public const int CodecStateClosed = 3;

        [Register("codec_state_closing")]
        public const int CodecStateClosing = 2;

        [Register("codec_state_init")]
        public const int CodecStateInit = 0;

        [Register("codec_state_opened")]
        public const int CodecStateOpened = 1;

        /// <summary>
        /// Binds the Java class path to this managed type. Every member below resolves its JNI
        /// method through this table, so the path must name the Java class exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/pelvimex/project/media/ScreenCapture", typeof(ScreenCapture));

        /// <summary>
        /// Each cached handler delegate stays null until its Get...Handler method first runs, and
        /// that one instance is reused after that.
        /// </summary>
        static Delegate cb_getGop;
        static Delegate cb_setGop_I;
        static Delegate cb_getName;
        static Delegate cb_onMedia_arrayBIIJ;
        static Delegate cb_onStart;
        static Delegate cb_onStop;
        static Delegate cb_reqIFrame;

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating one. The transfer argument
        /// says whether this wrapper takes over the given reference.
        /// </summary>
        protected ScreenCapture(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/pelvimex/project/media/MediaStream;IIIIILandroid/media/projection/MediaProjection;ILcom/pelvimex/project/media/ScreenCaptureCallback;)V", "")]
        public unsafe ScreenCapture(global::Com.Pelvimex.Project.Media.MediaStream session, int width, int height, int bitRate, int framerate, int dpi, global::Android.Media.Projection.MediaProjection mediaProjection, int gop, global::Com.Pelvimex.Project.Media.IScreenCaptureCallback callback) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists, for example when the
            // constructor runs while wrapping an instance created from Java. Returning here keeps
            // a second Java object from being created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // The nine slots follow the order of the JNI constructor signature. A null
                // session, projection or callback is passed as a zero handle, which Java receives
                // as null.
                var __args = stackalloc JniArgumentValue[9 ];

                __args[0]= new JniArgumentValue(session is null ? IntPtr.Zero : ((Java.Lang.Object) session).Handle);
                __args[1]= new JniArgumentValue(width);
                __args[2]= new JniArgumentValue(height);
                __args[3]= new JniArgumentValue(bitRate);
                __args[4]= new JniArgumentValue(framerate);
                __args[5]= new JniArgumentValue(dpi);
                __args[6]= new JniArgumentValue(mediaProjection is null ? IntPtr.Zero : ((Java.Lang.Object) mediaProjection).Handle);
                __args[7]= new JniArgumentValue(gop);
                __args[8]= new JniArgumentValue(callback is null ? IntPtr.Zero : ((Java.Lang.Object) (callback)).Handle);

                // Creation happens in two steps. StartCreateInstance allocates the Java object for
                // this.GetType(), so a managed subclass gets its matching Java class. SetHandle
                // then takes ownership of the returned local reference. FinishCreateInstance runs
                // the Java constructor only after that, so callbacks made during construction
                // already find this peer.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pelvimex/project/media/MediaStream;IIIIILandroid/media/projection/MediaProjection;ILcom/pelvimex/project/media/ScreenCaptureCallback;)V", this.GetType(), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/pelvimex/project/media/MediaStream;IIIIILandroid/media/projection/MediaProjection;ILcom/pelvimex/project/media/ScreenCaptureCallback;)V", this, __args);
            }
            finally{
                // Keeps the managed wrappers reachable until the JNI calls return, so their Java
                // references stay valid while the handles are in use.
                GC.KeepAlive (session);
                GC.KeepAlive (mediaProjection);
                GC.KeepAlive (callback);
            }
        }

        static Delegate GetGetGopHandler()
        {
            if (cb_getGop == null)
                cb_getGop = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_I(n_GetGop));
            return cb_getGop;
        }

        /// <summary>
        /// Called from Java. It finds the managed peer without taking ownership of the reference,
        /// so a managed override of Gop runs in place of the Java getter.
        /// </summary>
        static int n_GetGop(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ScreenCapture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Gop;
        }

        static Delegate GetSetGop_IHandler()
        {
            if (cb_setGop_I == null)
                cb_setGop_I = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPI_V(n_SetGop_I));
            return cb_setGop_I;
        }

        static void n_SetGop_I(IntPtr jnienv, IntPtr native__this, int gop)
        {
            var __this = Java.Lang.Object.GetObject<ScreenCapture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Gop = gop;
        }

        /// <summary>
        /// Both accessors pass the value straight to Java getGop and setGop. No range is checked on
        /// this side.
        /// </summary>
        public virtual unsafe int Gop {
            [Register("getGop", "()I", "GetGetGopHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getGop.()I", this, null);
            }
            [Register("setGop", "(I)V", "GetSetGop_IHandler")]
            set {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGop.(I)V", this, __args);
            }
        }

        static Delegate GetGetNameHandler()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_GetName));
            return cb_getName;
        }

        /// <summary>
        /// Returns a new Java string that holds a copy of the managed Name, which may come from a
        /// managed override.
        /// </summary>
        static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ScreenCapture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Name);
        }

        public override unsafe string Name {
            [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getName.()Ljava/lang/String;", this, null);
                // GetString copies the Java string into a managed string and releases the local
                // reference it takes over.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetOnMedia_arrayBIIJHandler()
        {
            if (cb_onMedia_arrayBIIJ == null)
                cb_onMedia_arrayBIIJ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPLIIJ_I(n_OnMedia_arrayBIIJ));
            return cb_onMedia_arrayBIIJ;
        }

        /// <summary>
        /// The Java array is copied into a managed byte[] so the override can work on it. The array
        /// is then copied back so Java sees any changes. The whole array is copied both ways,
        /// whatever offset and size are: with a 1024-byte buffer, offset 4 and size 100, all 1024
        /// bytes move each way.
        /// </summary>
        static int n_OnMedia_arrayBIIJ(IntPtr jnienv, IntPtr native__this, IntPtr native_data, int offset, int size, long ts)
        {
            var __this = Java.Lang.Object.GetObject<ScreenCapture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var data = (byte[])JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.OnMedia(data, offset, size, ts);
            if (data != null)
                JNIEnv.CopyArray(data, native_data);
            return __ret;
        }

        [Register("onMedia", "([BIIJ)I", "GetOnMedia_arrayBIIJHandler")]
        public override unsafe int OnMedia(byte[] data, int offset, int size, long ts)
        {
            // Copies data into a new Java array before the call. When data is null, nothing is
            // copied back or deleted.
            IntPtr native_data = JNIEnv.NewArray(data);
            try {
                var __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(native_data);
                __args[1] = new JniArgumentValue(offset);
                __args[2] = new JniArgumentValue(size);
                __args[3] = new JniArgumentValue(ts);
                return _members.InstanceMethods.InvokeVirtualInt32Method("onMedia.([BIIJ)I", this, __args);
            } finally {
                // Copying back after the Java call lets the caller's array reflect any writes Java
                // made. The local reference is then deleted so repeated media calls do not build
                // up local references.
                if (data != null) {
                    JNIEnv.CopyArray(native_data, data);
                    JNIEnv.DeleteLocalRef(native_data);
                }
                GC.KeepAlive(data);
            }
        }

        static Delegate GetOnStartHandler()
        {
            if (cb_onStart == null)
                cb_onStart = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_Z(n_OnStart));
            return cb_onStart;
        }

        /// <summary>
        /// Returns the managed OnStart result to the Java caller as its boolean.
        /// </summary>
        static bool n_OnStart(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ScreenCapture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OnStart();
        }

        [Register("onStart", "()Z", "GetOnStartHandler")]
        public override unsafe bool OnStart()
        {
            // Returns whatever the Java onStart method reports. The value is passed through
            // unchanged.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("onStart.()Z", this, null);
        }

        static Delegate GetOnStopHandler()
        {
            if (cb_onStop == null)
                cb_onStop = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_V(n_OnStop));
            return cb_onStop;
        }

        /// <summary>
        /// Java stop calls reach a managed override through this handler, resolved the same way as
        /// the other handlers.
        /// </summary>
        static void n_OnStop(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ScreenCapture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnStop();
        }

        [Register("onStop", "()V", "GetOnStopHandler")]
        public override unsafe void OnStop()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("onStop.()V", this, null);
        }

        static Delegate GetReqIFrameHandler()
        {
            if (cb_reqIFrame == null)
                cb_reqIFrame = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_V(n_ReqIFrame));
            return cb_reqIFrame;
        }

        /// <summary>
        /// Called from Java to run a managed override of ReqIFrame on the resolved peer.
        /// </summary>
        static void n_ReqIFrame(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<ScreenCapture>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ReqIFrame();
        }

        /// <summary>
        /// Forwards to Java reqIFrame with no arguments and no result, so its effect can only be
        /// seen on the Java side.
        /// </summary>
        [Register("reqIFrame", "()V", "GetReqIFrameHandler")]
        public virtual unsafe void ReqIFrame()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("reqIFrame.()V", this, null);
        }
    }
}
