/*
 * Lets managed code call a Java object that implements `com/xs/impl/OnRealTimeResultListener`, and
 * routes calls made from Java into the managed implementation of the same interface. Each
 * interface method comes as a pair. A static `n_` callback turns the JNI handles into managed
 * objects and calls the managed method. A `Get...Handler` factory builds that callback's delegate
 * once and caches it. An instance method looks up the Java method ID on first use and then calls
 * it on the wrapped object with marshalled arguments. The constructor checks the handle's type and
 * keeps a global reference to the object's class. Every method ID lookup uses that reference, and
 * `Dispose` releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.XS.Impl;

/// <summary>
/// `DoNotGenerateAcw=true` stops a Java callable wrapper from being emitted for this type, because
/// it wraps an existing Java object rather than exposing a managed one to Java.
/// </summary>
[global::Android.Runtime.Register ("com/xs/impl/OnRealTimeResultListener", DoNotGenerateAcw=true)]
internal class IOnRealTimeResultListenerInvoker : global::Java.Lang.Object, global::Com.XS.Impl.IOnRealTimeResultListener {
	/// <summary>
	/// Shared by all instances; it resolves the Java type from the JNI name and records
	/// `IOnRealTimeResultListenerInvoker` as the managed peer type.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/impl/OnRealTimeResultListener", typeof (IOnRealTimeResultListenerInvoker));

	/// <summary>
	/// The interface's own class handle, used only by `Validate` for the instance check; unlike the
	/// per-instance `class_ref`, it is not the object's runtime class.
	/// </summary>
	static IntPtr java_class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Reports the runtime class of the wrapped object, taken from `class_ref`, rather than the
	/// interface class.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Global reference owned by this instance: created in the constructor, deleted and zeroed in
	/// `Dispose`.
	/// </summary>
	IntPtr class_ref;

	/// <summary>
	/// Returns the existing managed peer for the handle or creates one; `new` hides the static
	/// `GetObject` on `Java.Lang.Object`.
	/// </summary>
	public static new Com.XS.Impl.IOnRealTimeResultListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<Com.XS.Impl.IOnRealTimeResultListener> (handle, transfer);
	}

	/// <summary>
	/// Runs as the base constructor argument, so a handle whose Java object does not implement the
	/// interface throws `InvalidCastException`, naming its real class, before any wrapping or
	/// ownership transfer happens.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException ("Unable to convert instance of type '" + Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.xs.impl.OnRealTimeResultListener'.");
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// The zero check makes a repeated `Dispose` skip the delete, and zeroing afterward keeps
		// that true on later calls.
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IOnRealTimeResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// `GetObjectClass` returns a local reference that is valid only in the current JNI frame.
		// It is promoted to a global reference so it stays usable across calls and threads, and
		// then the local one is freed.
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Static, so all instances share one delegate for the lifetime of the type.
	/// </summary>
	static Delegate cb_onRealTimeEval_Lorg_json_JSONObject_;
#pragma warning disable 0169
	/// <summary>
	/// Warning 0169 (unused private member) is silenced around these members because nothing in
	/// this class calls them directly.
	/// </summary>
	static Delegate GetOnRealTimeEval_Lorg_json_JSONObject_Handler ()
	{
		if (cb_onRealTimeEval_Lorg_json_JSONObject_ == null)
			cb_onRealTimeEval_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRealTimeEval_Lorg_json_JSONObject_);
		return cb_onRealTimeEval_Lorg_json_JSONObject_;
	}

	/// <summary>
	/// Entry point for Java calling `onRealTimeEval`. `DoNotTransfer` leaves ownership of both
	/// handles with the JNI caller, and `!` asserts that the peer lookup for `this` yields an
	/// object.
	/// </summary>
	static void n_OnRealTimeEval_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// `p0` is null when Java passes null; it is handed to the listener as is.
		global::Org.Json.JSONObject? p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.OnRealTimeEval (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Per-instance cache of the Java method ID. IDs stay valid while the class is loaded, which
	/// the global `class_ref` ensures.
	/// </summary>
	IntPtr id_onRealTimeEval_Lorg_json_JSONObject_;
	public unsafe void OnRealTimeEval (global::Org.Json.JSONObject? p0)
	{
		if (id_onRealTimeEval_Lorg_json_JSONObject_ == IntPtr.Zero)
			id_onRealTimeEval_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onRealTimeEval", "(Lorg/json/JSONObject;)V");
		// A single-slot argument buffer on the stack, released on return with no heap allocation.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRealTimeEval_Lorg_json_JSONObject_, __args);
	}

	static Delegate cb_onBackVadTimeOut;
#pragma warning disable 0169
	/// <summary>
	/// Same lazy create-once pattern as the other handler factories, here for a callback with no
	/// arguments.
	/// </summary>
	static Delegate GetOnBackVadTimeOutHandler ()
	{
		if (cb_onBackVadTimeOut == null)
			cb_onBackVadTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBackVadTimeOut);
		return cb_onBackVadTimeOut;
	}

	/// <summary>
	/// Takes no arguments beyond the JNI environment and the target handle, so it only resolves the
	/// peer and forwards the call.
	/// </summary>
	static void n_OnBackVadTimeOut (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnBackVadTimeOut ();
	}
#pragma warning restore 0169

	IntPtr id_onBackVadTimeOut;
	/// <summary>
	/// No arguments, so the `CallVoidMethod` overload without a `JValue` buffer is used.
	/// </summary>
	public unsafe void OnBackVadTimeOut ()
	{
		if (id_onBackVadTimeOut == IntPtr.Zero)
			id_onBackVadTimeOut = JNIEnv.GetMethodID (class_ref, "onBackVadTimeOut", "()V");
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBackVadTimeOut);
	}

	static Delegate cb_onBegin;
#pragma warning disable 0169
	/// <summary>
	/// Builds the `onBegin` callback delegate once and reuses it afterward.
	/// </summary>
	static Delegate GetOnBeginHandler ()
	{
		if (cb_onBegin == null)
			cb_onBegin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBegin);
		return cb_onBegin;
	}

	static void n_OnBegin (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnBegin ();
	}
#pragma warning restore 0169

	IntPtr id_onBegin;
	/// <summary>
	/// Resolves the `onBegin` ID on first use and then invokes it on the wrapped object.
	/// </summary>
	public unsafe void OnBegin ()
	{
		if (id_onBegin == IntPtr.Zero)
			id_onBegin = JNIEnv.GetMethodID (class_ref, "onBegin", "()V");
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBegin);
	}

	static Delegate cb_onEnd_ILjava_lang_String_;
#pragma warning disable 0169
#pragma warning disable 0612
	/// <summary>
	/// Warning 0612 is silenced because this obsolete handler refers to the obsolete
	/// `n_OnEnd_ILjava_lang_String_` callback.
	/// </summary>
	[global::System.Obsolete]
	static Delegate GetOnEnd_ILjava_lang_String_Handler ()
	{
		if (cb_onEnd_ILjava_lang_String_ == null)
			cb_onEnd_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnEnd_ILjava_lang_String_);
		return cb_onEnd_ILjava_lang_String_;
	}

	[global::System.Obsolete]
	static void n_OnEnd_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Copies the Java string into a managed string; a null handle gives null.
		string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.OnEnd (p0, p1);
	}
#pragma warning restore 0612
#pragma warning restore 0169

	IntPtr id_onEnd_ILjava_lang_String_;
	public unsafe void OnEnd (int p0, string? p1)
	{
		if (id_onEnd_ILjava_lang_String_ == IntPtr.Zero)
			id_onEnd_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onEnd", "(ILjava/lang/String;)V");
		// `NewString` creates a local reference to a new Java string. It is deleted right after
		// the call, so repeated calls don't fill the local reference table.
		IntPtr native_p1 = JNIEnv.NewString (p1);
		JValue* __args = stackalloc JValue [2];
		// The `int` goes directly into slot 0, and the string handle goes into slot 1, matching
		// the `(ILjava/lang/String;)V` signature.
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEnd_ILjava_lang_String_, __args);
		JNIEnv.DeleteLocalRef (native_p1);
	}

	static Delegate cb_onFrontVadTimeOut;
#pragma warning disable 0169
	/// <summary>
	/// Builds and caches the `onFrontVadTimeOut` callback delegate.
	/// </summary>
	static Delegate GetOnFrontVadTimeOutHandler ()
	{
		if (cb_onFrontVadTimeOut == null)
			cb_onFrontVadTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFrontVadTimeOut);
		return cb_onFrontVadTimeOut;
	}

	static void n_OnFrontVadTimeOut (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnFrontVadTimeOut ();
	}
#pragma warning restore 0169

	IntPtr id_onFrontVadTimeOut;
	/// <summary>
	/// The method ID is resolved against the object's runtime class on the first call and cached
	/// for later calls.
	/// </summary>
	public unsafe void OnFrontVadTimeOut ()
	{
		if (id_onFrontVadTimeOut == IntPtr.Zero)
			id_onFrontVadTimeOut = JNIEnv.GetMethodID (class_ref, "onFrontVadTimeOut", "()V");
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFrontVadTimeOut);
	}

	static Delegate cb_onPlayCompeleted;
#pragma warning disable 0169
	/// <summary>
	/// The name `OnPlayCompeleted` is kept exactly as spelled, because the Java method name
	/// `onPlayCompeleted` must match it for lookup.
	/// </summary>
	static Delegate GetOnPlayCompeletedHandler ()
	{
		if (cb_onPlayCompeleted == null)
			cb_onPlayCompeleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPlayCompeleted);
		return cb_onPlayCompeleted;
	}

	static void n_OnPlayCompeleted (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnPlayCompeleted ();
	}
#pragma warning restore 0169

	IntPtr id_onPlayCompeleted;
	public unsafe void OnPlayCompeleted ()
	{
		if (id_onPlayCompeleted == IntPtr.Zero)
			id_onPlayCompeleted = JNIEnv.GetMethodID (class_ref, "onPlayCompeleted", "()V");
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPlayCompeleted);
	}

	static Delegate cb_onReady;
#pragma warning disable 0169
	/// <summary>
	/// Builds and caches the `onReady` callback delegate.
	/// </summary>
	static Delegate GetOnReadyHandler ()
	{
		if (cb_onReady == null)
			cb_onReady = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnReady);
		return cb_onReady;
	}

	static void n_OnReady (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnReady ();
	}
#pragma warning restore 0169

	IntPtr id_onReady;
	public unsafe void OnReady ()
	{
		if (id_onReady == IntPtr.Zero)
			id_onReady = JNIEnv.GetMethodID (class_ref, "onReady", "()V");
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReady);
	}

	static Delegate cb_onRecordLengthOut;
#pragma warning disable 0169
	/// <summary>
	/// Builds and caches the `onRecordLengthOut` callback delegate.
	/// </summary>
	static Delegate GetOnRecordLengthOutHandler ()
	{
		if (cb_onRecordLengthOut == null)
			cb_onRecordLengthOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRecordLengthOut);
		return cb_onRecordLengthOut;
	}

	static void n_OnRecordLengthOut (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnRecordLengthOut ();
	}
#pragma warning restore 0169

	IntPtr id_onRecordLengthOut;
	public unsafe void OnRecordLengthOut ()
	{
		if (id_onRecordLengthOut == IntPtr.Zero)
			id_onRecordLengthOut = JNIEnv.GetMethodID (class_ref, "onRecordLengthOut", "()V");
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRecordLengthOut);
	}

	static Delegate cb_onRecordStop;
#pragma warning disable 0169
	/// <summary>
	/// Builds and caches the `onRecordStop` callback delegate.
	/// </summary>
	static Delegate GetOnRecordStopHandler ()
	{
		if (cb_onRecordStop == null)
			cb_onRecordStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRecordStop);
		return cb_onRecordStop;
	}

	static void n_OnRecordStop (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnRecordStop ();
	}
#pragma warning restore 0169

	IntPtr id_onRecordStop;
	public unsafe void OnRecordStop ()
	{
		if (id_onRecordStop == IntPtr.Zero)
			id_onRecordStop = JNIEnv.GetMethodID (class_ref, "onRecordStop", "()V");
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRecordStop);
	}

	static Delegate cb_onRecordingBuffer_arrayBI;
#pragma warning disable 0169
	static Delegate GetOnRecordingBuffer_arrayBIHandler ()
	{
		if (cb_onRecordingBuffer_arrayBI == null)
			cb_onRecordingBuffer_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnRecordingBuffer_arrayBI);
		return cb_onRecordingBuffer_arrayBI;
	}

	/// <summary>
	/// `p1` is passed through unchanged; nothing here checks it against the array length.
	/// </summary>
	static void n_OnRecordingBuffer_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// `GetArray` copies the Java `byte[]` into a new managed array, so the listener works on a
		// copy.
		byte[]? p0 = (byte[]?) Android.Runtime.JNIEnv.GetArray (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.OnRecordingBuffer (p0, p1);
		// The copy is written back after the listener returns, so its changes reach the Java
		// caller. For example, if the listener sets `p0[0] = 5`, Java sees 5 at index 0 once this
		// returns.
		if (p0 != null)
			Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
	}
#pragma warning restore 0169

	IntPtr id_onRecordingBuffer_arrayBI;
	public unsafe void OnRecordingBuffer (byte[]? p0, int p1)
	{
		if (id_onRecordingBuffer_arrayBI == IntPtr.Zero)
			id_onRecordingBuffer_arrayBI = JNIEnv.GetMethodID (class_ref, "onRecordingBuffer", "([BI)V");
		// `NewArray` copies the managed bytes into a new Java array for the call.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (native_p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRecordingBuffer_arrayBI, __args);
		if (p0 != null) {
			// Copies the Java array back into `p0` so changes made on the Java side reach the
			// managed caller, then frees the local reference.
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate cb_onResult_Lorg_json_JSONObject_;
#pragma warning disable 0169
	static Delegate GetOnResult_Lorg_json_JSONObject_Handler ()
	{
		if (cb_onResult_Lorg_json_JSONObject_ == null)
			cb_onResult_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResult_Lorg_json_JSONObject_);
		return cb_onResult_Lorg_json_JSONObject_;
	}

	static void n_OnResult_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Same conversion as for `onRealTimeEval`: the `JSONObject` peer is looked up without
		// taking ownership, and null stays null.
		global::Org.Json.JSONObject? p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.OnResult (p0);
	}
#pragma warning restore 0169

	IntPtr id_onResult_Lorg_json_JSONObject_;
	/// <summary>
	/// Same marshalling as `OnRealTimeEval`: a single `JSONObject` argument packed into a one-slot
	/// stack buffer.
	/// </summary>
	public unsafe void OnResult (global::Org.Json.JSONObject? p0)
	{
		if (id_onResult_Lorg_json_JSONObject_ == IntPtr.Zero)
			id_onResult_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lorg/json/JSONObject;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onResult_Lorg_json_JSONObject_, __args);
	}

	static Delegate cb_onUpdateVolume_I;
#pragma warning disable 0169
	static Delegate GetOnUpdateVolume_IHandler ()
	{
		if (cb_onUpdateVolume_I == null)
			cb_onUpdateVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnUpdateVolume_I);
		return cb_onUpdateVolume_I;
	}

	/// <summary>
	/// The volume value arrives as a JNI `int` and is forwarded unchanged.
	/// </summary>
	static void n_OnUpdateVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.XS.Impl.IOnRealTimeResultListener __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IOnRealTimeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnUpdateVolume (p0);
	}
#pragma warning restore 0169

	IntPtr id_onUpdateVolume_I;
	/// <summary>
	/// `p0` goes into a single `JValue` slot matching the `(I)V` signature.
	/// </summary>
	public unsafe void OnUpdateVolume (int p0)
	{
		if (id_onUpdateVolume_I == IntPtr.Zero)
			id_onUpdateVolume_I = JNIEnv.GetMethodID (class_ref, "onUpdateVolume", "(I)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUpdateVolume_I, __args);
	}

}
