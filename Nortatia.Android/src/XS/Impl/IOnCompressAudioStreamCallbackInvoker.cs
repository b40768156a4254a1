/*
 * Bridges a Java com/xs/impl/OnCompressAudioStreamCallback object and the managed
 * IOnCompressAudioStreamCallback interface, with two callbacks: one that passes a byte array and
 * an int, and one that takes no arguments. Outbound calls look up the Java method ID on the
 * object's runtime class and call it through JNI. Inbound calls arrive at the static n_ methods,
 * which find the managed object for the Java receiver. Byte arrays are copied across the boundary
 * in both directions, and the copy is written back after the call, so changes made by the callee
 * are seen by the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using System.Runtime.CompilerServices;

namespace Com.XS.Impl;

[Register ("com/xs/impl/OnCompressAudioStreamCallback", DoNotGenerateAcw=true)]
internal class IOnCompressAudioStreamCallbackInvoker : Java.Lang.Object, IOnCompressAudioStreamCallback {
	/// <summary>
	/// Global class reference for the wrapped object; method IDs below are looked up against it,
	/// and Dispose releases it.
	/// </summary>
	nint class_ref;

	static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/xs/impl/OnCompressAudioStreamCallback", typeof (IOnCompressAudioStreamCallbackInvoker));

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

	public static IOnCompressAudioStreamCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<IOnCompressAudioStreamCallback> (handle, transfer);
	}

	/// <summary>
	/// Evaluated before the base constructor, so an incompatible handle throws InvalidCastException
	/// instead of producing a wrapper.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref)){
			throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.xs.impl.OnCompressAudioStreamCallback'.");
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

	public IOnCompressAudioStreamCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The local class reference is promoted to a global one and then freed, so the stored
		// handle stays usable beyond this JNI frame.
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	static Delegate? cb_onCompressAudioStream_arrayBI;
#pragma warning disable 0169
	static Delegate GetOnCompressAudioStream_arrayBIHandler ()
	{
		if (cb_onCompressAudioStream_arrayBI == null)
			cb_onCompressAudioStream_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnCompressAudioStream_arrayBI);
		return cb_onCompressAudioStream_arrayBI;
	}

	/// <summary>
	/// Java calls here with a borrowed array reference; GetArray copies its contents into a new
	/// managed byte[] for the handler.
	/// </summary>
	static void n_OnCompressAudioStream_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		IOnCompressAudioStreamCallback __this = global::Java.Lang.Object.GetObject<IOnCompressAudioStreamCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.OnCompressAudioStream (p0!, p1);
		// After the handler returns, its changes to the managed copy are written back into the
		// Java array. For example, if the handler zeroes p0[0] of a 4-byte buffer, the Java caller
		// sees byte 0 as zero. A null array skips this.
		if (p0 != null)
			JNIEnv.CopyArray (p0, native_p0);
	}
#pragma warning restore 0169

	IntPtr id_onCompressAudioStream_arrayBI;
	public unsafe void OnCompressAudioStream (byte[]? p0, int p1)
	{
		// "([BI)V" is the JNI descriptor for a method taking a byte array and an int and returning
		// void; the ID is looked up once per instance.
		if (id_onCompressAudioStream_arrayBI == IntPtr.Zero)
			id_onCompressAudioStream_arrayBI = JNIEnv.GetMethodID (class_ref, "onCompressAudioStream", "([BI)V");
		// Copies the managed bytes into a new Java array, held as a local reference for the length
		// of this call.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (native_p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCompressAudioStream_arrayBI, __args);
		// After the Java callee returns, its writes are copied back into p0, and the local array
		// reference is freed. With a null p0 there is no data to copy back, so this is skipped.
		if (p0 != null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate? cb_onCompressAudioStreamEnd;
#pragma warning disable 0169
	static Delegate GetOnCompressAudioStreamEndHandler ()
	{
		if (cb_onCompressAudioStreamEnd == null)
			cb_onCompressAudioStreamEnd = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCompressAudioStreamEnd);
		return cb_onCompressAudioStreamEnd;
	}

	/// <summary>
	/// Java calls here with no arguments; the receiver is resolved to its managed object and the
	/// end notification is forwarded.
	/// </summary>
	static void n_OnCompressAudioStreamEnd (IntPtr jnienv, IntPtr native__this)
	{
		IOnCompressAudioStreamCallback __this = global::Java.Lang.Object.GetObject<IOnCompressAudioStreamCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.OnCompressAudioStreamEnd ();
	}
#pragma warning restore 0169

	IntPtr id_onCompressAudioStreamEnd;
	public unsafe void OnCompressAudioStreamEnd ()
	{
		// No arguments are marshalled, so the call takes no argument buffer and creates nothing
		// that has to be freed.
		if (id_onCompressAudioStreamEnd == IntPtr.Zero)
			id_onCompressAudioStreamEnd = JNIEnv.GetMethodID (class_ref, "onCompressAudioStreamEnd", "()V");
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCompressAudioStreamEnd);
	}

}
