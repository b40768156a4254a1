/*
 * Wraps a Java session class. Create takes video and audio MediaStreamInfo objects, Send and
 * SendAudio each pass a byte buffer, a length and a long ts, and Destroy takes nothing. The
 * managed layer keeps no state between these calls, so it imposes no order of its own. Each public
 * method also has a static n_ counterpart, which lets a managed subclass override it and still be
 * reached when Java calls that method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelvimex.Project.Media
{
	/// <java-name>com/pelvimex/project/media/MediaSession</java-name>
	[global::Android.Runtime.Register ("com/pelvimex/project/media/MediaSession", DoNotGenerateAcw=true)]
	public class MediaSession : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pelvimex/project/media/MediaSession", typeof (global::Com.Pelvimex.Project.Media.MediaSession));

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
		/// Wraps an existing Java session object instead of creating one.
		/// </summary>
		protected MediaSession (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java session unless the runtime is already building this wrapper around
		/// one, in which case Handle is non-zero. StartCreateInstance uses the runtime type, so a
		/// managed subclass is backed by its own Java class. The handle is set before
		/// FinishCreateInstance runs the Java no-argument constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MediaSession () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback for create, built on first request by the handler named in Create's
		/// Register attribute.
		/// </summary>
		static Delegate cb_create_Lcom_pelvimex_project_media_MediaStreamInfo_Lcom_pelvimex_project_media_MediaStreamInfo_;
#pragma warning disable 0169
		static Delegate GetCreate_Lcom_pelvimex_project_media_MediaStreamInfo_Lcom_pelvimex_project_media_MediaStreamInfo_Handler ()
		{
			if (cb_create_Lcom_pelvimex_project_media_MediaStreamInfo_Lcom_pelvimex_project_media_MediaStreamInfo_ == null)
				cb_create_Lcom_pelvimex_project_media_MediaStreamInfo_Lcom_pelvimex_project_media_MediaStreamInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Create_Lcom_pelvimex_project_media_MediaStreamInfo_Lcom_pelvimex_project_media_MediaStreamInfo_);
			return cb_create_Lcom_pelvimex_project_media_MediaStreamInfo_Lcom_pelvimex_project_media_MediaStreamInfo_;
		}

		/// <summary>
		/// Java-to-managed entry for create. Both stream arguments become managed peers without
		/// their references being taken over, and a zero handle from Java yields a null argument.
		/// </summary>
		static bool n_Create_Lcom_pelvimex_project_media_MediaStreamInfo_Lcom_pelvimex_project_media_MediaStreamInfo_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_videoStream, global::System.IntPtr native_audioStream)
		{
			global::Com.Pelvimex.Project.Media.MediaSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Pelvimex.Project.Media.MediaStreamInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaStreamInfo> (native_videoStream, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Pelvimex.Project.Media.MediaStreamInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaStreamInfo> (native_audioStream, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Create (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes both stream handles to Java, using a zero handle for a null stream, and returns
		/// Java's boolean. Both wrappers are kept alive until the call returns, so neither Java
		/// reference can be released mid-call.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Lcom/pelvimex/project/media/MediaStreamInfo;Lcom/pelvimex/project/media/MediaStreamInfo;)Z", "GetCreate_Lcom_pelvimex_project_media_MediaStreamInfo_Lcom_pelvimex_project_media_MediaStreamInfo_Handler")]
		public virtual unsafe bool Create (global::Com.Pelvimex.Project.Media.MediaStreamInfo videoStream, global::Com.Pelvimex.Project.Media.MediaStreamInfo audioStream)
		{
			const string __id = "create.(Lcom/pelvimex/project/media/MediaStreamInfo;Lcom/pelvimex/project/media/MediaStreamInfo;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((videoStream == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) videoStream).Handle);
				__args [1] = new JniArgumentValue ((audioStream == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) audioStream).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (videoStream);
				global::System.GC.KeepAlive (audioStream);
			}
		}

		static Delegate cb_destroy;
#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		/// <summary>
		/// Lets Java's destroy call reach a managed override of Destroy.
		/// </summary>
		static void n_Destroy (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.MediaSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java's destroy. This does not dispose the managed wrapper, whose handle stays set
		/// afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler")]
		public virtual unsafe void Destroy ()
		{
			const string __id = "destroy.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_send_arrayBIJ;
#pragma warning disable 0169
		static Delegate GetSend_arrayBIJHandler ()
		{
			if (cb_send_arrayBIJ == null)
				cb_send_arrayBIJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_Send_arrayBIJ);
			return cb_send_arrayBIJ;
		}

		/// <summary>
		/// Java-to-managed entry for send. The Java buffer is copied into a managed array, the
		/// override runs, and any managed changes are copied back into the Java array.
		/// </summary>
		static void n_Send_arrayBIJ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_buffer, int len, long ts)
		{
			global::Com.Pelvimex.Project.Media.MediaSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_buffer, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Send (p0, len, ts);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_buffer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Copies the whole buffer into a new Java array on each call, regardless of len: with a
		/// 4096-byte buffer and len 1000, all 4096 bytes cross to Java and back. After the call the
		/// Java array is copied over buffer, so the caller sees any changes Java made, and then the
		/// local reference is deleted. len and ts are passed through as given, with no check
		/// against buffer.Length.
		/// </summary>
		[global::Android.Runtime.Register ("send", "([BIJ)V", "GetSend_arrayBIJHandler")]
		public virtual unsafe void Send (byte[] buffer, int len, long ts)
		{
			const string __id = "send.([BIJ)V";
			IntPtr native_buffer = JNIEnv.NewArray ((byte[])buffer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_buffer);
				__args [1] = new JniArgumentValue (len);
				__args [2] = new JniArgumentValue (ts);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
			GC.KeepAlive (buffer);
			}
		}

		static Delegate cb_sendAudio_arrayBIJ;
#pragma warning disable 0169
		static Delegate GetSendAudio_arrayBIJHandler ()
		{
			if (cb_sendAudio_arrayBIJ == null)
				cb_sendAudio_arrayBIJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIJ_V) n_SendAudio_arrayBIJ);
			return cb_sendAudio_arrayBIJ;
		}

		/// <summary>
		/// Same copy-in, call, copy-back path as n_Send, here for sendAudio.
		/// </summary>
		static void n_SendAudio_arrayBIJ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_buffer, int len, long ts)
		{
			global::Com.Pelvimex.Project.Media.MediaSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_buffer, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendAudio (p0, len, ts);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_buffer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Marshals exactly like Send, including the full two-way copy of buffer, but calls Java's
		/// sendAudio.
		/// </summary>
		[global::Android.Runtime.Register ("sendAudio", "([BIJ)V", "GetSendAudio_arrayBIJHandler")]
		public virtual unsafe void SendAudio (byte[] buffer, int len, long ts)
		{
			const string __id = "sendAudio.([BIJ)V";
			IntPtr native_buffer = JNIEnv.NewArray ((byte[])buffer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_buffer);
				__args [1] = new JniArgumentValue (len);
				__args [2] = new JniArgumentValue (ts);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (buffer != null) {
					JNIEnv.CopyArray (native_buffer, buffer);
					JNIEnv.DeleteLocalRef (native_buffer);
				}
			GC.KeepAlive (buffer);
			}
		}

	}
}
