/*
 * Wraps a Java object implementing com.xs.impl.UploadLogListener so managed code can call
 * uploadLogCallback through IUploadLogListener. It also routes Java calls of that method on such
 * objects to the managed implementation. The constructor checks the type and keeps a global
 * reference to the object's class. The managed method caches its method ID on first use, and the
 * static delegate for the Java-to-managed direction is built on first request and kept in a static
 * field.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.Versioning;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Java.Lang;

namespace Com.XS.Impl {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='UploadLogListener']"
	[global::Android.Runtime.Register ("com/xs/impl/UploadLogListener", DoNotGenerateAcw=true)]
	internal class IUploadLogListenerInvoker : Java.Lang.Object, global::Com.XS.Impl.IUploadLogListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/impl/UploadLogListener", typeof (IUploadLogListenerInvoker));

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Com.XS.Impl.IUploadLogListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IUploadLogListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor. A handle to an object that is not an
			// UploadLogListener throws InvalidCastException naming the object's Java class, and no
			// wrapper is made.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.xs.impl.UploadLogListener'.");
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference only while it is nonzero, then zeroes it, so the
		/// delete happens at most once.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IUploadLogListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a frame-local reference, so it is turned into a global
			// reference held for the wrapper's lifetime and the local copy is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_uploadLogCallback_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUploadLogCallback_ILjava_lang_String_Handler ()
		{
			// Built on the first request only. Later calls return the cached delegate.
			if (cb_uploadLogCallback_ILjava_lang_String_ == null)
				cb_uploadLogCallback_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_UploadLogCallback_ILjava_lang_String_);
			return cb_uploadLogCallback_ILjava_lang_String_;
		}

		static void n_UploadLogCallback_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			// Resolves the managed implementation without taking ownership of the caller's
			// reference.
			global::Com.XS.Impl.IUploadLogListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IUploadLogListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int arrives as is, while the Java string is copied into a managed string before
			// forwarding.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this!.UploadLogCallback (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_uploadLogCallback_ILjava_lang_String_;

		/// <summary>
		/// Fills the two JValue slots in descriptor order, int then String. For example,
		/// UploadLogCallback(0, "done") puts 0 in slot 0 and the string handle in slot 1.
		/// </summary>
		public unsafe void UploadLogCallback (int p0, string? p1)
		{
			if (id_uploadLogCallback_ILjava_lang_String_ == IntPtr.Zero)
				id_uploadLogCallback_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "uploadLogCallback", "(ILjava/lang/String;)V");
			// The Java string created here is a local reference and is freed right after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_uploadLogCallback_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
