/*
 * Exposes a Java media filter class to managed code as an abstract peer type that works in both
 * directions. Managed calls such as MediaSink, SetSink, Start or the IsStarted field go out
 * through the shared _members table, which looks up each Java method or field by a
 * "name.signature" id. Calls coming back from Java reach a managed subclass through the static n_
 * methods. The runtime finds them through the handler names given in each Register attribute, and
 * they turn raw JNI handles into managed peers before calling the override. A filter links to
 * neighbouring filters through its sink and source, each of which is itself a MediaFilter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelvimex.Project.Media
{
	/// <java-name>com/pelvimex/project/media/MediaFilter</java-name>
	[global::Android.Runtime.Register("com/pelvimex/project/media/MediaFilter", DoNotGenerateAcw=true)]
	public abstract class MediaFilter : global::Java.Lang.Object {
		/// <summary>
		/// Ties the Java class path to this managed type, and every id string below is resolved
		/// against it. The class path here and in the Register attribute must match the Java side
		/// exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pelvimex/project/media/MediaFilter", typeof (global::Com.Pelvimex.Project.Media.MediaFilter));

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members each time rather than stored
		/// separately.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// wrapper stands for. The runtime uses this to tell a plain wrapper apart from a managed
		/// subclass when dispatching calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer argument
		/// says whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected MediaFilter (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI callback for getMediaSink, built once on first request and then reused.
		/// </summary>
		static Delegate cb_getMediaSink;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute of MediaSink; the runtime calls it to get the
		/// delegate that lets Java reach a managed override of the getter.
		/// </summary>
		static Delegate GetGetMediaSinkHandler ()
		{
			if (cb_getMediaSink == null)
				cb_getMediaSink = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaSink);
			return cb_getMediaSink;
		}

		/// <summary>
		/// Java-to-managed entry for getMediaSink. DoNotTransfer leaves the incoming this reference
		/// with the JVM, and the result goes back as a new local reference, which the JVM frees
		/// when the native call returns.
		/// </summary>
		static global::System.IntPtr n_GetMediaSink (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.MediaFilter __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MediaSink);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Pelvimex.Project.Media.MediaFilter MediaSink {
			// Calls the Java getter virtually, so an override on the Java side runs.
			// TransferLocalRef makes the returned wrapper own the local reference, so no separate
			// delete is needed.
			[global::Android.Runtime.Register ("getMediaSink", "()Lcom/pelvimex/project/media/MediaFilter;", "GetGetMediaSinkHandler")]
			get {
				const string __id = "getMediaSink.()Lcom/pelvimex/project/media/MediaFilter;";
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy caching as cb_getMediaSink, for getMediaSource.
		/// </summary>
		static Delegate cb_getMediaSource;
#pragma warning disable 0169
		static Delegate GetGetMediaSourceHandler ()
		{
			if (cb_getMediaSource == null)
				cb_getMediaSource = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMediaSource);
			return cb_getMediaSource;
		}

		static global::System.IntPtr n_GetMediaSource (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.MediaFilter __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MediaSource);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Pelvimex.Project.Media.MediaFilter MediaSource {
			// Mirrors MediaSink: it reads the source link by calling getMediaSource on the Java
			// object and wraps the result, taking ownership of its local reference.
			[global::Android.Runtime.Register ("getMediaSource", "()Lcom/pelvimex/project/media/MediaFilter;", "GetGetMediaSourceHandler")]
			get {
				const string __id = "getMediaSource.()Lcom/pelvimex/project/media/MediaFilter;";
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// JNIEnv.NewString copies the managed Name into a new Java string that is returned to the
		/// JVM caller.
		/// </summary>
		static global::System.IntPtr n_GetName (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.MediaFilter __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		public abstract string Name {
			// Abstract, so every managed subclass must supply it. For a Java object with no
			// managed subclass, the value comes from MediaFilterInvoker, which calls the Java
			// getName.
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get;
		}

		static Delegate cb_onMedia_arrayBIIJ;
#pragma warning disable 0169
		static Delegate GetOnMedia_arrayBIIJHandler ()
		{
			if (cb_onMedia_arrayBIIJ == null)
				cb_onMedia_arrayBIIJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIJ_I) n_OnMedia_arrayBIIJ);
			return cb_onMedia_arrayBIIJ;
		}

		/// <summary>
		/// Java-to-managed entry for onMedia. GetArray copies the Java byte array into a new
		/// managed array and the override runs on that copy. CopyArray then writes the managed
		/// bytes back, so in-place changes reach the Java caller's array. For a 1024-byte array,
		/// both copies move all 1024 bytes whatever p1 and p2 hold. When p0 comes back null, the
		/// copy-back is skipped.
		/// </summary>
		static int n_OnMedia_arrayBIIJ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1, int p2, long p3)
		{
			global::Com.Pelvimex.Project.Media.MediaFilter __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.OnMedia (p0, p1, p2, p3);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onMedia", "([BIIJ)I", "GetOnMedia_arrayBIIJHandler")]
		public abstract int OnMedia (byte[] p0, int p1, int p2, long p3);

		static Delegate cb_onStart;
#pragma warning disable 0169
		static Delegate GetOnStartHandler ()
		{
			if (cb_onStart == null)
				cb_onStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_OnStart);
			return cb_onStart;
		}

		/// <summary>
		/// Runs the managed override of OnStart when Java calls onStart, and hands its bool back to
		/// Java.
		/// </summary>
		static bool n_OnStart (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.MediaFilter __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.OnStart ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract hook; only MediaFilterInvoker forwards it to the Java method, for objects that
		/// have no managed subclass.
		/// </summary>
		[global::Android.Runtime.Register ("onStart", "()Z", "GetOnStartHandler")]
		public abstract bool OnStart ();

		static Delegate cb_onStop;
#pragma warning disable 0169
		static Delegate GetOnStopHandler ()
		{
			if (cb_onStop == null)
				cb_onStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStop);
			return cb_onStop;
		}

		/// <summary>
		/// Forwards Java's onStop call to the managed override of OnStop.
		/// </summary>
		static void n_OnStop (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.MediaFilter __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnStop ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onStop", "()V", "GetOnStopHandler")]
		public abstract void OnStop ();

		static Delegate cb_setSink_Lcom_pelvimex_project_media_MediaFilter_;
#pragma warning disable 0169
		static Delegate GetSetSink_Lcom_pelvimex_project_media_MediaFilter_Handler ()
		{
			if (cb_setSink_Lcom_pelvimex_project_media_MediaFilter_ == null)
				cb_setSink_Lcom_pelvimex_project_media_MediaFilter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSink_Lcom_pelvimex_project_media_MediaFilter_);
			return cb_setSink_Lcom_pelvimex_project_media_MediaFilter_;
		}

		/// <summary>
		/// Java-to-managed entry for setSink. Both the target filter and the new sink are looked up
		/// as managed peers without taking over their references, then passed to the SetSink
		/// override.
		/// </summary>
		static void n_SetSink_Lcom_pelvimex_project_media_MediaFilter_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_sink)
		{
			global::Com.Pelvimex.Project.Media.MediaFilter __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Pelvimex.Project.Media.MediaFilter p0 = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (native_sink, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetSink (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the sink's JNI handle to Java's setSink, or a zero handle for null. GC.KeepAlive
		/// keeps the sink wrapper reachable until the call returns, so the collector cannot release
		/// its Java reference while Java is still using the handle.
		/// </summary>
		[global::Android.Runtime.Register ("setSink", "(Lcom/pelvimex/project/media/MediaFilter;)V", "GetSetSink_Lcom_pelvimex_project_media_MediaFilter_Handler")]
		public virtual unsafe void SetSink (global::Com.Pelvimex.Project.Media.MediaFilter sink)
		{
			const string __id = "setSink.(Lcom/pelvimex/project/media/MediaFilter;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((sink == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (sink);
			}
		}

		static Delegate cb_setSource_Lcom_pelvimex_project_media_MediaFilter_;
#pragma warning disable 0169
		static Delegate GetSetSource_Lcom_pelvimex_project_media_MediaFilter_Handler ()
		{
			if (cb_setSource_Lcom_pelvimex_project_media_MediaFilter_ == null)
				cb_setSource_Lcom_pelvimex_project_media_MediaFilter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSource_Lcom_pelvimex_project_media_MediaFilter_);
			return cb_setSource_Lcom_pelvimex_project_media_MediaFilter_;
		}

		/// <summary>
		/// Same peer lookup as the setSink entry, here routing Java's setSource to the SetSource
		/// override.
		/// </summary>
		static void n_SetSource_Lcom_pelvimex_project_media_MediaFilter_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_source)
		{
			global::Com.Pelvimex.Project.Media.MediaFilter __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Pelvimex.Project.Media.MediaFilter p0 = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (native_source, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetSource (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same marshalling as SetSink, for the source link: null becomes a zero handle, and the
		/// wrapper is kept alive through the call.
		/// </summary>
		[global::Android.Runtime.Register ("setSource", "(Lcom/pelvimex/project/media/MediaFilter;)V", "GetSetSource_Lcom_pelvimex_project_media_MediaFilter_Handler")]
		public virtual unsafe void SetSource (global::Com.Pelvimex.Project.Media.MediaFilter source)
		{
			const string __id = "setSource.(Lcom/pelvimex/project/media/MediaFilter;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((source == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (source);
			}
		}

		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Lets Java's start call reach a managed override of Start and returns its result to Java.
		/// </summary>
		static bool n_Start (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.MediaFilter __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Start ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike OnStart this has a Java body, so the managed default invokes start on the Java
		/// object and returns its boolean result. Calling base.Start() from an override runs that
		/// Java logic.
		/// </summary>
		[global::Android.Runtime.Register ("start", "()Z", "GetStartHandler")]
		public virtual unsafe bool Start ()
		{
			const string __id = "start.()Z";
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Forwards Java's stop call to the managed override of Stop.
		/// </summary>
		static void n_Stop (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.MediaFilter __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaFilter> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java's stop on the wrapped object; calling base.Stop() from an override runs the
		/// Java stop logic.
		/// </summary>
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			const string __id = "stop.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvimex.project.media']/class[@name='MediaFilter']/field[@name='isStarted']"
		[global::Android.Runtime.Register ("isStarted")]
		protected bool IsStarted {
			// Reads the Java field isStarted across JNI on every access. Nothing is cached on the
			// managed side, so the value always reflects what Java last wrote.
			get {
				const string __id = "isStarted.Z";
				var __rm = _members.InstanceFields.GetBooleanValue (__id, this);
				return __rm;
			}
			// Writes straight into the Java field, so Java code reading isStarted sees the new
			// value at once.
			set {
				const string __id = "isStarted.Z";
				try {
					 _members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelvimex.project.media']/class[@name='MediaFilter']/field[@name='mediaSession']"
		[global::Android.Runtime.Register ("mediaSession")]
		protected global::Java.Lang.Ref.WeakReference MediaSession {
			// Reads the Java field mediaSession, which holds a java.lang.ref.WeakReference rather
			// than a session object. The returned wrapper owns the local reference.
			get {
				const string __id = "mediaSession.Ljava/lang/ref/WeakReference;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Ref.WeakReference> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			// Makes a temporary local reference for value, stores it in the field, then deletes it
			// in finally. The field keeps its own reference to the object, so only the temporary
			// handle is released.
			set {
				const string __id = "mediaSession.Ljava/lang/ref/WeakReference;";

				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					 _members.InstanceFields.SetValue (__id, this,new  Java.Interop.JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Builds a new Java filter bound to session. If the runtime is already building this
		/// wrapper around an existing Java object, Handle is non-zero and the body does nothing.
		/// Otherwise StartCreateInstance creates the Java object for the actual runtime type and
		/// SetHandle ties it to this wrapper. FinishCreateInstance then completes construction with
		/// the session argument; setting the handle first lets callbacks made during the Java
		/// constructor find this peer. KeepAlive holds session until then.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/pelvimex/project/media/MediaStream;)V", "")]
		protected unsafe MediaFilter (global::Com.Pelvimex.Project.Media.MediaStream session) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((session == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pelvimex/project/media/MediaStream;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pelvimex/project/media/MediaStream;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (session);
			}
		}

	}
}
