/*
 * Wraps a Java parameter object that holds a sender's settings (name, transmission type, player
 * mode, frame rate, bitrate, GOP, resolution, auto-discovery flag and license key) so managed code
 * can build and read it. Each constructor packs its arguments into a JNI argument array and
 * creates the Java instance through the shared peer-member table, then adopts the returned
 * reference as this wrapper's handle. The properties call the Java accessors by name and signature
 * through that same table, so every value lives in the Java object rather than in managed fields.
 * For calls from Java, each accessor has a static connector that caches a delegate, and a static
 * n_ callback that finds the managed wrapper for an incoming Java reference and forwards to the
 * virtual property.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Pelvimex.Project.Sender
{
    /// <summary>
    /// DoNotGenerateAcw tells the build not to generate a Java class for this type, because
    /// com/pelvimex/project/sender/AllaNexSenderPara already exists in the Java library. The Register
    /// name must match that class exactly.
    /// </summary>
    [Register("com/pelvimex/project/sender/AllaNexSenderPara", DoNotGenerateAcw = true)]
    public class AllaNexSenderPara : Object
    {
        /// <summary>
        /// One member table shared by all instances of this type. It resolves the Java class by the
        /// given name, caches constructor and method IDs under their encoded member strings, and
        /// pairs that class with this managed type. The class name must equal the one in the
        /// Register attribute, or every lookup targets the wrong class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/pelvimex/project/sender/AllaNexSenderPara", typeof(AllaNexSenderPara));

        /// <summary>
        /// Cached delegate for Java-to-managed calls of getAutodiscover, null until its connector
        /// first runs; each cb_ field below plays the same role for one Java accessor.
        /// </summary>
        static System.Delegate cb_getAutodiscover;
        static System.Delegate cb_getBitrate;
        /// <summary>
        /// The _I suffix marks the setter's single int parameter, matching its (I)V signature.
        /// </summary>
        static System.Delegate cb_setBitrate_I;
        static System.Delegate cb_getFrameRate;
        static System.Delegate cb_setFrameRate_I;
        static System.Delegate cb_getGop;
        static System.Delegate cb_setGop_I;
        static System.Delegate cb_getLicenseKey;
        static System.Delegate cb_getName;
        /// <summary>
        /// The suffix spells the JNI parameter type java/lang/String with separators turned into
        /// underscores, which keeps fields for same-named overloads apart.
        /// </summary>
        static System.Delegate cb_setName_Ljava_lang_String_;
        static System.Delegate cb_getPlayerMode;
        static System.Delegate cb_setPlayerMode_Lcom_pelvimex_project_sender_PlayMode_;
        static System.Delegate cb_getResolution;
        static System.Delegate cb_getTranType;
        static System.Delegate cb_setTranType_Lcom_pelvimex_project_sender_TranType_;

        /// <summary>
        /// Raw JNI handle of the bound Java class; it stays owned by _members, so callers only
        /// borrow it.
        /// </summary>
        internal static System.IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Lets the base Object and the interop helpers reach this type's member table; hidden from
        /// the debugger and editor because callers never need it directly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base Object which Java class and managed type
        /// this wrapper binds; both come from _members, so they cannot disagree.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            // ManagedPeerType is the type given when _members was built, so even a managed
            // subclass reports this binding's type here rather than its own.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java instance, for example when GetObject meets
        /// a Java reference with no live wrapper; transfer says whether the wrapper takes over the
        /// given reference.
        /// </summary>
        protected AllaNexSenderPara(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Used for creating app network init parameters.
        /// Create by 2025/04/10
        /// </summary>
        /// <param name="name">AllaNexSender name, This parameter is used for device discovery and identification</param>
        /// <param name="tranType">Transmission type. Currently only supports TCP.</param>
        /// <param name="playerMode">Player mode (single-screen, PIP mode, multi-screen mode)</param>
        /// <param name="frameRate">Frame rate</param>
        /// <param name="bitrate">Bitrate</param>
        [Register(".ctor", "(Ljava/lang/String;Lcom/pelvimex/project/sender/TranType;Lcom/pelvimex/project/sender/PlayMode;IILcom/pelvimex/project/sender/Resolution;Ljava/lang/Boolean;)V", "")]
        public unsafe AllaNexSenderPara(string name, TranType tranType, PlayMode playerMode, int frameRate, int bitrate, Resolution resolution, Boolean autodiscover)
            : base(System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When Java creates the object first and then activates the managed wrapper, the
            // handle is already set by the time this body runs; returning keeps a second Java
            // instance from being created.
            if (Handle != System.IntPtr.Zero)
                return;

            // Converts the managed name into a JNI local reference to a java.lang.String; the
            // finally block releases it whether or not creation succeeds, since local references
            // are a limited per-frame resource.
            System.IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[7];
                args[0] = new JniArgumentValue(nativeName);
                // A null wrapper is passed as a zero handle, which Java receives as a null
                // reference; otherwise the wrapper's handle is lent for the call, not transferred.
                args[1] = new JniArgumentValue(tranType == null ? System.IntPtr.Zero : tranType.Handle);
                args[2] = new JniArgumentValue(playerMode == null ? System.IntPtr.Zero : playerMode.Handle);
                args[3] = new JniArgumentValue(frameRate);
                args[4] = new JniArgumentValue(bitrate);
                args[5] = new JniArgumentValue(resolution == null ? System.IntPtr.Zero : resolution.Handle);
                // autodiscover is a Java.Lang.Boolean wrapper to match Ljava/lang/Boolean; in the
                // signature, so it travels as an object handle and may be null, unlike a primitive
                // bool.
                args[6] = new JniArgumentValue(autodiscover == null ? System.IntPtr.Zero : autodiscover.Handle);
                // StartCreateInstance and FinishCreateInstance work as a pair and must get the
                // same signature and arguments. The handle is set between them so that Java code
                // calling back into managed code during construction finds this wrapper.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Lcom/pelvimex/project/sender/TranType;Lcom/pelvimex/project/sender/PlayMode;IILcom/pelvimex/project/sender/Resolution;Ljava/lang/Boolean;)V", GetType(), args);
                // TransferLocalRef makes the wrapper take over the local reference, keep its own
                // longer-lived reference and release the local one, so reference needs no separate
                // cleanup.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Lcom/pelvimex/project/sender/TranType;Lcom/pelvimex/project/sender/PlayMode;IILcom/pelvimex/project/sender/Resolution;Ljava/lang/Boolean;)V", this, args);
            }
            finally
            {
                // Deleting here only drops this frame's local reference; if the Java object stores
                // the name, it holds its own reference to the string.
                JNIEnv.DeleteLocalRef(nativeName);
                // Only raw handles were copied into args, so these calls keep the wrappers
                // reachable until the JNI calls are done; a wrapper collected earlier could
                // release its handle while Java still reads it.
                System.GC.KeepAlive(tranType);
                System.GC.KeepAlive(playerMode);
                System.GC.KeepAlive(resolution);
                System.GC.KeepAlive(autodiscover);
            }
        }

        /// <summary>
        /// Used for creating app network init parameters.
        /// Create by 2025/04/10
        /// </summary>
        /// <param name="name">AllaNexSender name, This parameter is used for device discovery and identification</param>
        /// <param name="tranType">Transmission type. Currently only supports TCP.</param>
        /// <param name="playerMode">Player mode (single-screen, PIP mode, multi-screen mode)</param>
        /// <param name="frameRate">Frame rate</param>
        /// <param name="bitrate">Bitrate</param>
        /// <param name="gop">Set the IDR keyframe interval for encoding in units of frames</param>
        /// <param name="resolution">Resolution</param>
        /// <param name="autodiscover">open automatic discovery</param>
        [Register(".ctor", "(Ljava/lang/String;Lcom/pelvimex/project/sender/TranType;Lcom/pelvimex/project/sender/PlayMode;IILcom/pelvimex/project/sender/Resolution;Ljava/lang/Boolean;I)V", "")]
        public unsafe AllaNexSenderPara(string name, TranType tranType, PlayMode playerMode, int frameRate, int bitrate, Resolution resolution, Boolean autodiscover,int gop)
            : base(System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same activation guard as the seven-argument constructor.
            if (Handle != System.IntPtr.Zero)
                return;

            System.IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                // Eight slots: the seven of the shorter overload plus gop as a trailing int. For
                // example, gop 60 with frameRate 30 asks for an IDR keyframe every 60 frames,
                // which is every two seconds.
                JniArgumentValue* args = stackalloc JniArgumentValue[8];
                args[0] = new JniArgumentValue(nativeName);
                args[1] = new JniArgumentValue(tranType == null ? System.IntPtr.Zero : tranType.Handle);
                args[2] = new JniArgumentValue(playerMode == null ? System.IntPtr.Zero : playerMode.Handle);
                args[3] = new JniArgumentValue(frameRate);
                args[4] = new JniArgumentValue(bitrate);
                args[5] = new JniArgumentValue(resolution == null ? System.IntPtr.Zero : resolution.Handle);
                args[6] = new JniArgumentValue(autodiscover == null ? System.IntPtr.Zero : autodiscover.Handle);
                args[7] = new JniArgumentValue(gop);
                // This signature differs from the seven-argument one only by the trailing I, which
                // is how JNI picks this Java constructor overload.
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Lcom/pelvimex/project/sender/TranType;Lcom/pelvimex/project/sender/PlayMode;IILcom/pelvimex/project/sender/Resolution;Ljava/lang/Boolean;I)V", GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Lcom/pelvimex/project/sender/TranType;Lcom/pelvimex/project/sender/PlayMode;IILcom/pelvimex/project/sender/Resolution;Ljava/lang/Boolean;I)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
                System.GC.KeepAlive(tranType);
                System.GC.KeepAlive(playerMode);
                System.GC.KeepAlive(resolution);
                System.GC.KeepAlive(autodiscover);
            }
        }

        /// <summary>
        /// Used for creating app network init parameters.
        /// Create by 2025/04/10
        /// </summary>
        /// <param name="name">AllaNexSender name, This parameter is used for device discovery and identification</param>
        /// <param name="tranType">Transmission type. Currently only supports TCP.</param>
        /// <param name="playerMode">Player mode (single-screen, PIP mode, multi-screen mode)</param>
        /// <param name="frameRate">Frame rate</param>
        /// <param name="bitrate">Bitrate</param>
        /// <param name="resolution">Resolution</param>
        /// <param name="autodiscover">open automatic discovery</param>
        /// <param name="licenseKey">Platform auth key</param>
        [Register(".ctor", "(Ljava/lang/String;Lcom/pelvimex/project/sender/TranType;Lcom/pelvimex/project/sender/PlayMode;IILcom/pelvimex/project/sender/Resolution;Ljava/lang/Boolean;Ljava/lang/String;)V", "")]
        public unsafe AllaNexSenderPara(string name, TranType tranType, PlayMode playerMode, int frameRate, int bitrate, Resolution resolution, Boolean autodiscover, string licenseKey)
            : base(System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != System.IntPtr.Zero)
                return;

            System.IntPtr nativeName = JNIEnv.NewString(name);
            // The license key becomes its own local java.lang.String reference and is released
            // next to nativeName in the finally block.
            System.IntPtr nativeLicenseKey = JNIEnv.NewString(licenseKey);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[8];
                args[0] = new JniArgumentValue(nativeName);
                args[1] = new JniArgumentValue(tranType == null ? System.IntPtr.Zero : tranType.Handle);
                args[2] = new JniArgumentValue(playerMode == null ? System.IntPtr.Zero : playerMode.Handle);
                args[3] = new JniArgumentValue(frameRate);
                args[4] = new JniArgumentValue(bitrate);
                args[5] = new JniArgumentValue(resolution == null ? System.IntPtr.Zero : resolution.Handle);
                args[6] = new JniArgumentValue(autodiscover == null ? System.IntPtr.Zero : autodiscover.Handle);
                // The string in slot 7 matches the trailing Ljava/lang/String; and sets this
                // overload apart from the gop one, which has an int in the same position.
                args[7] = new JniArgumentValue(nativeLicenseKey);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Lcom/pelvimex/project/sender/TranType;Lcom/pelvimex/project/sender/PlayMode;IILcom/pelvimex/project/sender/Resolution;Ljava/lang/Boolean;Ljava/lang/String;)V", GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Lcom/pelvimex/project/sender/TranType;Lcom/pelvimex/project/sender/PlayMode;IILcom/pelvimex/project/sender/Resolution;Ljava/lang/Boolean;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
                JNIEnv.DeleteLocalRef(nativeLicenseKey);
                System.GC.KeepAlive(tranType);
                System.GC.KeepAlive(playerMode);
                System.GC.KeepAlive(resolution);
                System.GC.KeepAlive(autodiscover);
            }
        }

        /// <summary>
        /// Connector named by the Register attribute on the Autodiscover getter. The runtime calls
        /// it by name when it registers native methods for a Java class that backs a managed
        /// subclass; it builds the delegate on first use and reuses the cached one afterwards.
        /// </summary>
        static System.Delegate GetGetAutodiscoverHandler()
        {
            if (cb_getAutodiscover == null)
                cb_getAutodiscover = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAutodiscover));
            return cb_getAutodiscover;
        }

        /// <summary>
        /// Called from Java. It resolves the managed wrapper for the Java this and reads the
        /// virtual property, so a managed override is what Java sees; DoNotTransfer because the
        /// reference belongs to the caller's JNI frame.
        /// </summary>
        static System.IntPtr n_GetAutodiscover(System.IntPtr jnienv, System.IntPtr native__this)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a fresh local reference to the Boolean, which the JNI
            // return path then owns.
            return JNIEnv.ToLocalJniHandle(__this.Autodiscover);
        }

        /// <summary>
        /// Only a getter is bound, so managed code can set the flag only through a constructor.
        /// </summary>
        public virtual unsafe Boolean Autodiscover
        {
            [Register("getAutodiscover", "()Ljava/lang/Boolean;", "GetGetAutodiscoverHandler")]
            get
            {
                // The member string is the method name, a dot, then its JNI signature; _members
                // uses it as the key for the cached method ID, so both parts must match the Java
                // method exactly.
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAutodiscover.()Ljava/lang/Boolean;", this, null);
                // TransferLocalRef lets GetObject take over and release the returned local
                // reference, reusing an existing wrapper for that Java object or creating one.
                return GetObject<Boolean>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static System.Delegate GetGetBitrateHandler()
        {
            if (cb_getBitrate == null)
                cb_getBitrate = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetBitrate));
            return cb_getBitrate;
        }

        /// <summary>
        /// Primitive results need no reference handling; the int goes back to Java by value.
        /// </summary>
        static int n_GetBitrate(System.IntPtr jnienv, System.IntPtr native__this)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Bitrate;
        }

        /// <summary>
        /// Connector for setBitrate; _JniMarshal_PPI_V is the shape of JNIEnv, this and one int,
        /// returning void.
        /// </summary>
        static System.Delegate GetSetBitrate_IHandler()
        {
            if (cb_setBitrate_I == null)
                cb_setBitrate_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetBitrate_I));
            return cb_setBitrate_I;
        }

        static void n_SetBitrate_I(System.IntPtr jnienv, System.IntPtr native__this, int bitrate)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual setter, so a managed override sees values that Java code
            // writes.
            __this.Bitrate = bitrate;
        }

        /// <summary>
        /// Both accessors forward to the Java getter and setter, so the value is held in the Java
        /// object and not in a managed field.
        /// </summary>
        public virtual unsafe int Bitrate
        {
            [Register("getBitrate", "()I", "GetGetBitrateHandler")]
            get
            {
                // A null argument pointer is how a JNI method with no parameters is called.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getBitrate.()I", this, null);
            }
            [Register("setBitrate", "(I)V", "GetSetBitrate_IHandler")]
            set
            {
                // One stack slot for the single int of (I)V; the pointer only has to live for this
                // call, since the value is passed by copy.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setBitrate.(I)V", this, args);
            }
        }

        static System.Delegate GetGetFrameRateHandler()
        {
            if (cb_getFrameRate == null)
                cb_getFrameRate = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFrameRate));
            return cb_getFrameRate;
        }

        static int n_GetFrameRate(System.IntPtr jnienv, System.IntPtr native__this)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FrameRate;
        }

        static System.Delegate GetSetFrameRate_IHandler()
        {
            if (cb_setFrameRate_I == null)
                cb_setFrameRate_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetFrameRate_I));
            return cb_setFrameRate_I;
        }

        static void n_SetFrameRate_I(System.IntPtr jnienv, System.IntPtr native__this, int frameRate)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.FrameRate = frameRate;
        }

        /// <summary>
        /// Same forwarding pattern as Bitrate, with getFrameRate and setFrameRate as the Java
        /// targets.
        /// </summary>
        public virtual unsafe int FrameRate
        {
            [Register("getFrameRate", "()I", "GetGetFrameRateHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getFrameRate.()I", this, null);
            }
            [Register("setFrameRate", "(I)V", "GetSetFrameRate_IHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setFrameRate.(I)V", this, args);
            }
        }

        static System.Delegate GetGetGopHandler()
        {
            if (cb_getGop == null)
                cb_getGop = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetGop));
            return cb_getGop;
        }

        static int n_GetGop(System.IntPtr jnienv, System.IntPtr native__this)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Gop;
        }

        static System.Delegate GetSetGop_IHandler()
        {
            if (cb_setGop_I == null)
                cb_setGop_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetGop_I));
            return cb_setGop_I;
        }

        static void n_SetGop_I(System.IntPtr jnienv, System.IntPtr native__this, int gop)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Gop = gop;
        }

        /// <summary>
        /// Keyframe interval in frames, per the constructor docs; for example, 30 at a frame rate
        /// of 30 gives one IDR frame per second.
        /// </summary>
        public virtual unsafe int Gop
        {
            [Register("getGop", "()I", "GetGetGopHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getGop.()I", this, null);
            }
            [Register("setGop", "(I)V", "GetSetGop_IHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGop.(I)V", this, args);
            }
        }

        static System.Delegate GetGetLicenseKeyHandler()
        {
            if (cb_getLicenseKey == null)
                cb_getLicenseKey = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLicenseKey));
            return cb_getLicenseKey;
        }

        /// <summary>
        /// Strings go back to Java as a new local java.lang.String built from the managed value,
        /// not through ToLocalJniHandle, since string has no Java peer to lend.
        /// </summary>
        static System.IntPtr n_GetLicenseKey(System.IntPtr jnienv, System.IntPtr native__this)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.LicenseKey);
        }

        /// <summary>
        /// Only a getter is bound, so from managed code the key can be set only through the
        /// constructor overload that takes licenseKey.
        /// </summary>
        public virtual unsafe string LicenseKey
        {
            [Register("getLicenseKey", "()Ljava/lang/String;", "GetGetLicenseKeyHandler")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLicenseKey.()Ljava/lang/String;", this, null);
                // GetString copies the Java characters into a managed string, and TransferLocalRef
                // makes it release the local reference afterwards.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static System.Delegate GetGetNameHandler()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetName));
            return cb_getName;
        }

        static System.IntPtr n_GetName(System.IntPtr jnienv, System.IntPtr native__this)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Name);
        }

        static System.Delegate GetSetName_Ljava_lang_String_Handler()
        {
            if (cb_setName_Ljava_lang_String_ == null)
                cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetName_Ljava_lang_String_));
            return cb_setName_Ljava_lang_String_;
        }

        static void n_SetName_Ljava_lang_String_(System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_name)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming java.lang.String is copied into a managed string; DoNotTransfer leaves
            // the caller's reference untouched.
            string name = JNIEnv.GetString(native_name, JniHandleOwnership.DoNotTransfer);
            __this.Name = name;
        }

        public virtual unsafe string Name
        {
            [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getName.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
            set
            {
                // A local reference is built for this one call and deleted in finally, so repeated
                // assignments do not pile up local references on the current thread.
                System.IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setName.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        static System.Delegate GetGetPlayerModeHandler()
        {
            if (cb_getPlayerMode == null)
                cb_getPlayerMode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPlayerMode));
            return cb_getPlayerMode;
        }

        static System.IntPtr n_GetPlayerMode(System.IntPtr jnienv, System.IntPtr native__this)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.PlayerMode);
        }

        static System.Delegate GetSetPlayerMode_Lcom_pelvimex_project_sender_PlayMode_Handler()
        {
            if (cb_setPlayerMode_Lcom_pelvimex_project_sender_PlayMode_ == null)
                cb_setPlayerMode_Lcom_pelvimex_project_sender_PlayMode_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetPlayerMode_Lcom_pelvimex_project_sender_PlayMode_));
            return cb_setPlayerMode_Lcom_pelvimex_project_sender_PlayMode_;
        }

        static void n_SetPlayerMode_Lcom_pelvimex_project_sender_PlayMode_(System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_playerMode)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject maps the incoming reference to a PlayMode wrapper, reusing one if it
            // exists; DoNotTransfer because the reference is borrowed from the caller.
            PlayMode playerMode = GetObject<PlayMode>(native_playerMode, JniHandleOwnership.DoNotTransfer);
            __this.PlayerMode = playerMode;
        }

        public virtual unsafe PlayMode PlayerMode
        {
            [Register("getPlayerMode", "()Lcom/pelvimex/project/sender/PlayMode;", "GetGetPlayerModeHandler")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getPlayerMode.()Lcom/pelvimex/project/sender/PlayMode;", this, null);
                return GetObject<PlayMode>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setPlayerMode", "(Lcom/pelvimex/project/sender/PlayMode;)V", "GetSetPlayerMode_Lcom_pelvimex_project_sender_PlayMode_Handler")]
            set
            {
                // No local reference is created here, so the finally block only keeps value
                // reachable until Java has read its handle.
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null value becomes a zero handle, which Java receives as a null argument
                    // to setPlayerMode.
                    args[0] = new JniArgumentValue(value == null ? System.IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setPlayerMode.(Lcom/pelvimex/project/sender/PlayMode;)V", this, args);
                }
                finally
                {
                    System.GC.KeepAlive(value);
                }
            }
        }

        static System.Delegate GetGetResolutionHandler()
        {
            if (cb_getResolution == null)
                cb_getResolution = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetResolution));
            return cb_getResolution;
        }

        static System.IntPtr n_GetResolution(System.IntPtr jnienv, System.IntPtr native__this)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Resolution);
        }

        /// <summary>
        /// Only a getter is bound, so from managed code the resolution can be chosen only through a
        /// constructor.
        /// </summary>
        public virtual unsafe Resolution Resolution
        {
            [Register("getResolution", "()Lcom/pelvimex/project/sender/Resolution;", "GetGetResolutionHandler")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getResolution.()Lcom/pelvimex/project/sender/Resolution;", this, null);
                return GetObject<Resolution>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static System.Delegate GetGetTranTypeHandler()
        {
            if (cb_getTranType == null)
                cb_getTranType = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetTranType));
            return cb_getTranType;
        }

        static System.IntPtr n_GetTranType(System.IntPtr jnienv, System.IntPtr native__this)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.TranType);
        }

        static System.Delegate GetSetTranType_Lcom_pelvimex_project_sender_TranType_Handler()
        {
            if (cb_setTranType_Lcom_pelvimex_project_sender_TranType_ == null)
                cb_setTranType_Lcom_pelvimex_project_sender_TranType_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetTranType_Lcom_pelvimex_project_sender_TranType_));
            return cb_setTranType_Lcom_pelvimex_project_sender_TranType_;
        }

        static void n_SetTranType_Lcom_pelvimex_project_sender_TranType_(System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_tranType)
        {
            AllaNexSenderPara __this = GetObject<AllaNexSenderPara>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same borrowed-reference lookup as the PlayMode callback, this time producing a
            // TranType wrapper.
            TranType tranType = GetObject<TranType>(native_tranType, JniHandleOwnership.DoNotTransfer);
            __this.TranType = tranType;
        }

        public virtual unsafe TranType TranType
        {
            [Register("getTranType", "()Lcom/pelvimex/project/sender/TranType;", "GetGetTranTypeHandler")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getTranType.()Lcom/pelvimex/project/sender/TranType;", this, null);
                return GetObject<TranType>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setTranType", "(Lcom/pelvimex/project/sender/TranType;)V", "GetSetTranType_Lcom_pelvimex_project_sender_TranType_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null value becomes a zero handle, so Java receives null; otherwise the
                    // wrapper's handle is lent for the call only.
                    args[0] = new JniArgumentValue(value == null ? System.IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setTranType.(Lcom/pelvimex/project/sender/TranType;)V", this, args);
                }
                finally
                {
                    System.GC.KeepAlive(value);
                }
            }
        }
    }
}
