/*
 * Lets managed code drive the Java AllaNexSender through JNI. Each member forwards to the Java
 * method or field of the same name through the shared _members table and keeps no managed state of
 * its own. Object arguments are turned into handles, with null becoming a zero handle. Strings
 * become temporary Java strings that are deleted after the call. Managed code reaches the Java
 * object through the static Instance getter, because the only constructor just wraps an existing
 * handle.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Pelvimex.Project.Sender
{
    /// <summary>
    /// The screen-casting sender (one per process, see Instance). Init prepares it with the
    /// parameters and the listener; CreateCtrlSession captures the MediaProjection and sends it to
    /// the receiver at ip:port; DestroyCtrlSession and Uninit stop it. The Conf* and FpsMode fields
    /// tune the stream of the next session.
    /// </summary>
    [Register("com/pelvimex/project/sender/AllaNexSender", DoNotGenerateAcw = true)]
    public class AllaNexSender : Object
    {
        /// <summary>
        /// Caches the Java class lookup for every call below. Each encoded member string
        /// ("name.signature") must match the Java declaration exactly, or the call cannot find its
        /// Java member.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/pelvimex/project/sender/AllaNexSender", typeof(AllaNexSender));

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected AllaNexSender(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public static unsafe AllaNexSender Instance
        {
            [Register("getInstance", "()Lcom/pelvimex/project/sender/AllaNexSender;", "")]
            get
            {
                JniObjectReference reference = _members.StaticMethods.InvokeObjectMethod("getInstance.()Lcom/pelvimex/project/sender/AllaNexSender;", null);
                // TransferLocalRef lets the wrapper take over, and later free, the local reference
                // that getInstance returned. A zero handle from Java yields null.
                return GetObject<AllaNexSender>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("confFps")]
        public int ConfFps
        {
            // Each get and set reads or writes the Java int field directly. Nothing is cached, and
            // no range is checked on the managed side.
            get { return _members.InstanceFields.GetInt32Value("confFps.I", this); }
            set { _members.InstanceFields.SetValue("confFps.I", this, value); }
        }

        [Register("confBitrate")]
        public int ConfBitrate
        {
            get { return _members.InstanceFields.GetInt32Value("confBitrate.I", this); }
            set { _members.InstanceFields.SetValue("confBitrate.I", this, value); }
        }

        [Register("confGop")]
        public int ConfGop
        {
            get { return _members.InstanceFields.GetInt32Value("confGop.I", this); }
            set { _members.InstanceFields.SetValue("confGop.I", this, value); }
        }

        [Register("fpsMode")]
        public int FpsMode
        {
            get { return _members.InstanceFields.GetInt32Value("fpsMode.I", this); }
            set { _members.InstanceFields.SetValue("fpsMode.I", this, value); }
        }

        [Register("init", "(Landroid/content/Context;Lcom/pelvimex/project/sender/AllaNexSenderListener;Lcom/pelvimex/project/sender/AllaNexSenderPara;)Z", "")]
        public unsafe bool Init(Android.Content.Context context, IBJCastSenderListener listener, AllaNexSenderPara para)
        {
            try
            {
                // Three argument slots on the stack, in the order of the Java signature: Context,
                // listener, parameters.
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // A null argument is passed as a zero handle, which Java receives as null.
                args[0] = new JniArgumentValue(context == null ? System.IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(listener == null ? System.IntPtr.Zero : listener.Handle);
                args[2] = new JniArgumentValue(para == null ? System.IntPtr.Zero : para.Handle);
                // Returns the boolean from the Java init unchanged.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("init.(Landroid/content/Context;Lcom/pelvimex/project/sender/AllaNexSenderListener;Lcom/pelvimex/project/sender/AllaNexSenderPara;)Z", this, args);
            }
            finally
            {
                // Keeps all three wrappers reachable until the JNI call has returned, so the GC
                // cannot collect them and release their handles while Java still uses them.
                System.GC.KeepAlive(context);
                System.GC.KeepAlive(listener);
                System.GC.KeepAlive(para);
            }
        }

        [Register("uninit", "()V", "")]
        public unsafe void Uninit()
        {
            // Takes no arguments, so null is passed in place of an argument block.
            _members.InstanceMethods.InvokeVirtualVoidMethod("uninit.()V", this, null);
        }

        [Register("setResolution", "(Lcom/pelvimex/project/sender/Resolution;)V", "")]
        public unsafe void SetResolution(Resolution resolution)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // Same marshalling as the other object arguments: a null resolution reaches Java as
            // null.
            args[0] = new JniArgumentValue(resolution == null ? System.IntPtr.Zero : resolution.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setResolution.(Lcom/pelvimex/project/sender/Resolution;)V", this, args);
        }

        [Register("setPlayerMode", "(Lcom/pelvimex/project/sender/PlayMode;)V", "")]
        public unsafe void SetPlayerMode(PlayMode playerMode)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null playerMode reaches Java as null. Values normally come from the PlayMode
            // getters.
            args[0] = new JniArgumentValue(playerMode == null ? System.IntPtr.Zero : playerMode.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setPlayerMode.(Lcom/pelvimex/project/sender/PlayMode;)V", this, args);
        }

        [Register("createCtrlSession", "(Ljava/lang/String;ILjava/lang/String;Landroid/media/projection/MediaProjection;Ljava/lang/String;)V", "")]
        public unsafe void CreateCtrlSession(string ip, int port, string name, Android.Media.Projection.MediaProjection mediaProjection, string pin)
        {
            // Each string becomes a new Java string local reference before the try block, and a
            // null string becomes a zero handle.
            System.IntPtr nativeIp = JNIEnv.NewString(ip);
            System.IntPtr nativeName = JNIEnv.NewString(name);
            System.IntPtr nativePin = JNIEnv.NewString(pin);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(nativeIp);
                // The port is passed as a plain int. Slot order must follow the signature string
                // exactly: ip, port, name, projection, pin.
                args[1] = new JniArgumentValue(port);
                args[2] = new JniArgumentValue(nativeName);
                args[3] = new JniArgumentValue(mediaProjection == null ? System.IntPtr.Zero : mediaProjection.Handle);
                args[4] = new JniArgumentValue(nativePin);
                _members.InstanceMethods.InvokeVirtualVoidMethod("createCtrlSession.(Ljava/lang/String;ILjava/lang/String;Landroid/media/projection/MediaProjection;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Local references stay alive until the thread returns to Java unless they are
                // deleted, so all three are freed here, even when the call throws.
                JNIEnv.DeleteLocalRef(nativeIp);
                JNIEnv.DeleteLocalRef(nativeName);
                JNIEnv.DeleteLocalRef(nativePin);
                // Only mediaProjection needs KeepAlive, because the strings were passed as
                // separate Java copies.
                System.GC.KeepAlive(mediaProjection);
            }
        }

        [Register("destroyCtrlSession", "()V", "")]
        public unsafe void DestroyCtrlSession()
        {
            // Takes no arguments, like Uninit, and only forwards the call.
            _members.InstanceMethods.InvokeVirtualVoidMethod("destroyCtrlSession.()V", this, null);
        }

        [Register("modifyCtrlSession", "(I)V", "")]
        public unsafe void ModifyCtrlSession(int status)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(status);
            // The status is passed through unchanged. Its meaning is defined by the Java
            // modifyCtrlSession.
            _members.InstanceMethods.InvokeVirtualVoidMethod("modifyCtrlSession.(I)V", this, args);
        }
    }
}
