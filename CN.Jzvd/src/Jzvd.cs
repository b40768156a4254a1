/*
 * Binds the Java video player view and its auto-fullscreen listener. Static members call
 * class-level Java methods with no receiver, and instance members act on the player they are
 * called on, passing strings as temporary Java strings. Jzvd is abstract, so JzvdInvoker is the
 * concrete type that can wrap a Java Jzvd object, and JzvdStd is the view that managed code
 * creates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Jzvd {
	/// <summary>
	/// The video player view (cn/jzvd/Jzvd): SetUp gives it a url and title, StartVideo plays it.
	/// The static members act on the player the library holds as current.
	/// </summary>
	[global::Android.Runtime.Register ("cn/jzvd/Jzvd", DoNotGenerateAcw=true)]
	public abstract class Jzvd : global::Android.Widget.FrameLayout {
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/jzvd/Jzvd", typeof (Jzvd));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java view. It is used when Java hands a view over, not to create a new
		/// player.
		/// </summary>
		protected Jzvd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Subclasses pass a Context here. Creating the Java view is left to the FrameLayout base
		/// constructor chain.
		/// </summary>
		protected Jzvd (global::Android.Content.Context context) : base (context)
		{
		}

		[Register ("goOnPlayOnPause", "()V", "")]
		public static unsafe void GoOnPlayOnPause ()
		{
			// A static call passes no object handle, so it works on the state the Java class
			// keeps, not on any one managed instance.
			_members.StaticMethods.InvokeVoidMethod ("goOnPlayOnPause.()V", null);
		}

		[Register ("backPress", "()Z", "")]
		public static unsafe bool BackPress ()
		{
			// The boolean from Java is returned unchanged.
			return _members.StaticMethods.InvokeBooleanMethod ("backPress.()Z", null);
		}

		[Register ("releaseAllVideos", "()V", "")]
		public static unsafe void ReleaseAllVideos ()
		{
			_members.StaticMethods.InvokeVoidMethod ("releaseAllVideos.()V", null);
		}

		[Register ("setUp", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetUp (string url, string title)
		{
			// Both strings become Java string local references before the call. A null url or
			// title reaches Java as null.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_title = JNIEnv.NewString (title);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_title);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setUp.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleted in finally, so an exception thrown by setUp still frees both local
				// references.
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_title);
			}
		}

		[Register ("startVideo", "()V", "")]
		public unsafe void StartVideo ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("startVideo.()V", this, null);
		}

		[Register ("gotoNormalScreen", "()V", "")]
		public unsafe void GotoNormalScreen ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("gotoNormalScreen.()V", this, null);
		}

		/// <summary>
		/// Turns the current player to full screen and back as the accelerometer reports the
		/// phone's rotation; register it with the SensorManager while the player is shown.
		/// </summary>
		[global::Android.Runtime.Register ("cn/jzvd/Jzvd$JZAutoFullscreenListener", DoNotGenerateAcw=true)]
		public class JZAutoFullscreenListener : global::Java.Lang.Object, global::Android.Hardware.ISensorEventListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("cn/jzvd/Jzvd$JZAutoFullscreenListener", typeof (JZAutoFullscreenListener));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected JZAutoFullscreenListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe JZAutoFullscreenListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call leaves the handle zero. If the handle is already set when this
				// body runs, a Java object already exists and no second one is created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				// Passing GetType() lets a managed subclass get the Java class registered for it,
				// rather than the JZAutoFullscreenListener class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before FinishCreateInstance, which runs the Java no-argument
				// constructor on this object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}
	}

	[global::Android.Runtime.Register ("cn/jzvd/Jzvd", DoNotGenerateAcw=true)]
	internal class JzvdInvoker : Jzvd {
		public JzvdInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to JzvdInvoker, so ThresholdType reports JzvdInvoker while the inherited
		/// ThresholdClass still gives the cn/jzvd/Jzvd handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/jzvd/Jzvd", typeof (JzvdInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
