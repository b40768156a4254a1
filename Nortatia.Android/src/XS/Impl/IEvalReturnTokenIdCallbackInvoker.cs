/*
 * Wraps a Java com/xs/impl/EvalReturnTokenIdCallback object so managed code can call it as
 * IEvalReturnTokenIdCallback. Java can also call into the managed implementation. Outbound,
 * OnGetEvalTokenId converts its string and calls onGetEvalTokenId on the wrapped handle. Inbound,
 * n_OnGetEvalTokenId_Ljava_lang_String_ resolves the Java receiver to its managed object and
 * passes it the converted string. Both paths depend on the class reference that the constructor
 * stores after checking the handle's type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using System.Runtime.CompilerServices;
using System.Text;

namespace Com.XS.Impl;

[Register ("com/xs/impl/EvalReturnTokenIdCallback", DoNotGenerateAcw=true)]
internal class IEvalReturnTokenIdCallbackInvoker : Java.Lang.Object, IEvalReturnTokenIdCallback {
	/// <summary>
	/// Holds a global reference to the runtime class of the wrapped object, taken in the
	/// constructor and released in Dispose.
	/// </summary>
	nint class_ref;

	static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/xs/impl/EvalReturnTokenIdCallback", typeof (IEvalReturnTokenIdCallbackInvoker));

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

	public static IEvalReturnTokenIdCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<IEvalReturnTokenIdCallback> (handle, transfer);
	}

	/// <summary>
	/// Called from the base-constructor argument list, so an object of the wrong Java type is
	/// rejected before any base setup uses the handle.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref)){
			throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.xs.impl.EvalReturnTokenIdCallback'.");
		}
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// The zero check and reset make a second Dispose skip the delete, so the global reference
		// is freed at most once.
		if (class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (class_ref);
		class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IEvalReturnTokenIdCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The local class reference is turned into a global one so that it outlives this JNI
		// frame, and the local one is then released.
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	static Delegate? cb_onGetEvalTokenId_Ljava_lang_String_;
#pragma warning disable 0169
	[Obsolete]
	static Delegate GetOnGetEvalTokenId_Ljava_lang_String_Handler ()
	{
		// The marshalling delegate is created on first request and then reused from the static
		// field.
		if (cb_onGetEvalTokenId_Ljava_lang_String_ == null)
			cb_onGetEvalTokenId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnGetEvalTokenId_Ljava_lang_String_);
		return cb_onGetEvalTokenId_Ljava_lang_String_;
	}

	[Obsolete]
	static void n_OnGetEvalTokenId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// The handles are only borrowed from the Java caller, hence DoNotTransfer; the string is
		// copied into a managed string before the handler runs.
		IEvalReturnTokenIdCallback __this = global::Java.Lang.Object.GetObject<IEvalReturnTokenIdCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.OnGetEvalTokenId (p0!);
	}
#pragma warning restore 0169

	IntPtr id_onGetEvalTokenId_Ljava_lang_String_;
	public unsafe void OnGetEvalTokenId (string? p0)
	{
		// The lookup uses the object's own class, and the ID is cached in this field after the
		// first call.
		if (id_onGetEvalTokenId_Ljava_lang_String_ == IntPtr.Zero)
			id_onGetEvalTokenId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onGetEvalTokenId", "(Ljava/lang/String;)V");
		IntPtr native_p0 = JNIEnv.NewString (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGetEvalTokenId_Ljava_lang_String_, __args);
		// This frees the temporary Java string created above; the callee has already returned, so
		// it no longer needs it.
		JNIEnv.DeleteLocalRef (native_p0);
	}

}
