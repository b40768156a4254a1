/*
 * Lets managed code use a Java com/xs/impl/EvalReturnRequestIdCallback object through
 * IEvalReturnRequestIdCallback, and lets Java calls reach managed code. A managed call to
 * OnGetEvalRequestId turns the string into a Java string and calls the Java method through JNI on
 * the wrapped handle. A call coming from Java enters through
 * n_OnGetEvalRequestId_Ljava_lang_String_, which finds the managed object and forwards the
 * converted string. The constructor must run first, because it fills class_ref, which the method
 * lookup and Dispose depend on.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using System.Runtime.CompilerServices;
using System.Text;

namespace Com.XS.Impl;

[Register ("com/xs/impl/EvalReturnRequestIdCallback", DoNotGenerateAcw=true)]
internal class IEvalReturnRequestIdCallbackInvoker : Java.Lang.Object, IEvalReturnRequestIdCallback {
	/// <summary>
	/// Global reference to the wrapped object's runtime class. Method IDs are looked up against it,
	/// and it stays valid until Dispose deletes it.
	/// </summary>
	nint class_ref;

	static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/xs/impl/EvalReturnRequestIdCallback", typeof (IEvalReturnRequestIdCallbackInvoker));

	static IntPtr java_class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	public override Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	public static IEvalReturnRequestIdCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<IEvalReturnRequestIdCallback> (handle, transfer);
	}

	/// <summary>
	/// This runs inside the base constructor call, so a handle to any other Java type throws
	/// InvalidCastException before the base class stores the handle.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref)){
			throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.xs.impl.EvalReturnRequestIdCallback'.");
		}
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		if (class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (class_ref);
		class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IEvalReturnRequestIdCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference, which lasts only for the current JNI frame. It
		// is promoted to a global reference and the local one is freed at once, so it does not
		// keep a local-table slot.
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	static Delegate? cb_onGetEvalRequestId_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetOnGetEvalRequestId_Ljava_lang_String_Handler ()
	{
		if (cb_onGetEvalRequestId_Ljava_lang_String_ == null)
			cb_onGetEvalRequestId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnGetEvalRequestId_Ljava_lang_String_);
		return cb_onGetEvalRequestId_Ljava_lang_String_;
	}

	/// <summary>
	/// Entry point for calls from Java. DoNotTransfer is used because both references belong to the
	/// calling JNI frame. The ! only silences nullable warnings and performs no null check.
	/// </summary>
	static void n_OnGetEvalRequestId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		IEvalReturnRequestIdCallback __this = global::Java.Lang.Object.GetObject<IEvalReturnRequestIdCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.OnGetEvalRequestId (p0!);
	}
#pragma warning restore 0169

	IntPtr id_onGetEvalRequestId_Ljava_lang_String_;
	public unsafe void OnGetEvalRequestId (string? p0)
	{
		// The method ID is looked up once per instance, on first use; IntPtr.Zero means it has not
		// been fetched yet.
		if (id_onGetEvalRequestId_Ljava_lang_String_ == IntPtr.Zero)
			id_onGetEvalRequestId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onGetEvalRequestId", "(Ljava/lang/String;)V");
		IntPtr native_p0 = JNIEnv.NewString (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGetEvalRequestId_Ljava_lang_String_, __args);
		// The Java string is a local reference made for this call alone, so it is deleted once the
		// Java method returns.
		JNIEnv.DeleteLocalRef (native_p0);
	}

}
