/*
 * Wraps a Java com/xs/impl/OnEndCallback object as a managed IOnEndCallback, with a single onEnd
 * method that receives a Com.Constraint.ResultBody. Managed calls to OnEnd pass the result
 * object's existing Java handle straight to the Java method. Java calls arrive at
 * n_OnEnd_Lcom_constraint_ResultBody_, which maps both the receiver and the ResultBody handle to
 * managed objects before calling the handler. The constructor checks the type and stores the class
 * reference that the method lookup needs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using System.Runtime.CompilerServices;

namespace Com.XS.Impl;

[Register ("com/xs/impl/OnEndCallback", DoNotGenerateAcw=true)]
internal class IOnEndCallbackInvoker : Java.Lang.Object, IOnEndCallback {
	/// <summary>
	/// Global reference to the runtime class of the wrapped object; it is valid from the
	/// constructor until Dispose.
	/// </summary>
	nint class_ref;

	static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/xs/impl/OnEndCallback", typeof (IOnEndCallbackInvoker));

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

	public static IOnEndCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<IOnEndCallback> (handle, transfer);
	}

	/// <summary>
	/// Because this runs in the base constructor's argument list, a handle of the wrong Java type
	/// fails here with InvalidCastException.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref)){
			throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.xs.impl.OnEndCallback'.");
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

	public IOnEndCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The class handle from GetObjectClass is local to this JNI frame, so a global copy is
		// kept and the local one is released.
		IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
		class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	static Delegate? cb_onEnd_Lcom_constraint_ResultBody_;
#pragma warning disable 0169
	static Delegate GetOnEnd_Lcom_constraint_ResultBody_Handler ()
	{
		if (cb_onEnd_Lcom_constraint_ResultBody_ == null)
			cb_onEnd_Lcom_constraint_ResultBody_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnEnd_Lcom_constraint_ResultBody_);
		return cb_onEnd_Lcom_constraint_ResultBody_;
	}

	static void n_OnEnd_Lcom_constraint_ResultBody_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		// The receiver and argument handles are borrowed from the Java caller, so neither is taken
		// over.
		IOnEndCallback __this = global::Java.Lang.Object.GetObject<IOnEndCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// GetObject maps the Java ResultBody reference to a managed ResultBody.
		global::Com.Constraint.ResultBody? p0 = global::Java.Lang.Object.GetObject<global::Com.Constraint.ResultBody> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.OnEnd (p0!);
	}
#pragma warning restore 0169

	IntPtr id_onEnd_Lcom_constraint_ResultBody_;
	public unsafe void OnEnd (global::Com.Constraint.ResultBody? p0)
	{
		// "(Lcom/constraint/ResultBody;)V" is the JNI descriptor for onEnd(ResultBody) returning
		// void; the ID is cached after the first lookup.
		if (id_onEnd_Lcom_constraint_ResultBody_ == IntPtr.Zero)
			id_onEnd_Lcom_constraint_ResultBody_ = JNIEnv.GetMethodID (class_ref, "onEnd", "(Lcom/constraint/ResultBody;)V");
		JValue* __args = stackalloc JValue [1];
		// The handle already owned by p0 is passed directly, so no new reference is created and
		// none has to be freed after the call. A null p0 becomes IntPtr.Zero, which Java receives
		// as null.
		__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEnd_Lcom_constraint_ResultBody_, __args);
	}

}
