/*
 * Exposes the Java media-player base class cn/jzvd/JZMediaInterface to C#, so managed code can
 * subclass it or call a Java implementation. Calls go both ways. When Java invokes a registered
 * method on an object whose implementation is a managed subclass, the runtime asks the matching
 * Get…Handler connector for a cached delegate, and its n_… method finds the managed peer and
 * forwards to the abstract member. In the other direction, JZMediaInterfaceInvoker wraps a Java
 * object that has no managed subclass and forwards each abstract member to Java through JNI calls.
 * Java fields are read and written through JNI accessors rather than stored in C#. Both classes
 * resolve every method and field through a JniPeerMembers table keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Jzvd {
	/// <summary>
	/// <para>all the media player must extends this class </para>
	/// </summary>
	/// <java-name>
	/// cn/jzvd/JZMediaInterface
	/// </java-name>
	[global::Android.Runtime.Register ("cn/jzvd/JZMediaInterface", DoNotGenerateAcw=true)]
	public abstract class JZMediaInterface : global::Java.Lang.Object, global::Android.Views.TextureView.ISurfaceTextureListener {
		/// <summary>
		/// Each field caches one native-callable delegate. Its Get…Handler method creates it on
		/// first request, and the static field keeps it reachable for as long as Java code may call
		/// it.
		/// </summary>
		static Delegate cb_getCurrentPosition;
		static Delegate cb_getDuration;
		static Delegate cb_isPlaying;
		static Delegate cb_pause;
		static Delegate cb_prepare;
		static Delegate cb_release;
		static Delegate cb_seekTo_J;
		static Delegate cb_setSpeed_F;
		static Delegate cb_setSurface_Landroid_view_Surface_;
		static Delegate cb_setVolume_FF;
		static Delegate cb_start;
		static Delegate cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II;
		static Delegate cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_;
		static Delegate cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II;
		static Delegate cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on CurrentPosition; the runtime calls it when
		/// it binds getCurrentPosition for a managed subclass. The first call wraps
		/// n_GetCurrentPosition with JNINativeWrapper.CreateDelegate and caches it, and later calls
		/// return the cached delegate. The cast to _JniMarshal_PP_J fixes the native shape: two
		/// pointers in (the JNI environment and the receiver) and a Java long out. The other
		/// Get…Handler methods follow the same lazy pattern.
		/// </summary>
		static Delegate GetGetCurrentPositionHandler ()
		{
			if (cb_getCurrentPosition == null)
				cb_getCurrentPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetCurrentPosition);
			return cb_getCurrentPosition;
		}

		/// <summary>
		/// Entry point Java reaches when getCurrentPosition is called on an object implemented by a
		/// managed subclass. GetObject maps the receiver handle back to its managed peer.
		/// DoNotTransfer leaves the JNI reference with the caller, because it is only borrowed for
		/// this call. The long from the override goes back to Java unchanged.
		/// </summary>
		static long n_GetCurrentPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentPosition;
		}

		/// <summary>
		/// Same cached-delegate pattern for getDuration; _JniMarshal_PP_J again means no arguments
		/// and a Java long result.
		/// </summary>
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDuration);
			return cb_getDuration;
		}

		/// <summary>
		/// Forwards getDuration to the managed override of Duration and returns its value to Java.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Duration;
		}

		/// <summary>
		/// The _PP_Z delegate shape returns a Java boolean, which matches the ()Z signature
		/// registered on IsPlaying.
		/// </summary>
		static Delegate GetIsPlayingHandler ()
		{
			if (cb_isPlaying == null)
				cb_isPlaying = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPlaying);
			return cb_isPlaying;
		}

		/// <summary>
		/// The bool from the managed IsPlaying getter becomes the Java boolean result.
		/// </summary>
		static bool n_IsPlaying (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPlaying;
		}

		/// <summary>
		/// _PP_V marks a call with no arguments and no return value; pause, prepare, release and
		/// start all use this shape.
		/// </summary>
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Pause);
			return cb_pause;
		}

		/// <summary>
		/// Void callbacks only resolve the peer and invoke the override. No value flows back to
		/// Java, so the override acts only through its side effects.
		/// </summary>
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}

		static Delegate GetPrepareHandler ()
		{
			if (cb_prepare == null)
				cb_prepare = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Prepare);
			return cb_prepare;
		}

		/// <summary>
		/// Forwards prepare to the managed override; the receiver handle is borrowed, not owned.
		/// </summary>
		static void n_Prepare (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Prepare ();
		}

		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Forwards release to the managed override in the same way.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}

		/// <summary>
		/// _PPJ_V adds one Java long argument after the two pointers.
		/// </summary>
		static Delegate GetSeekTo_JHandler ()
		{
			if (cb_seekTo_J == null)
				cb_seekTo_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SeekTo_J);
			return cb_seekTo_J;
		}

		/// <summary>
		/// The long argument passes straight through. A Java call seekTo(5000) arrives here with p0
		/// = 5000 and reaches the managed SeekTo(5000) unconverted.
		/// </summary>
		static void n_SeekTo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SeekTo (p0);
		}

		/// <summary>
		/// _PPF_V carries one Java float argument.
		/// </summary>
		static Delegate GetSetSpeed_FHandler ()
		{
			if (cb_setSpeed_F == null)
				cb_setSpeed_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetSpeed_F);
			return cb_setSpeed_F;
		}

		/// <summary>
		/// The float speed value is handed to the override as is.
		/// </summary>
		static void n_SetSpeed_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSpeed (p0);
		}

		static Delegate GetSetSurface_Landroid_view_Surface_Handler ()
		{
			if (cb_setSurface_Landroid_view_Surface_ == null)
				cb_setSurface_Landroid_view_Surface_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSurface_Landroid_view_Surface_);
			return cb_setSurface_Landroid_view_Surface_;
		}

		/// <summary>
		/// Object arguments arrive as raw JNI handles. The Surface handle is wrapped with
		/// GetObject, again without taking ownership, before the override sees it. A null Java
		/// argument arrives as a zero handle.
		/// </summary>
		static void n_SetSurface_Landroid_view_Surface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.Surface p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSurface (p0);
		}

		/// <summary>
		/// _PPFF_V carries two Java float arguments in declaration order.
		/// </summary>
		static Delegate GetSetVolume_FFHandler ()
		{
			if (cb_setVolume_FF == null)
				cb_setVolume_FF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFF_V) n_SetVolume_FF);
			return cb_setVolume_FF;
		}

		/// <summary>
		/// The two floats keep their Java order: setVolume(0.5f, 1.0f) gives p0 = 0.5 and p1 = 1.0.
		/// </summary>
		static void n_SetVolume_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVolume (p0, p1);
		}

		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Forwards start to the managed override.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}

		/// <summary>
		/// _PPLII_V describes one object argument followed by two ints; the size-changed callback
		/// reuses this shape.
		/// </summary>
		static Delegate GetOnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_IIHandler ()
		{
			if (cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II == null)
				cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_OnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II);
			return cb_onSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II;
		}

		/// <summary>
		/// Width and height pass through as plain ints; only the SurfaceTexture handle needs
		/// wrapping.
		/// </summary>
		static void n_OnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_II (IntPtr jnienv, IntPtr native__this, IntPtr native_surface, int width, int height)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.SurfaceTexture surface = global::Java.Lang.Object.GetObject<global::Android.Graphics.SurfaceTexture> (native_surface, JniHandleOwnership.DoNotTransfer);
			__this.OnSurfaceTextureAvailable (surface, width, height);
		}

		/// <summary>
		/// _PPL_Z takes one object argument and returns a Java boolean.
		/// </summary>
		static Delegate GetOnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_Handler ()
		{
			if (cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_ == null)
				cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_OnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_);
			return cb_onSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_;
		}

		/// <summary>
		/// The bool returned by the override goes back to Java as the listener result. Under the
		/// Android TextureView contract, true lets the framework release the SurfaceTexture, while
		/// false means the implementation keeps it.
		/// </summary>
		static bool n_OnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_ (IntPtr jnienv, IntPtr native__this, IntPtr native_surface)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.SurfaceTexture surface = global::Java.Lang.Object.GetObject<global::Android.Graphics.SurfaceTexture> (native_surface, JniHandleOwnership.DoNotTransfer);
			return __this.OnSurfaceTextureDestroyed (surface);
		}

		static Delegate GetOnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_IIHandler ()
		{
			if (cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II == null)
				cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_OnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II);
			return cb_onSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II;
		}

		/// <summary>
		/// Same forwarding as the available callback, with the new width and height passed
		/// unchanged.
		/// </summary>
		static void n_OnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_II (IntPtr jnienv, IntPtr native__this, IntPtr native_surface, int width, int height)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.SurfaceTexture surface = global::Java.Lang.Object.GetObject<global::Android.Graphics.SurfaceTexture> (native_surface, JniHandleOwnership.DoNotTransfer);
			__this.OnSurfaceTextureSizeChanged (surface, width, height);
		}

		static Delegate GetOnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_Handler ()
		{
			if (cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_ == null)
				cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_);
			return cb_onSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_;
		}

		/// <summary>
		/// Update notifications carry only the SurfaceTexture, wrapped without taking ownership.
		/// </summary>
		static void n_OnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_ (IntPtr jnienv, IntPtr native__this, IntPtr native_surface)
		{
			global::CN.Jzvd.JZMediaInterface __this = global::Java.Lang.Object.GetObject<global::CN.Jzvd.JZMediaInterface> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.SurfaceTexture surface = global::Java.Lang.Object.GetObject<global::Android.Graphics.SurfaceTexture> (native_surface, JniHandleOwnership.DoNotTransfer);
			__this.OnSurfaceTextureUpdated (surface);
		}

#pragma warning restore 0169
		/// <summary>
		/// Lookup table for the Java class cn/jzvd/JZMediaInterface. Every JNI method call and
		/// field access in this class resolves its ID through it, keyed by the name-and-signature
		/// strings in the accessors.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/jzvd/JZMediaInterface", typeof (JZMediaInterface));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer-member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding stands for, so it can compare them with an instance's actual type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// JNI reference or only borrows it.
		/// </summary>
		protected JZMediaInterface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcn_jzvd_Jzvd_;
		[global::Android.Runtime.Register (".ctor", "(Lcn/jzvd/Jzvd;)V", "")]
		public unsafe JZMediaInterface (global::CN.Jzvd.Jzvd jzvd) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this instance. Creating
			// another here would give it a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One stack argument slot for the Jzvd reference; a null jzvd is sent as a zero
				// handle, so Java receives null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((jzvd == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jzvd).Handle);
				// Passing GetType() lets the runtime build the Java object for the concrete
				// managed subclass rather than for this abstract Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcn/jzvd/Jzvd;)V", GetType (), __args);
				// The new local reference goes to this wrapper as its handle before
				// FinishCreateInstance completes construction with the same argument.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcn/jzvd/Jzvd;)V", this, __args);
			} finally {
				// Keeps the managed jzvd wrapper alive until the JNI calls finish, because only
				// its raw handle was placed in the argument slot.
				GC.KeepAlive (jzvd);
			}
		}

		/// <summary>
		/// <para>get currentposition </para>
		/// </summary>
		/// <returns>
		/// <para>The current position. </para>
		/// </returns>
		/// <java-name>
		/// getCurrentPosition
		/// </java-name>
		public abstract long CurrentPosition {
			// The third Register argument names the connector defined above. The runtime uses it
			// to route Java calls of getCurrentPosition to a managed override of this getter;
			// Duration and IsPlaying do the same with their own connectors.
			[global::Android.Runtime.Register ("getCurrentPosition", "()J", "GetGetCurrentPositionHandler")]
			get;
		}

		/// <summary>
		/// <para>get duration </para>
		/// </summary>
		/// <returns>
		/// <para>The duration. </para>
		/// </returns>
		/// <java-name>
		/// getDuration
		/// </java-name>
		public abstract long Duration {
			[global::Android.Runtime.Register ("getDuration", "()J", "GetGetDurationHandler")]
			get;
		}

		/// <summary>
		/// <para>get isPlaying </para>
		/// </summary>
		/// <returns>
		/// <para>True is playing. </para>
		/// </returns>
		/// <java-name>
		/// isPlaying
		/// </java-name>
		public abstract bool IsPlaying {
			[global::Android.Runtime.Register ("isPlaying", "()Z", "GetIsPlayingHandler")]
			get;
		}

		/// <java-name>
		/// pause
		/// </java-name>
		[global::Android.Runtime.Register ("pause", "()V", "GetPauseHandler")]
		public abstract void Pause ();

		/// <summary>
		/// <para>child instance covers this method to execute its own prepare action </para>
		/// </summary>
		/// <java-name>
		/// prepare
		/// </java-name>
		[global::Android.Runtime.Register ("prepare", "()V", "GetPrepareHandler")]
		public abstract void Prepare ();

		/// <summary>
		/// <para>child instance covers this method to execute its own release action </para>
		/// </summary>
		/// <java-name>
		/// release
		/// </java-name>
		[global::Android.Runtime.Register ("release", "()V", "GetReleaseHandler")]
		public abstract void Release ();

		/// <java-name>
		/// seekTo
		/// </java-name>
		[global::Android.Runtime.Register ("seekTo", "(J)V", "GetSeekTo_JHandler")]
		public abstract void SeekTo (long p0);

		/// <java-name>
		/// setSpeed
		/// </java-name>
		[global::Android.Runtime.Register ("setSpeed", "(F)V", "GetSetSpeed_FHandler")]
		public abstract void SetSpeed (float p0);

		/// <java-name>
		/// setSurface
		/// </java-name>
		[global::Android.Runtime.Register ("setSurface", "(Landroid/view/Surface;)V", "GetSetSurface_Landroid_view_Surface_Handler")]
		public abstract void SetSurface (global::Android.Views.Surface p0);

		/// <java-name>
		/// setVolume
		/// </java-name>
		[global::Android.Runtime.Register ("setVolume", "(FF)V", "GetSetVolume_FFHandler")]
		public abstract void SetVolume (float p0, float p1);

		/// <java-name>
		/// start
		/// </java-name>
		[global::Android.Runtime.Register ("start", "()V", "GetStartHandler")]
		public abstract void Start ();

		/// <java-name>
		/// onSurfaceTextureAvailable
		/// </java-name>
		[global::Android.Runtime.Register ("onSurfaceTextureAvailable", "(Landroid/graphics/SurfaceTexture;II)V", "GetOnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_IIHandler")]
		public abstract void OnSurfaceTextureAvailable (global::Android.Graphics.SurfaceTexture surface, int width, int height);

		/// <java-name>
		/// onSurfaceTextureDestroyed
		/// </java-name>
		[global::Android.Runtime.Register ("onSurfaceTextureDestroyed", "(Landroid/graphics/SurfaceTexture;)Z", "GetOnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_Handler")]
		public abstract bool OnSurfaceTextureDestroyed (global::Android.Graphics.SurfaceTexture surface);

		/// <java-name>
		/// onSurfaceTextureSizeChanged
		/// </java-name>
		[global::Android.Runtime.Register ("onSurfaceTextureSizeChanged", "(Landroid/graphics/SurfaceTexture;II)V", "GetOnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_IIHandler")]
		public abstract void OnSurfaceTextureSizeChanged (global::Android.Graphics.SurfaceTexture surface, int width, int height);

		/// <java-name>
		/// onSurfaceTextureUpdated
		/// </java-name>
		[global::Android.Runtime.Register ("onSurfaceTextureUpdated", "(Landroid/graphics/SurfaceTexture;)V", "GetOnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_Handler")]
		public abstract void OnSurfaceTextureUpdated (global::Android.Graphics.SurfaceTexture surface);

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaInterface']/field[@name='SAVED_SURFACE']"
		[Register ("SAVED_SURFACE")]
		public static global::Android.Graphics.SurfaceTexture SavedSurface {
			// Reads the Java static field SAVED_SURFACE on every access; nothing is cached in C#.
			// TransferLocalRef hands the local reference from the field read to the wrapper, so
			// the caller does not delete it.
			get {
				const string __id = "SAVED_SURFACE.Landroid/graphics/SurfaceTexture;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.SurfaceTexture> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "SAVED_SURFACE.Landroid/graphics/SurfaceTexture;";
				// A temporary local reference to value is made for the JNI store and deleted in
				// finally, whether or not the store succeeds; the Java field holds its own
				// reference.
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaInterface']/field[@name='handler']"
		[Register ("handler")]
		public global::Android.OS.Handler Handler {
			// Instance fields follow the SAVED_SURFACE pattern but go through InstanceFields with
			// this object as the target, so each instance has its own value.
			get {
				const string __id = "handler.Landroid/os/Handler;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "handler.Landroid/os/Handler;";
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaInterface']/field[@name='jzvd']"
		[Register ("jzvd")]
		public global::CN.Jzvd.Jzvd Jzvd {
			// The jzvd field is read live from Java each time, so a value assigned on the Java
			// side shows here without any refresh.
			get {
				const string __id = "jzvd.Lcn/jzvd/Jzvd;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::CN.Jzvd.Jzvd> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "jzvd.Lcn/jzvd/Jzvd;";
				// Passing null stores a Java null, because the temporary handle is then zero.
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaInterface']/field[@name='mMediaHandler']"
		[Register ("mMediaHandler")]
		public global::Android.OS.Handler MMediaHandler {
			// Another Handler-typed Java field, separate from Handler above; each is read and
			// written on its own.
			get {
				const string __id = "mMediaHandler.Landroid/os/Handler;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mMediaHandler.Landroid/os/Handler;";
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='cn.jzvd']/class[@name='JZMediaInterface']/field[@name='mMediaHandlerThread']"
		[Register ("mMediaHandlerThread")]
		public global::Android.OS.HandlerThread MMediaHandlerThread {
			// Gives access to the HandlerThread object stored in the Java field; a read returns a
			// fresh wrapper lookup each time.
			get {
				const string __id = "mMediaHandlerThread.Landroid/os/HandlerThread;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Android.OS.HandlerThread> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mMediaHandlerThread.Landroid/os/HandlerThread;";
				IntPtr __v = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

	}

	/// <summary>
	/// Concrete class the runtime can instantiate when a Java JZMediaInterface without a managed
	/// subclass reaches C#, because the abstract class cannot be created. DoNotGenerateAcw=true
	/// means no new Java class is produced for it; it maps onto the existing Java type.
	/// </summary>
	[global::Android.Runtime.Register ("cn/jzvd/JZMediaInterface", DoNotGenerateAcw=true)]
	internal class JZMediaInterfaceInvoker : JZMediaInterface {
		/// <summary>
		/// Wraps the given Java handle; transfer decides ownership.
		/// </summary>
		public JZMediaInterfaceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the Invoker's own member table, declared at the end of the class, so its JNI
			// calls resolve against that table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <java-name>
		/// getCurrentPosition
		/// </java-name>
		public override unsafe long CurrentPosition {
			[global::Android.Runtime.Register ("getCurrentPosition", "()J", "GetGetCurrentPositionHandler")]
			get {
				// InvokeAbstractInt64Method calls getCurrentPosition virtually on the Java object,
				// so the Java implementation runs; null means no arguments.
				return _members.InstanceMethods.InvokeAbstractInt64Method ("getCurrentPosition.()J", this, null);
			}
		}

		/// <java-name>
		/// getDuration
		/// </java-name>
		public override unsafe long Duration {
			[global::Android.Runtime.Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt64Method ("getDuration.()J", this, null);
			}
		}

		/// <java-name>
		/// isPlaying
		/// </java-name>
		public override unsafe bool IsPlaying {
			[global::Android.Runtime.Register ("isPlaying", "()Z", "GetIsPlayingHandler")]
			get {
				// Virtual call to isPlaying; the Java boolean comes back as a C# bool.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isPlaying.()Z", this, null);
			}
		}

		/// <java-name>
		/// pause
		/// </java-name>
		[global::Android.Runtime.Register ("pause", "()V", "GetPauseHandler")]
		public override unsafe void Pause ()
		{
			// Void calls without parameters pass null for the argument pointer.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("pause.()V", this, null);
		}

		/// <java-name>
		/// prepare
		/// </java-name>
		[global::Android.Runtime.Register ("prepare", "()V", "GetPrepareHandler")]
		public override unsafe void Prepare ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("prepare.()V", this, null);
		}

		/// <java-name>
		/// release
		/// </java-name>
		[global::Android.Runtime.Register ("release", "()V", "GetReleaseHandler")]
		public override unsafe void Release ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("release.()V", this, null);
		}

		/// <java-name>
		/// seekTo
		/// </java-name>
		[global::Android.Runtime.Register ("seekTo", "(J)V", "GetSeekTo_JHandler")]
		public override unsafe void SeekTo (long p0)
		{
			// One stack argument slot; the long is copied in as a JNI long value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("seekTo.(J)V", this, __args);
		}

		/// <java-name>
		/// setSpeed
		/// </java-name>
		[global::Android.Runtime.Register ("setSpeed", "(F)V", "GetSetSpeed_FHandler")]
		public override unsafe void SetSpeed (float p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The float goes in as the only argument of setSpeed.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setSpeed.(F)V", this, __args);
		}

		/// <java-name>
		/// setSurface
		/// </java-name>
		[global::Android.Runtime.Register ("setSurface", "(Landroid/view/Surface;)V", "GetSetSurface_Landroid_view_Surface_Handler")]
		public override unsafe void SetSurface (global::Android.Views.Surface p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null surface is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setSurface.(Landroid/view/Surface;)V", this, __args);
			} finally {
				// Keeps p0 reachable until Java returns, because only its handle was copied into
				// the argument slot.
				GC.KeepAlive (p0);
			}
		}

		/// <java-name>
		/// setVolume
		/// </java-name>
		[global::Android.Runtime.Register ("setVolume", "(FF)V", "GetSetVolume_FFHandler")]
		public override unsafe void SetVolume (float p0, float p1)
		{
			// Slot order must match the (FF)V signature: p0 first, p1 second.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setVolume.(FF)V", this, __args);
		}

		/// <java-name>
		/// start
		/// </java-name>
		[global::Android.Runtime.Register ("start", "()V", "GetStartHandler")]
		public override unsafe void Start ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("start.()V", this, null);
		}

		/// <java-name>
		/// onSurfaceTextureAvailable
		/// </java-name>
		[global::Android.Runtime.Register ("onSurfaceTextureAvailable", "(Landroid/graphics/SurfaceTexture;II)V", "GetOnSurfaceTextureAvailable_Landroid_graphics_SurfaceTexture_IIHandler")]
		public override unsafe void OnSurfaceTextureAvailable (global::Android.Graphics.SurfaceTexture surface, int width, int height)
		{
			try {
				// Three slots in Java parameter order: surface handle, then width, then height.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((surface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) surface).Handle);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSurfaceTextureAvailable.(Landroid/graphics/SurfaceTexture;II)V", this, __args);
			} finally {
				GC.KeepAlive (surface);
			}
		}

		/// <java-name>
		/// onSurfaceTextureDestroyed
		/// </java-name>
		[global::Android.Runtime.Register ("onSurfaceTextureDestroyed", "(Landroid/graphics/SurfaceTexture;)Z", "GetOnSurfaceTextureDestroyed_Landroid_graphics_SurfaceTexture_Handler")]
		public override unsafe bool OnSurfaceTextureDestroyed (global::Android.Graphics.SurfaceTexture surface)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((surface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) surface).Handle);
				// The Java boolean result is returned directly; the finally block still runs after
				// the value is computed.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("onSurfaceTextureDestroyed.(Landroid/graphics/SurfaceTexture;)Z", this, __args);
			} finally {
				GC.KeepAlive (surface);
			}
		}

		/// <java-name>
		/// onSurfaceTextureSizeChanged
		/// </java-name>
		[global::Android.Runtime.Register ("onSurfaceTextureSizeChanged", "(Landroid/graphics/SurfaceTexture;II)V", "GetOnSurfaceTextureSizeChanged_Landroid_graphics_SurfaceTexture_IIHandler")]
		public override unsafe void OnSurfaceTextureSizeChanged (global::Android.Graphics.SurfaceTexture surface, int width, int height)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Same three-slot layout as the available callback, passing the new size.
				__args [0] = new JniArgumentValue ((surface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) surface).Handle);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSurfaceTextureSizeChanged.(Landroid/graphics/SurfaceTexture;II)V", this, __args);
			} finally {
				GC.KeepAlive (surface);
			}
		}

		/// <java-name>
		/// onSurfaceTextureUpdated
		/// </java-name>
		[global::Android.Runtime.Register ("onSurfaceTextureUpdated", "(Landroid/graphics/SurfaceTexture;)V", "GetOnSurfaceTextureUpdated_Landroid_graphics_SurfaceTexture_Handler")]
		public override unsafe void OnSurfaceTextureUpdated (global::Android.Graphics.SurfaceTexture surface)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The single slot holds the surface handle, or zero for null.
				__args [0] = new JniArgumentValue ((surface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) surface).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onSurfaceTextureUpdated.(Landroid/graphics/SurfaceTexture;)V", this, __args);
			} finally {
				GC.KeepAlive (surface);
			}
		}

		/// <summary>
		/// Member table bound to the same Java class but recorded with the Invoker as its managed
		/// type. The base class table is private, so the Invoker needs its own.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/jzvd/JZMediaInterface", typeof (JZMediaInterfaceInvoker));
	}
}
