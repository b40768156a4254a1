/*
 * Wraps the Java class cn/jzvd/JZMediaSystem so that C# code can drive a Java media player object
 * and receive its callbacks. Calls flow two ways. Each public member packs its arguments into JNI
 * values and invokes the Java method of the same name through the shared _members table. Each
 * static n_ method is the entry Java uses to reach a managed override: it finds the managed peer
 * and calls the virtual member. The Get...Handler connectors create those entry delegates lazily
 * and cache them in the cb_ fields.
 */
using System;
using Android.Views;
using Android.Graphics;
using Android.Media;
using Android.Runtime;
using Java.Interop;

namespace CN.Jzvd
{
    /// <summary>
    /// Binds this type to the Java class cn/jzvd/JZMediaSystem. DoNotGenerateAcw means no Java
    /// callable wrapper is produced for this type itself, because the Java class already exists and
    /// this type only wraps it. The listener interfaces let the On* members stand in for the
    /// MediaPlayer callback contracts.
    /// </summary>
    [Register("cn/jzvd/JZMediaSystem", DoNotGenerateAcw = true)]
    public class JZMediaSystem : JZMediaInterface, Android.Media.MediaPlayer.IOnBufferingUpdateListener, Android.Media.MediaPlayer.IOnCompletionListener, Android.Media.MediaPlayer.IOnErrorListener, Android.Media.MediaPlayer.IOnInfoListener, Android.Media.MediaPlayer.IOnPreparedListener, Android.Media.MediaPlayer.IOnSeekCompleteListener, Android.Media.MediaPlayer.IOnVideoSizeChangedListener
    {
        /// <summary>
        /// Each cb_ field caches the delegate for one overridable Java method. It stays null until
        /// its Get...Handler connector first runs, and is then reused. Holding it in a static keeps
        /// the delegate reachable for as long as native code may call through it.
        /// </summary>
        static System.Delegate cb_getCurrentPosition;
        static System.Delegate cb_getDuration;
        static System.Delegate cb_isPlaying;
        static System.Delegate cb_onBufferingUpdate_Landroid_media_MediaPlayer_I;
        static System.Delegate cb_onCompletion_Landroid_media_MediaPlayer_;
        static System.Delegate cb_onError_Landroid_media_MediaPlayer_II;
        static System.Delegate cb_onInfo_Landroid_media_MediaPlayer_II;
        static System.Delegate cb_onPrepared_Landroid_media_MediaPlayer_;
        static System.Delegate cb_onSeekComplete_Landroid_media_MediaPlayer_;
        static System.Delegate cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II;
        static System.Delegate cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_;
        static System.Delegate cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II;
        static System.Delegate cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_;
        static System.Delegate cb_onVideoSizeChanged_Landroid_media_MediaPlayer_II;
        static System.Delegate cb_pause;
        static System.Delegate cb_prepare;
        static System.Delegate cb_release;
        static System.Delegate cb_seekTo_J;
        static System.Delegate cb_setSpeed_F;
        static System.Delegate cb_setSurface_Landroid_view_Surface_;
        static System.Delegate cb_setVolume_FF;
        static System.Delegate cb_start;

        /// <summary>
        /// Reads and writes the Java instance field mediaPlayer directly, without calling any Java
        /// getter or setter. The encoded string joins the field name with its JNI type signature.
        /// </summary>
        [Register("mediaPlayer")]
        public Android.Media.MediaPlayer MediaPlayer
        {
            get
            {
                // GetObjectValue returns a local reference to the field's value. TransferLocalRef
                // hands that local reference to the wrapper, which releases it, so nothing leaks
                // per read. If the field is null, the handle is zero and GetObject yields null.
                return Java.Lang.Object.GetObject<Android.Media.MediaPlayer>(_members.InstanceFields.GetObjectValue("mediaPlayer.Landroid/media/MediaPlayer;", (Java.Interop.IJavaPeerable)this).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // Makes a fresh local reference for the new value. A null value gives a zero
                // handle, which stores Java null in the field.
                IntPtr native_value = Android.Runtime.JNIEnv.ToLocalJniHandle((Android.Runtime.IJavaObject)value);
                try
                {
                    // The JniObjectReference only carries the raw handle into the field write.
                    // Invalid marks that this wrapper does not own it, so releasing it is left to
                    // the finally block.
                    _members.InstanceFields.SetValue("mediaPlayer.Landroid/media/MediaPlayer;", (Java.Interop.IJavaPeerable)this, new Java.Interop.JniObjectReference(native_value, Java.Interop.JniObjectReferenceType.Invalid));
                }
                finally
                {
                    // The Java field keeps its own reference to the stored object, so the
                    // temporary local reference can be dropped. Without this, every set would add
                    // to the thread's local reference table.
                    Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Returns the jclass handle of cn/jzvd/JZMediaSystem, held by the shared _members table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JZMediaSystem._members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return JZMediaSystem._members;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return JZMediaSystem._members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get
            {
                return JZMediaSystem._members.ManagedPeerType;
            }
        }


        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. The transfer argument
        /// tells the wrapper whether it takes over the passed reference or must leave it alone.
        /// </summary>
        protected JZMediaSystem(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java JZMediaSystem, passing the given Jzvd to the Java constructor. It
        /// starts from a zero handle and binds the new Java object to this managed peer.
        /// </summary>
        [Register(".ctor", "(Lcn/jzvd/Jzvd;)V", "")]
        public unsafe JZMediaSystem(Jzvd jzvd) : base(IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound to this peer. Returning here
            // avoids creating a second Java instance.
            if (base.Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                // There is one JNI argument slot. A null jzvd becomes a zero handle, which Java
                // receives as null.
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue((object)jzvd == null ? IntPtr.Zero : ((Java.Lang.Object)jzvd).Handle);
                // Passing GetType() means that, for a managed subclass, the Java class registered
                // for that subclass is instantiated instead. Its overrides can then be reached
                // from Java.
                Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance("(Lcn/jzvd/Jzvd;)V", base.GetType(), __args);
                // The handle must be set before FinishCreateInstance runs, so that callbacks
                // raised during the Java constructor can find this peer. TransferLocalRef lets the
                // wrapper replace the local reference with one it owns.
                base.SetHandle(__result.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with signature (Lcn/jzvd/Jzvd;)V on the object just
                // allocated, using the same argument slot.
                _members.InstanceMethods.FinishCreateInstance("(Lcn/jzvd/Jzvd;)V", this, __args);
            }
            finally
            {
                // Keeps the jzvd wrapper reachable until the Java call returns, so its handle
                // stays valid while Java reads it.
                GC.KeepAlive((object)jzvd);
            }
        }

        /// <summary>
        /// This connector is named in the Register attribute on CurrentPosition. It builds the
        /// delegate once and returns the cached one on later calls.
        /// </summary>
        static System.Delegate GetGetCurrentPositionHandler()
        {
            if (cb_getCurrentPosition == null)
                cb_getCurrentPosition = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetCurrentPosition);
            return JZMediaSystem.cb_getCurrentPosition;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides getCurrentPosition. DoNotTransfer
        /// means the peer lookup does not take ownership of the incoming reference, which belongs
        /// to the JNI call. Reading the virtual property runs the override.
        /// </summary>
        static long n_GetCurrentPosition(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).CurrentPosition;
        }

        /// <summary>
        /// Maps to Java getCurrentPosition, whose signature ()J returns a JNI long.
        /// </summary>
        public override unsafe long CurrentPosition
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='getCurrentPosition' and count(parameter)=0]"
            [Register("getCurrentPosition", "()J", "GetGetCurrentPositionHandler")]
            get
            {
                // If the instance is exactly this type, the call dispatches virtually. If a
                // managed subclass calls the base member, the call goes to the Java implementation
                // directly, so it does not loop back into the override.
                return _members.InstanceMethods.InvokeVirtualInt64Method("getCurrentPosition.()J", this, null);
            }
        }

        static System.Delegate GetGetDurationHandler()
        {
            if (cb_getDuration == null)
                cb_getDuration = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetDuration);
            return JZMediaSystem.cb_getDuration;
        }

        static long n_GetDuration(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).Duration;
        }

        /// <summary>
        /// Maps to Java getDuration ()J and follows the same dispatch rules as CurrentPosition.
        /// </summary>
        public override unsafe long Duration
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='getDuration' and count(parameter)=0]"
            [Register("getDuration", "()J", "GetGetDurationHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt64Method("getDuration.()J", this, null);
            }
        }

        static System.Delegate GetIsPlayingHandler()
        {
            if (cb_isPlaying == null)
                cb_isPlaying = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsPlaying);
            return JZMediaSystem.cb_isPlaying;
        }

        static bool n_IsPlaying(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).IsPlaying;
        }

        /// <summary>
        /// Maps to Java isPlaying ()Z. The JNI boolean comes back as a C# bool.
        /// </summary>
        public override unsafe bool IsPlaying
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='isPlaying' and count(parameter)=0]"
            [Register("isPlaying", "()Z", "GetIsPlayingHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isPlaying.()Z", this, null);
            }
        }

        /// <summary>
        /// Holds the Java class name and managed type. Every field access, constructor and method
        /// call in this class is looked up through this one table by its encoded name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("cn/jzvd/JZMediaSystem", typeof(JZMediaSystem));

        /// <summary>
        /// This connector is named in the Register attribute on OnBufferingUpdate. It creates the
        /// delegate on first use.
        /// </summary>
        static System.Delegate GetOnBufferingUpdate_Landroid_media_MediaPlayer_IHandler()
        {
            if (cb_onBufferingUpdate_Landroid_media_MediaPlayer_I == null)
                cb_onBufferingUpdate_Landroid_media_MediaPlayer_I = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLI_V)n_OnBufferingUpdate_Landroid_media_MediaPlayer_I);
            return JZMediaSystem.cb_onBufferingUpdate_Landroid_media_MediaPlayer_I;
        }

        /// <summary>
        /// Java calls this when a managed subclass overrides onBufferingUpdate. Both the peer and
        /// the MediaPlayer argument are wrapped without taking ownership. A zero player handle
        /// becomes a null argument.
        /// </summary>
        static void n_OnBufferingUpdate_Landroid_media_MediaPlayer_I(IntPtr jnienv, IntPtr native__this, IntPtr native_mediaPlayer, int percent)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Media.MediaPlayer mediaPlayer = Java.Lang.Object.GetObject<Android.Media.MediaPlayer>(native_mediaPlayer, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnBufferingUpdate(mediaPlayer, percent);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onBufferingUpdate' and count(parameter)=2 and parameter[1][@type='android.media.MediaPlayer'] and parameter[2][@type='int']]"
        [Register("onBufferingUpdate", "(Landroid/media/MediaPlayer;I)V", "GetOnBufferingUpdate_Landroid_media_MediaPlayer_IHandler")]
        public virtual unsafe void OnBufferingUpdate(Android.Media.MediaPlayer mediaPlayer, int percent)
        {
            try
            {
                // Argument order follows the signature (Landroid/media/MediaPlayer;I)V. A null
                // player is sent as a zero handle.
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[2];
                __args[0] = new Java.Interop.JniArgumentValue((object)mediaPlayer == null ? IntPtr.Zero : ((Java.Lang.Object)mediaPlayer).Handle);
                // The percent value is passed through unchanged, with no range check on this side.
                __args[1] = new Java.Interop.JniArgumentValue(percent);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onBufferingUpdate.(Landroid/media/MediaPlayer;I)V", this, __args);
            }
            finally
            {
                // Keeps the player wrapper alive until the Java call returns, so its handle cannot
                // be released mid-call.
                GC.KeepAlive((object)mediaPlayer);
            }

        }

        /// <summary>
        /// This connector is named in the Register attribute on OnCompletion. It caches its
        /// delegate after the first call.
        /// </summary>
        static System.Delegate GetOnCompletion_Landroid_media_MediaPlayer_Handler()
        {
            if (cb_onCompletion_Landroid_media_MediaPlayer_ == null)
                cb_onCompletion_Landroid_media_MediaPlayer_ = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnCompletion_Landroid_media_MediaPlayer_);
            return JZMediaSystem.cb_onCompletion_Landroid_media_MediaPlayer_;
        }

        /// <summary>
        /// Java calls this when onCompletion is overridden in a managed subclass. It rewraps the
        /// player and forwards the call to the virtual method.
        /// </summary>
        static void n_OnCompletion_Landroid_media_MediaPlayer_(IntPtr jnienv, IntPtr native__this, IntPtr native_mediaPlayer)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Media.MediaPlayer mediaPlayer = Java.Lang.Object.GetObject<Android.Media.MediaPlayer>(native_mediaPlayer, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnCompletion(mediaPlayer);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onCompletion' and count(parameter)=1 and parameter[1][@type='android.media.MediaPlayer']]"
        [Register("onCompletion", "(Landroid/media/MediaPlayer;)V", "GetOnCompletion_Landroid_media_MediaPlayer_Handler")]
        public virtual unsafe void OnCompletion(Android.Media.MediaPlayer mediaPlayer)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue((object)mediaPlayer == null ? IntPtr.Zero : ((Java.Lang.Object)mediaPlayer).Handle);
                // Calls Java onCompletion with the single player argument. The Java method returns
                // nothing.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onCompletion.(Landroid/media/MediaPlayer;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive((object)mediaPlayer);
            }

        }

        /// <summary>
        /// This connector is named in the Register attribute on OnError.
        /// </summary>
        static System.Delegate GetOnError_Landroid_media_MediaPlayer_IIHandler()
        {
            if (cb_onError_Landroid_media_MediaPlayer_II == null)
                cb_onError_Landroid_media_MediaPlayer_II = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLII_Z)n_OnError_Landroid_media_MediaPlayer_II);
            return JZMediaSystem.cb_onError_Landroid_media_MediaPlayer_II;
        }

        /// <summary>
        /// Java calls this when onError is overridden in a managed subclass. The raw int is cast to
        /// MediaError without any check. A value with no named member still reaches the override as
        /// that number.
        /// </summary>
        static bool n_OnError_Landroid_media_MediaPlayer_II(IntPtr jnienv, IntPtr native__this, IntPtr native_mediaPlayer, int native_what, int extra)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Media.MediaPlayer mediaPlayer = Java.Lang.Object.GetObject<Android.Media.MediaPlayer>(native_mediaPlayer, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Media.MediaError what = (Android.Media.MediaError)native_what;
            // The override's bool is returned to the Java caller as the result of onError.
            return __this.OnError(mediaPlayer, what, extra);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onError' and count(parameter)=3 and parameter[1][@type='android.media.MediaPlayer'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register("onError", "(Landroid/media/MediaPlayer;II)Z", "GetOnError_Landroid_media_MediaPlayer_IIHandler")]
        public virtual unsafe bool OnError(Android.Media.MediaPlayer mediaPlayer, [global::Android.Runtime.GeneratedEnum] Android.Media.MediaError what, int extra)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[3];
                __args[0] = new Java.Interop.JniArgumentValue((object)mediaPlayer == null ? IntPtr.Zero : ((Java.Lang.Object)mediaPlayer).Handle);
                // Casts the enum back to its int for the JNI call. The round trip keeps any value,
                // named or not, unchanged.
                __args[1] = new Java.Interop.JniArgumentValue((int)what);
                __args[2] = new Java.Interop.JniArgumentValue(extra);
                // Returns the Java method's boolean result unchanged to the C# caller.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("onError.(Landroid/media/MediaPlayer;II)Z", this, __args);
            }
            finally
            {
                GC.KeepAlive((object)mediaPlayer);
            }
        }

        /// <summary>
        /// This connector is named in the Register attribute on OnInfo.
        /// </summary>
        static System.Delegate GetOnInfo_Landroid_media_MediaPlayer_IIHandler()
        {
            if (cb_onInfo_Landroid_media_MediaPlayer_II == null)
                cb_onInfo_Landroid_media_MediaPlayer_II = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLII_Z)n_OnInfo_Landroid_media_MediaPlayer_II);
            return JZMediaSystem.cb_onInfo_Landroid_media_MediaPlayer_II;
        }

        /// <summary>
        /// Java calls this when onInfo is overridden in a managed subclass. It casts the raw int to
        /// MediaInfo without checking, the same way as n_OnError.
        /// </summary>
        static bool n_OnInfo_Landroid_media_MediaPlayer_II(IntPtr jnienv, IntPtr native__this, IntPtr native_mediaPlayer, int native_what, int extra)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Media.MediaPlayer mediaPlayer = Java.Lang.Object.GetObject<Android.Media.MediaPlayer>(native_mediaPlayer, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Media.MediaInfo what = (Android.Media.MediaInfo)native_what;
            // The override's bool is returned to Java as the result of onInfo.
            return __this.OnInfo(mediaPlayer, what, extra);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onInfo' and count(parameter)=3 and parameter[1][@type='android.media.MediaPlayer'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register("onInfo", "(Landroid/media/MediaPlayer;II)Z", "GetOnInfo_Landroid_media_MediaPlayer_IIHandler")]
        public virtual unsafe bool OnInfo(Android.Media.MediaPlayer mediaPlayer, [global::Android.Runtime.GeneratedEnum] Android.Media.MediaInfo what, int extra)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[3];
                __args[0] = new Java.Interop.JniArgumentValue((object)mediaPlayer == null ? IntPtr.Zero : ((Java.Lang.Object)mediaPlayer).Handle);
                // Converts the MediaInfo back to int. The extra value is sent unchanged in the
                // third slot.
                __args[1] = new Java.Interop.JniArgumentValue((int)what);
                __args[2] = new Java.Interop.JniArgumentValue(extra);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("onInfo.(Landroid/media/MediaPlayer;II)Z", this, __args);
            }
            finally
            {
                GC.KeepAlive((object)mediaPlayer);
            }
        }

        /// <summary>
        /// This connector is named in the Register attribute on OnPrepared.
        /// </summary>
        static System.Delegate GetOnPrepared_Landroid_media_MediaPlayer_Handler()
        {
            if (cb_onPrepared_Landroid_media_MediaPlayer_ == null)
                cb_onPrepared_Landroid_media_MediaPlayer_ = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnPrepared_Landroid_media_MediaPlayer_);
            return JZMediaSystem.cb_onPrepared_Landroid_media_MediaPlayer_;
        }

        /// <summary>
        /// Java calls this when onPrepared is overridden in a managed subclass. It forwards the
        /// call with the rewrapped player.
        /// </summary>
        static void n_OnPrepared_Landroid_media_MediaPlayer_(IntPtr jnienv, IntPtr native__this, IntPtr native_mediaPlayer)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Media.MediaPlayer mediaPlayer = Java.Lang.Object.GetObject<Android.Media.MediaPlayer>(native_mediaPlayer, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnPrepared(mediaPlayer);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onPrepared' and count(parameter)=1 and parameter[1][@type='android.media.MediaPlayer']]"
        [Register("onPrepared", "(Landroid/media/MediaPlayer;)V", "GetOnPrepared_Landroid_media_MediaPlayer_Handler")]
        public virtual unsafe void OnPrepared(Android.Media.MediaPlayer mediaPlayer)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue((object)mediaPlayer == null ? IntPtr.Zero : ((Java.Lang.Object)mediaPlayer).Handle);
                // Calls Java onPrepared. A null player reaches Java as null.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onPrepared.(Landroid/media/MediaPlayer;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive((object)mediaPlayer);
            }

        }

        /// <summary>
        /// This connector is named in the Register attribute on OnSeekComplete.
        /// </summary>
        static System.Delegate GetOnSeekComplete_Landroid_media_MediaPlayer_Handler()
        {
            if (cb_onSeekComplete_Landroid_media_MediaPlayer_ == null)
                cb_onSeekComplete_Landroid_media_MediaPlayer_ = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnSeekComplete_Landroid_media_MediaPlayer_);
            return JZMediaSystem.cb_onSeekComplete_Landroid_media_MediaPlayer_;
        }

        /// <summary>
        /// Java calls this when onSeekComplete is overridden in a managed subclass. It dispatches
        /// to the virtual method on the managed peer.
        /// </summary>
        static void n_OnSeekComplete_Landroid_media_MediaPlayer_(IntPtr jnienv, IntPtr native__this, IntPtr native_mediaPlayer)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Media.MediaPlayer mediaPlayer = Java.Lang.Object.GetObject<Android.Media.MediaPlayer>(native_mediaPlayer, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnSeekComplete(mediaPlayer);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onSeekComplete' and count(parameter)=1 and parameter[1][@type='android.media.MediaPlayer']]"
        [Register("onSeekComplete", "(Landroid/media/MediaPlayer;)V", "GetOnSeekComplete_Landroid_media_MediaPlayer_Handler")]
        public virtual unsafe void OnSeekComplete(Android.Media.MediaPlayer mediaPlayer)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue((object)mediaPlayer == null ? IntPtr.Zero : ((Java.Lang.Object)mediaPlayer).Handle);
                // Calls Java onSeekComplete with the player handle prepared in the slot above.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onSeekComplete.(Landroid/media/MediaPlayer;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive((object)mediaPlayer);
            }

        }

        /// <summary>
        /// This connector is named in the Register attribute on OnSurfaceTextureAvailable, which
        /// overrides a member of JZMediaInterface.
        /// </summary>
        static System.Delegate GetOnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_IIHandler()
        {
            if (cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II == null)
                cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLII_V)n_OnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II);
            return JZMediaSystem.cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II;
        }

        /// <summary>
        /// Java calls this when onSurfaceTextureAvailable is overridden in a managed subclass. The
        /// width and height ints pass through as received.
        /// </summary>
        static void n_OnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II(IntPtr jnienv, IntPtr native__this, IntPtr native_surface, int width, int height)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Graphics.SurfaceTexture surface = Java.Lang.Object.GetObject<Android.Graphics.SurfaceTexture>(native_surface, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnSurfaceTextureAvailable(surface, width, height);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onSurfaceTextureAvailable' and count(parameter)=3 and parameter[1][@type='android.graphics.SurfaceTexture'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register("onSurfaceTextureAvailable", "(Landroid/graphics/SurfaceTexture;II)V", "GetOnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_IIHandler")]
        public override unsafe void OnSurfaceTextureAvailable(Android.Graphics.SurfaceTexture surface, int width, int height)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[3];
                // A null SurfaceTexture is sent as a zero handle. Width and height follow in
                // signature order (II).
                __args[0] = new Java.Interop.JniArgumentValue((object)surface == null ? IntPtr.Zero : ((Java.Lang.Object)surface).Handle);
                __args[1] = new Java.Interop.JniArgumentValue(width);
                __args[2] = new Java.Interop.JniArgumentValue(height);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onSurfaceTextureAvailable.(Landroid/graphics/SurfaceTexture;II)V", this, __args);
            }
            finally
            {
                // Keeps the SurfaceTexture wrapper alive until the Java call returns.
                GC.KeepAlive((object)surface);
            }
        }

        /// <summary>
        /// This connector is named in the Register attribute on OnSurfaceTextureDestroyed.
        /// </summary>
        static System.Delegate GetOnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_Handler()
        {
            if (cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_ == null)
                cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_ = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_Z)n_OnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_);
            return JZMediaSystem.cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_;
        }

        /// <summary>
        /// Java calls this when onSurfaceTextureDestroyed is overridden in a managed subclass. The
        /// override's bool is returned to Java as the method's result.
        /// </summary>
        static bool n_OnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_(IntPtr jnienv, IntPtr native__this, IntPtr native_surface)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Graphics.SurfaceTexture surface = Java.Lang.Object.GetObject<Android.Graphics.SurfaceTexture>(native_surface, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.OnSurfaceTextureDestroyed(surface);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onSurfaceTextureDestroyed' and count(parameter)=1 and parameter[1][@type='android.graphics.SurfaceTexture']]"
        [Register("onSurfaceTextureDestroyed", "(Landroid/graphics/SurfaceTexture;)Z", "GetOnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_Handler")]
        public override unsafe bool OnSurfaceTextureDestroyed(Android.Graphics.SurfaceTexture surface)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue((object)surface == null ? IntPtr.Zero : ((Java.Lang.Object)surface).Handle);
                // Returns the boolean that Java onSurfaceTextureDestroyed produces.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("onSurfaceTextureDestroyed.(Landroid/graphics/SurfaceTexture;)Z", this, __args);
            }
            finally
            {
                GC.KeepAlive((object)surface);
            }
        }

        /// <summary>
        /// This connector is named in the Register attribute on OnSurfaceTextureSizeChanged.
        /// </summary>
        static System.Delegate GetOnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_IIHandler()
        {
            if (cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II == null)
                cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLII_V)n_OnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II);
            return JZMediaSystem.cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II;
        }

        /// <summary>
        /// Java calls this when onSurfaceTextureSizeChanged is overridden in a managed subclass. It
        /// forwards the surface and the new width and height.
        /// </summary>
        static void n_OnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II(IntPtr jnienv, IntPtr native__this, IntPtr native_surface, int width, int height)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Graphics.SurfaceTexture surface = Java.Lang.Object.GetObject<Android.Graphics.SurfaceTexture>(native_surface, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnSurfaceTextureSizeChanged(surface, width, height);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onSurfaceTextureSizeChanged' and count(parameter)=3 and parameter[1][@type='android.graphics.SurfaceTexture'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register("onSurfaceTextureSizeChanged", "(Landroid/graphics/SurfaceTexture;II)V", "GetOnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_IIHandler")]
        public override unsafe void OnSurfaceTextureSizeChanged(Android.Graphics.SurfaceTexture surface, int width, int height)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[3];
                __args[0] = new Java.Interop.JniArgumentValue((object)surface == null ? IntPtr.Zero : ((Java.Lang.Object)surface).Handle);
                __args[1] = new Java.Interop.JniArgumentValue(width);
                __args[2] = new Java.Interop.JniArgumentValue(height);
                // Calls Java onSurfaceTextureSizeChanged with the three slots in signature order.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onSurfaceTextureSizeChanged.(Landroid/graphics/SurfaceTexture;II)V", this, __args);
            }
            finally
            {
                GC.KeepAlive((object)surface);
            }
        }

        /// <summary>
        /// This connector is named in the Register attribute on OnSurfaceTextureUpdated.
        /// </summary>
        static System.Delegate GetOnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_Handler()
        {
            if (cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_ == null)
                cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_ = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_);
            return JZMediaSystem.cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_;
        }

        /// <summary>
        /// Java calls this when onSurfaceTextureUpdated is overridden in a managed subclass. It
        /// takes only the surface.
        /// </summary>
        static void n_OnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_(IntPtr jnienv, IntPtr native__this, IntPtr native_surface)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Graphics.SurfaceTexture surface = Java.Lang.Object.GetObject<Android.Graphics.SurfaceTexture>(native_surface, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnSurfaceTextureUpdated(surface);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onSurfaceTextureUpdated' and count(parameter)=1 and parameter[1][@type='android.graphics.SurfaceTexture']]"
        [Register("onSurfaceTextureUpdated", "(Landroid/graphics/SurfaceTexture;)V", "GetOnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_Handler")]
        public override unsafe void OnSurfaceTextureUpdated(Android.Graphics.SurfaceTexture surface)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                __args[0] = new Java.Interop.JniArgumentValue((object)surface == null ? IntPtr.Zero : ((Java.Lang.Object)surface).Handle);
                // Calls Java onSurfaceTextureUpdated. A null surface reaches Java as null.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onSurfaceTextureUpdated.(Landroid/graphics/SurfaceTexture;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive((object)surface);
            }
        }

        /// <summary>
        /// This connector is named in the Register attribute on OnVideoSizeChanged.
        /// </summary>
        static System.Delegate GetOnVideoSizeChanged_Landroid_media_MediaPlayer_IIHandler()
        {
            if (cb_onVideoSizeChanged_Landroid_media_MediaPlayer_II == null)
                cb_onVideoSizeChanged_Landroid_media_MediaPlayer_II = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLII_V)n_OnVideoSizeChanged_Landroid_media_MediaPlayer_II);
            return JZMediaSystem.cb_onVideoSizeChanged_Landroid_media_MediaPlayer_II;
        }

        /// <summary>
        /// Java calls this when onVideoSizeChanged is overridden in a managed subclass. The player
        /// is rewrapped, and width and height are passed as received.
        /// </summary>
        static void n_OnVideoSizeChanged_Landroid_media_MediaPlayer_II(IntPtr jnienv, IntPtr native__this, IntPtr native_mediaPlayer, int width, int height)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Media.MediaPlayer mediaPlayer = Java.Lang.Object.GetObject<Android.Media.MediaPlayer>(native_mediaPlayer, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.OnVideoSizeChanged(mediaPlayer, width, height);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='onVideoSizeChanged' and count(parameter)=3 and parameter[1][@type='android.media.MediaPlayer'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
        [Register("onVideoSizeChanged", "(Landroid/media/MediaPlayer;II)V", "GetOnVideoSizeChanged_Landroid_media_MediaPlayer_IIHandler")]
        public virtual unsafe void OnVideoSizeChanged(Android.Media.MediaPlayer mediaPlayer, int width, int height)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[3];
                __args[0] = new Java.Interop.JniArgumentValue((object)mediaPlayer == null ? IntPtr.Zero : ((Java.Lang.Object)mediaPlayer).Handle);
                __args[1] = new Java.Interop.JniArgumentValue(width);
                __args[2] = new Java.Interop.JniArgumentValue(height);
                // Calls Java onVideoSizeChanged with player, width and height in that order.
                _members.InstanceMethods.InvokeVirtualVoidMethod("onVideoSizeChanged.(Landroid/media/MediaPlayer;II)V", this, __args);
            }
            finally
            {
                GC.KeepAlive((object)mediaPlayer);
            }
        }

        /// <summary>
        /// This connector is named in the Register attribute on Pause. It builds the delegate once.
        /// </summary>
        static System.Delegate GetPauseHandler()
        {
            if (cb_pause == null)
                cb_pause = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Pause);
            return JZMediaSystem.cb_pause;
        }

        static void n_Pause(IntPtr jnienv, IntPtr native__this)
        {
            // Java calls this when pause is overridden in a managed subclass. It finds the peer
            // and calls its Pause.
            Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).Pause();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='pause' and count(parameter)=0]"
        [Register("pause", "()V", "GetPauseHandler")]
        public override unsafe void Pause()
        {
            // Takes no arguments, so a null argument pointer is passed instead of a stack buffer.
            _members.InstanceMethods.InvokeVirtualVoidMethod("pause.()V", this, null);
        }

        /// <summary>
        /// This connector is named in the Register attribute on Prepare.
        /// </summary>
        static System.Delegate GetPrepareHandler()
        {
            if (cb_prepare == null)
                cb_prepare = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Prepare);
            return JZMediaSystem.cb_prepare;
        }

        static void n_Prepare(IntPtr jnienv, IntPtr native__this)
        {
            // Java calls this when prepare is overridden in a managed subclass. It runs the
            // managed Prepare on the peer.
            Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).Prepare();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='prepare' and count(parameter)=0]"
        [Register("prepare", "()V", "GetPrepareHandler")]
        public override unsafe void Prepare()
        {
            // Calls Java prepare ()V with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("prepare.()V", this, null);
        }

        /// <summary>
        /// This connector is named in the Register attribute on Release.
        /// </summary>
        static System.Delegate GetReleaseHandler()
        {
            if (cb_release == null)
                cb_release = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Release);
            return JZMediaSystem.cb_release;
        }

        static void n_Release(IntPtr jnienv, IntPtr native__this)
        {
            // Java calls this when release is overridden in a managed subclass.
            Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).Release();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='release' and count(parameter)=0]"
        [Register("release", "()V", "GetReleaseHandler")]
        public override unsafe void Release()
        {
            // Calls Java release ()V. This wrapper keeps no state of its own that needs clearing.
            _members.InstanceMethods.InvokeVirtualVoidMethod("release.()V", this, null);
        }

        /// <summary>
        /// This connector is named in the Register attribute on SeekTo.
        /// </summary>
        static System.Delegate GetSeekTo_JHandler()
        {
            if (cb_seekTo_J == null)
                cb_seekTo_J = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_SeekTo_J);
            return JZMediaSystem.cb_seekTo_J;
        }

        /// <summary>
        /// Java calls this when seekTo is overridden in a managed subclass. The long value is
        /// forwarded unchanged.
        /// </summary>
        static void n_SeekTo_J(IntPtr jnienv, IntPtr native__this, long time)
        {
            Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).SeekTo(time);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='seekTo' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("seekTo", "(J)V", "GetSeekTo_JHandler")]
        public override unsafe void SeekTo(long time)
        {
            // Only a value argument is passed here, so there is no object to keep alive and no
            // try/finally is needed.
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(time);
            _members.InstanceMethods.InvokeVirtualVoidMethod("seekTo.(J)V", this, __args);
        }

        /// <summary>
        /// This connector is named in the Register attribute on SetSpeed.
        /// </summary>
        static System.Delegate GetSetSpeed_FHandler()
        {
            if (cb_setSpeed_F == null)
                cb_setSpeed_F = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPF_V)n_SetSpeed_F);
            return JZMediaSystem.cb_setSpeed_F;
        }

        /// <summary>
        /// Java calls this when setSpeed is overridden in a managed subclass. The float reaches the
        /// override unchanged.
        /// </summary>
        static void n_SetSpeed_F(IntPtr jnienv, IntPtr native__this, float speed)
        {
            Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).SetSpeed(speed);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='setSpeed' and count(parameter)=1 and parameter[1][@type='float']]"
        [Register("setSpeed", "(F)V", "GetSetSpeed_FHandler")]
        public override unsafe void SetSpeed(float speed)
        {
            // The speed is passed as a JNI float with no range check on this side.
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
            __args[0] = new Java.Interop.JniArgumentValue(speed);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setSpeed.(F)V", this, __args);
        }

        /// <summary>
        /// This connector is named in the Register attribute on SetSurface.
        /// </summary>
        static System.Delegate GetSetSurface_Landroid_view_Surface_Handler()
        {
            if (cb_setSurface_Landroid_view_Surface_ == null)
                cb_setSurface_Landroid_view_Surface_ = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetSurface_Landroid_view_Surface_);
            return JZMediaSystem.cb_setSurface_Landroid_view_Surface_;
        }

        /// <summary>
        /// Java calls this when setSurface is overridden in a managed subclass. A zero surface
        /// handle becomes a null argument.
        /// </summary>
        static void n_SetSurface_Landroid_view_Surface_(IntPtr jnienv, IntPtr native__this, IntPtr native_surface)
        {
            JZMediaSystem __this = Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Android.Views.Surface surface = Java.Lang.Object.GetObject<Android.Views.Surface>(native_surface, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SetSurface(surface);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='setSurface' and count(parameter)=1 and parameter[1][@type='android.view.Surface']]"
        [Register("setSurface", "(Landroid/view/Surface;)V", "GetSetSurface_Landroid_view_Surface_Handler")]
        public override unsafe void SetSurface(Android.Views.Surface surface)
        {
            try
            {
                Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[1];
                // A null Surface is sent as a zero handle, which Java receives as null.
                __args[0] = new Java.Interop.JniArgumentValue((object)surface == null ? IntPtr.Zero : ((Java.Lang.Object)surface).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setSurface.(Landroid/view/Surface;)V", this, __args);
            }
            finally
            {
                // Keeps the Surface wrapper alive until the Java call returns.
                GC.KeepAlive((object)surface);
            }
        }

        /// <summary>
        /// This connector is named in the Register attribute on SetVolume.
        /// </summary>
        static System.Delegate GetSetVolume_FFHandler()
        {
            if (cb_setVolume_FF == null)
                cb_setVolume_FF = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPFF_V)n_SetVolume_FF);
            return JZMediaSystem.cb_setVolume_FF;
        }

        /// <summary>
        /// Java calls this when setVolume is overridden in a managed subclass. The two floats are
        /// forwarded in their received order.
        /// </summary>
        static void n_SetVolume_FF(IntPtr jnienv, IntPtr native__this, float leftVolume, float rightVolume)
        {
            Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).SetVolume(leftVolume, rightVolume);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='setVolume' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
        [Register("setVolume", "(FF)V", "GetSetVolume_FFHandler")]
        public override unsafe void SetVolume(float leftVolume, float rightVolume)
        {
            // Fills two slots in signature order (FF): left first, then right. Swapping them would
            // swap the channels.
            Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue[2];
            __args[0] = new Java.Interop.JniArgumentValue(leftVolume);
            __args[1] = new Java.Interop.JniArgumentValue(rightVolume);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setVolume.(FF)V", this, __args);
        }

        /// <summary>
        /// This connector is named in the Register attribute on Start.
        /// </summary>
        static System.Delegate GetStartHandler()
        {
            if (cb_start == null)
                cb_start = Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Start);
            return JZMediaSystem.cb_start;
        }

        static void n_Start(IntPtr jnienv, IntPtr native__this)
        {
            // Java calls this when start is overridden in a managed subclass. It dispatches to the
            // peer's Start.
            Java.Lang.Object.GetObject<JZMediaSystem>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer).Start();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaSystem']/method[@name='start' and count(parameter)=0]"
        [Register("start", "()V", "GetStartHandler")]
        public override unsafe void Start()
        {
            // Calls Java start ()V with a null argument pointer, since there are no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("start.()V", this, null);
        }
    }
}
