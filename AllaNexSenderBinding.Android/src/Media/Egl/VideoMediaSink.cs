/*
 * Wraps a Java video sink class so that managed code can call it and managed subclasses can
 * override its methods. Each Java method has a public virtual wrapper that calls it through JNI by
 * name and signature on the Java peer. Each also has a static n_ handler and a lazily cached
 * delegate that route Java-side calls into the managed object, where an override can run. All
 * calls resolve through the shared static _members table, which links this managed type to the
 * Java class. The handler getters are named in each Register attribute so the runtime can find
 * them when wiring up overrides.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelvimex.Project.Media.Egl
{
	/// <summary>
	/// Ties this type to the named Java class, and DoNotGenerateAcw marks that the Java class
	/// already exists, so no separate Java wrapper class is produced for this type.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/pelvimex/project/media/egl/VideoMediaSink", DoNotGenerateAcw = true)]
	public class VideoMediaSink : global::Java.Lang.Object
	{

		/// <summary>
		/// Returns the same JNI class handle as ThresholdClass, taken from the shared _members
		/// table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// takes over the given reference.
		/// </summary>
		protected VideoMediaSink (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// These delegates stay null until their Get...Handler is first asked for one, and are
		/// reused after that.
		/// </summary>
		static Delegate cb_isPaused;
		static Delegate cb_isStarted;
		static Delegate cb_addEncoder_Lcom_pelvimex_project_media_egl_MediaEncoder_;
		static Delegate cb_pauseRecording;
		static Delegate cb_prepare;
		static Delegate cb_resumeRecording;
		static Delegate cb_send_arrayBIJ;
		static Delegate cb_start;
		static Delegate cb_startRecording;
		static Delegate cb_stop;
		static Delegate cb_stopRecording;
		
		[global::Android.Runtime.Register (".ctor", "(Lcom/pelvimex/project/media/ScreenCaptureCallback;)V", "")]
		public unsafe VideoMediaSink (global::Com.Pelvimex.Project.Media.IScreenCaptureCallback callback)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so a second Java object isn't
			// created for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null callback is passed to Java as a JNI null reference.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Passing GetType() lets the runtime pick the Java class that matches the actual
				// managed type, which may be a subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pelvimex/project/media/ScreenCaptureCallback;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// calls that reach managed code during construction can already find this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pelvimex/project/media/ScreenCaptureCallback;)V", this, __args);
			} finally {
				// Keeps the callback wrapper alive until the Java constructor has used its handle.
				global::System.GC.KeepAlive (callback);
			}
		}
		
		static Delegate GetIsPausedHandler ()
		{
			// Builds the marshaling delegate on first request; later calls return the cached one.
			if (cb_isPaused == null)
				cb_isPaused = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPaused);
			return cb_isPaused;
		}
		
		/// <summary>
		/// Looks up the managed object for the Java `this` without taking over the reference, then
		/// reads the virtual property, so a managed override answers the Java call.
		/// </summary>
		static bool n_IsPaused (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsPaused;
		}
		
		public virtual unsafe bool IsPaused {
			[global::Android.Runtime.Register ("isPaused", "()Z", "GetIsPausedHandler")]
			get {
				// The key is the Java method name and JNI signature joined by a dot; ()Z means no
				// arguments returning boolean.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPaused.()Z", this, null);
			}
		}
		
		static Delegate GetIsStartedHandler ()
		{
			if (cb_isStarted == null)
				cb_isStarted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStarted);
			return cb_isStarted;
		}
		
		static bool n_IsStarted (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsStarted;
		}
		
		public virtual unsafe bool IsStarted {
			[global::Android.Runtime.Register ("isStarted", "()Z", "GetIsStartedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isStarted.()Z", this, null);
			}
		}
		
		static Delegate GetAddEncoder_Lcom_pelvimex_project_media_egl_MediaEncoder_Handler ()
		{
			if (cb_addEncoder_Lcom_pelvimex_project_media_egl_MediaEncoder_ == null)
				cb_addEncoder_Lcom_pelvimex_project_media_egl_MediaEncoder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddEncoder_Lcom_pelvimex_project_media_egl_MediaEncoder_);
			return cb_addEncoder_Lcom_pelvimex_project_media_egl_MediaEncoder_;
		}
		
		/// <summary>
		/// Resolves both the sink and the encoder argument to their managed wrappers before calling
		/// the managed AddEncoder.
		/// </summary>
		static void n_AddEncoder_Lcom_pelvimex_project_media_egl_MediaEncoder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_encoder)
		{
			global::Com.Pelvimex.Project.Media.Egl.VideoMediaSink __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelvimex.Project.Media.Egl.MediaEncoder encoder = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder> (native_encoder, JniHandleOwnership.DoNotTransfer);
			__this.AddEncoder (encoder);
		}
		
		[global::Android.Runtime.Register ("addEncoder", "(Lcom/pelvimex/project/media/egl/MediaEncoder;)V", "GetAddEncoder_Lcom_pelvimex_project_media_egl_MediaEncoder_Handler")]
		public virtual unsafe void AddEncoder (global::Com.Pelvimex.Project.Media.Egl.MediaEncoder encoder)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null encoder is sent to Java as a JNI null reference.
				__args [0] = new JniArgumentValue ((encoder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encoder).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addEncoder.(Lcom/pelvimex/project/media/egl/MediaEncoder;)V", this, __args);
			} finally {
				// Keeps the encoder wrapper alive until the Java call has finished with its
				// handle.
				global::System.GC.KeepAlive (encoder);
			}
		}
		
		static Delegate GetPauseRecordingHandler ()
		{
			if (cb_pauseRecording == null)
				cb_pauseRecording = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PauseRecording);
			return cb_pauseRecording;
		}
		
		static void n_PauseRecording (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PauseRecording ();
		}
		
		[global::Android.Runtime.Register ("pauseRecording", "()V", "GetPauseRecordingHandler")]
		public virtual unsafe void PauseRecording ()
		{
			// No arguments are passed, so the argument pointer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("pauseRecording.()V", this, null);
		}
		
		static Delegate GetPrepareHandler ()
		{
			if (cb_prepare == null)
				cb_prepare = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Prepare);
			return cb_prepare;
		}
		
		static void n_Prepare (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Prepare ();
		}
		
		[global::Android.Runtime.Register ("prepare", "()V", "GetPrepareHandler")]
		public virtual unsafe void Prepare ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("prepare.()V", this, null);
		}
		
		static Delegate GetResumeRecordingHandler ()
		{
			if (cb_resumeRecording == null)
				cb_resumeRecording = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResumeRecording);
			return cb_resumeRecording;
		}
		
		static void n_ResumeRecording (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResumeRecording ();
		}
		
		[global::Android.Runtime.Register ("resumeRecording", "()V", "GetResumeRecordingHandler")]
		public virtual unsafe void ResumeRecording ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resumeRecording.()V", this, null);
		}
		
		static Delegate GetSend_arrayBIJHandler ()
		{
			if (cb_send_arrayBIJ == null)
				cb_send_arrayBIJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_Send_arrayBIJ);
			return cb_send_arrayBIJ;
		}
		
		/// <summary>
		/// Copies the Java byte array into a new managed array, calls Send, then copies the managed
		/// array back. Any bytes a managed override changes are therefore visible to the Java
		/// caller. len and ts are passed through unchanged.
		/// </summary>
		static void n_Send_arrayBIJ (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, int len, long ts)
		{
			global::Com.Pelvimex.Project.Media.Egl.VideoMediaSink __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] buffer = (byte[]) JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Send (buffer, len, ts);
			// Skips the copy-back when Java passed a null array.
			if (buffer != null)
				JNIEnv.CopyArray (buffer, native_buffer);
		}
		
		[global::Android.Runtime.Register ("send", "([BIJ)V", "GetSend_arrayBIJHandler")]
		public virtual unsafe void Send (byte[] buffer, int len, long ts)
		{
			// Makes a Java copy of the whole managed array, not just the first len bytes. For
			// example, a 4096-byte buffer sent with len 1200 copies all 4096 bytes to Java and all
			// 4096 back afterward. len is not checked against the buffer length here.
			IntPtr native_buffer = JNIEnv.NewArray (buffer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_buffer);
				__args [1] = new JniArgumentValue (len);
				__args [2] = new JniArgumentValue (ts);
				// The signature ([BIJ)V means a byte array, an int and a long, returning nothing,
				// which matches the order of the three arguments above.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("send.([BIJ)V", this, __args);
			} finally {
				if (buffer != null) {
					// Copies the Java array back so that changes made on the Java side reach the
					// caller's buffer, then frees the local reference. When buffer is null,
					// neither step runs.
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
				global::System.GC.KeepAlive (buffer);
			}
		}
		
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Start);
			return cb_start;
		}
		
		static bool n_Start (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the override's boolean result to the Java caller as the JNI boolean.
			return global::Java.Lang.Object.GetObject<VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Start ();
		}
		
		[global::Android.Runtime.Register ("start", "()Z", "GetStartHandler")]
		public virtual unsafe bool Start ()
		{
			// Returns whatever the Java start method reports.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("start.()Z", this, null);
		}
		
		static Delegate GetStartRecordingHandler ()
		{
			if (cb_startRecording == null)
				cb_startRecording = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartRecording);
			return cb_startRecording;
		}
		
		static void n_StartRecording (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartRecording ();
		}
		
		[global::Android.Runtime.Register ("startRecording", "()V", "GetStartRecordingHandler")]
		public virtual unsafe void StartRecording ()
		{
			// Forwards to the Java startRecording method with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("startRecording.()V", this, null);
		}
		
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}
		
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Stop ();
		}
		
		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			// Forwards to the Java stop method with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stop.()V", this, null);
		}
		
		static Delegate GetStopRecordingHandler ()
		{
			if (cb_stopRecording == null)
				cb_stopRecording = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopRecording);
			return cb_stopRecording;
		}
		
		static void n_StopRecording (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer and calls its StopRecording, so a managed override handles
			// the Java call.
			global::Java.Lang.Object.GetObject<VideoMediaSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StopRecording ();
		}
		
		[global::Android.Runtime.Register ("stopRecording", "()V", "GetStopRecordingHandler")]
		public virtual unsafe void StopRecording ()
		{
			// Forwards to the Java stopRecording method with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("stopRecording.()V", this, null);
		}

		/// <summary>
		/// Holds the class lookup and method cache for the Java class. Every property, method and
		/// constructor above uses it, and the static class_ref, ThresholdClass and ThresholdType
		/// read their handle or type from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pelvimex/project/media/egl/VideoMediaSink", typeof (VideoMediaSink));
	}
}
