/*
 * Wraps a Java object that implements com.xs.impl.AudioErrorCallback so managed code can call its
 * onAudioError(int) over JNI, and gives Java a native entry point that reaches a managed
 * IAudioErrorCallback. The constructor first checks that the handle is an instance of the
 * interface class. It then keeps a global reference to the object's own runtime class, which
 * OnAudioError uses to look up the method ID and which Dispose releases. The method ID and the
 * marshaling delegate are each resolved on first use and cached.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.XS.Impl {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='AudioErrorCallback']"
	[Register ("com/xs/impl/AudioErrorCallback", DoNotGenerateAcw=true)]
	internal class IAudioErrorCallbackInvoker : global::Java.Lang.Object, IAudioErrorCallback {

		/// <summary>
		/// Ties the Java interface name to this managed type; java_class_ref reads the interface
		/// class from it so Validate can check instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/impl/AudioErrorCallback", typeof (IAudioErrorCallbackInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance runtime class held in class_ref, not the interface class
			// that _members holds.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class; set in the constructor and
		/// zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new IAudioErrorCallback? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAudioErrorCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong class never gets wrapped; the
		/// exception names the class the handle actually has.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.xs.impl.AudioErrorCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and reset make a second Dispose skip the delete, so the global
			// reference is freed at most once.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAudioErrorCallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference is valid only in the current JNI frame, so it is promoted to a
			// global one and the local is freed at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onAudioError_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI-callable delegate on the first request and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetOnAudioError_IHandler ()
		{
			if (cb_onAudioError_I == null)
				cb_onAudioError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnAudioError_I);
			return cb_onAudioError_I;
		}

		/// <summary>
		/// Java-to-managed path: finds the managed peer for the Java object without taking
		/// ownership of the handle, then forwards the int unchanged.
		/// </summary>
		static void n_OnAudioError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.XS.Impl.IAudioErrorCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IAudioErrorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAudioError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAudioError_I;
		public unsafe void OnAudioError (int p0)
		{
			// Zero means not looked up yet; the ID is resolved against the runtime class with
			// signature (I)V, one int and a void return.
			if (id_onAudioError_I == IntPtr.Zero)
				id_onAudioError_I = JNIEnv.GetMethodID (class_ref, "onAudioError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onAudioError_I, __args);
		}

	}
}
