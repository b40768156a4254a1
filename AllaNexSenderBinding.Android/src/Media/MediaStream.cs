/*
 * Binds an abstract Java stream class whose only operations are start and stop, both left to
 * subclasses. A managed subclass is created through the protected constructor, which makes a
 * matching Java object. Java calls to start or stop reach the subclass's overrides through the
 * n_Start and n_Stop entries. MediaFilter's constructor takes a MediaStream.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelvimex.Project.Media
{
	/// <java-name>com/pelvimex/project/media/MediaStream</java-name>
	[global::Android.Runtime.Register ("com/pelvimex/project/media/MediaStream", DoNotGenerateAcw=true)]
	public abstract class MediaStream : global::Java.Lang.Object {
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/pelvimex/project/media/MediaStream", typeof (global::Com.Pelvimex.Project.Media.MediaStream));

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
		/// Wraps an existing Java stream object rather than creating one.
		/// </summary>
		protected MediaStream (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates the Java object for this instance's runtime type, unless Handle is already set
		/// because the runtime is wrapping an existing object. The handle is bound before
		/// FinishCreateInstance runs the Java constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		protected unsafe MediaStream () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback for start, created on first request by GetStartHandler and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Converts the Java this reference to the managed peer without taking it over, then
		/// returns the override's result to Java.
		/// </summary>
		static bool n_Start (global::System.IntPtr jnienv, global::System.IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.MediaStream __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaStream> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Start ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract with no Java-calling body in this type, so every managed subclass must
		/// implement it.
		/// </summary>
		[global::Android.Runtime.Register ("start", "()Z", "GetStartHandler")]
		public abstract bool Start ();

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
			global::Com.Pelvimex.Project.Media.MediaStream __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.MediaStream> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
		public abstract void Stop ();
	}
}
