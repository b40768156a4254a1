/*
 * Wraps a Java object implementing com.xs.impl.SEIpCallback so managed code can call its one
 * method, onSEIp, through ISEIpCallback. It also routes Java calls of onSEIp on such objects to
 * the managed implementation. It follows the same steps as the ResultListener wrapper: a type
 * check before construction, a global reference to the object's class, a method ID cached on first
 * use, and a static delegate built on first request for the reverse direction.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.Versioning;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Java.Lang;

namespace Com.XS.Impl {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='SEIpCallback']"
	[global::Android.Runtime.Register ("com/xs/impl/SEIpCallback", DoNotGenerateAcw=true)]
	internal class ISEIpCallbackInvoker : Java.Lang.Object, global::Com.XS.Impl.ISEIpCallback {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/impl/SEIpCallback", typeof (ISEIpCallbackInvoker));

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

		public static new global::Com.XS.Impl.ISEIpCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.XS.Impl.ISEIpCallback> (handle, transfer);
		}

		/// <summary>
		/// Rejects, before the base constructor runs, a handle whose object is not an SEIpCallback,
		/// throwing InvalidCastException with the real Java class name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.xs.impl.SEIpCallback'.");
			return handle;
		}

		/// <summary>
		/// Releases the class global reference once and zeroes it, so a repeated Dispose cannot
		/// delete it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference from GetObjectClass is local to the current JNI frame, so it is kept
		/// as a global reference and the local one is deleted.
		/// </summary>
		public ISEIpCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onSEIp_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSEIp_Ljava_lang_String_Handler ()
		{
			if (cb_onSEIp_Ljava_lang_String_ == null)
				cb_onSEIp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSEIp_Ljava_lang_String_);
			return cb_onSEIp_Ljava_lang_String_;
		}

		static void n_OnSEIp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The managed peer is looked up with DoNotTransfer because the reference belongs to
			// the JNI caller.
			global::Com.XS.Impl.ISEIpCallback? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.ISEIpCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string before the call is forwarded to
			// OnSEIp.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this!.OnSEIp (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onSEIp_Ljava_lang_String_;

		/// <summary>
		/// Looks up the onSEIp ID on the first call and reuses it afterwards. The descriptor must
		/// match the Java method exactly.
		/// </summary>
		public unsafe void OnSEIp (string? p0)
		{
			if (id_onSEIp_Ljava_lang_String_ == IntPtr.Zero)
				id_onSEIp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSEIp", "(Ljava/lang/String;)V");
			// Creates a Java string for p0 as a local reference. It is passed as the only argument
			// and deleted after the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onSEIp_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
