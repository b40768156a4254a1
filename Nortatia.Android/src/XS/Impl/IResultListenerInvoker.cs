/*
 * Wraps a Java object that implements com.xs.impl.ResultListener so managed code can call it
 * through IResultListener, and also routes Java calls on such objects to their managed
 * implementations. Construction checks the Java type, then keeps a global reference to the
 * object's runtime class. Each managed method looks up its Java method ID on that class the first
 * time it runs, caches it per instance, packs its arguments into JValue slots and calls the Java
 * method. In the other direction, each static n_ method resolves the managed object behind the
 * Java this and forwards the converted arguments. Its delegate is built lazily by the matching
 * Get…Handler method and kept in a static field.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.Versioning;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Java.Lang;
using Org.Json;

namespace Com.XS.Impl {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='ResultListener']"
	[global::Android.Runtime.Register ("com/xs/impl/ResultListener", DoNotGenerateAcw=true)]
	internal class IResultListenerInvoker : Java.Lang.Object, global::Com.XS.Impl.IResultListener {
		/// <summary>
		/// Shared JNI metadata for the Java interface type. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this one static instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/impl/ResultListener", typeof (IResultListenerInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. It is created in the
		/// constructor and released in Dispose, and every method ID below is looked up on it.
		/// </summary>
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
			// Returns the concrete class of the wrapped object rather than the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Resolves handle to an IResultListener through the base lookup. transfer decides who is
		/// responsible for releasing the given reference.
		/// </summary>
		public static new global::Com.XS.Impl.IResultListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. A reference to an object that is not
		/// a ResultListener therefore fails with an InvalidCastException naming its Java class,
		/// before any wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.xs.impl.ResultListener'.");
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference and zeroes the field, so a repeated Dispose skips the
		/// delete. The base then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame.
			// It is promoted to a global reference that lives as long as this wrapper, and the
			// local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of onBackVadTimeOut. The same lazy pattern
		/// repeats for each callback below.
		/// </summary>
		static Delegate? cb_onBackVadTimeOut;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request only and returns that same instance
		/// afterwards, so the static field keeps it reachable.
		/// </summary>
		static Delegate GetOnBackVadTimeOutHandler ()
		{
			if (cb_onBackVadTimeOut == null)
				cb_onBackVadTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBackVadTimeOut);
			return cb_onBackVadTimeOut;
		}

		static void n_OnBackVadTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object behind native__this with DoNotTransfer, so the reference
			// stays owned by the JNI caller, then forwards the call to it.
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.OnBackVadTimeOut ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache. Zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_onBackVadTimeOut;

		/// <summary>
		/// Calls onBackVadTimeOut on the wrapped Java object. The ID lookup runs only on the first
		/// call, and the descriptor ()V must match the Java method or the lookup fails.
		/// </summary>
		public unsafe void OnBackVadTimeOut ()
		{
			if (id_onBackVadTimeOut == IntPtr.Zero)
				id_onBackVadTimeOut = JNIEnv.GetMethodID (class_ref, "onBackVadTimeOut", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onBackVadTimeOut);
		}

		static Delegate? cb_onBegin;
#pragma warning disable 0169
		static Delegate GetOnBeginHandler ()
		{
			if (cb_onBegin == null)
				cb_onBegin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBegin);
			return cb_onBegin;
		}

		static void n_OnBegin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.OnBegin ();
		}
#pragma warning restore 0169

		IntPtr id_onBegin;

		/// <summary>
		/// Same shape as OnBackVadTimeOut, with its own cached ID for onBegin.
		/// </summary>
		public unsafe void OnBegin ()
		{
			if (id_onBegin == IntPtr.Zero)
				id_onBegin = JNIEnv.GetMethodID (class_ref, "onBegin", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onBegin);
		}

		static Delegate? cb_onEnd_ILjava_lang_String_;
#pragma warning disable 0169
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
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string, which OnEnd accepts as nullable.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this!.OnEnd (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onEnd_ILjava_lang_String_;

		/// <summary>
		/// The JValue slots follow the descriptor order, int first and String second. For example,
		/// OnEnd(3, "x") puts 3 in slot 0 and the new string handle in slot 1.
		/// </summary>
		public unsafe void OnEnd (int p0, string? p1)
		{
			if (id_onEnd_ILjava_lang_String_ == IntPtr.Zero)
				id_onEnd_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onEnd", "(ILjava/lang/String;)V");
			// NewString creates a local reference that must be freed once the call returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (Handle, id_onEnd_ILjava_lang_String_, __args);
			// Frees the string's local reference after the call, since the Java method no longer
			// needs it.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate? cb_onFrontVadTimeOut;
#pragma warning disable 0169
		static Delegate GetOnFrontVadTimeOutHandler ()
		{
			if (cb_onFrontVadTimeOut == null)
				cb_onFrontVadTimeOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFrontVadTimeOut);
			return cb_onFrontVadTimeOut;
		}

		static void n_OnFrontVadTimeOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.OnFrontVadTimeOut ();
		}
#pragma warning restore 0169

		IntPtr id_onFrontVadTimeOut;

		public unsafe void OnFrontVadTimeOut ()
		{
			if (id_onFrontVadTimeOut == IntPtr.Zero)
				id_onFrontVadTimeOut = JNIEnv.GetMethodID (class_ref, "onFrontVadTimeOut", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onFrontVadTimeOut);
		}

		static Delegate? cb_onPlayCompeleted;
#pragma warning disable 0169
		static Delegate GetOnPlayCompeletedHandler ()
		{
			if (cb_onPlayCompeleted == null)
				cb_onPlayCompeleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPlayCompeleted);
			return cb_onPlayCompeleted;
		}

		static void n_OnPlayCompeleted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.OnPlayCompeleted ();
		}
#pragma warning restore 0169

		IntPtr id_onPlayCompeleted;

		public unsafe void OnPlayCompeleted ()
		{
			if (id_onPlayCompeleted == IntPtr.Zero)
				id_onPlayCompeleted = JNIEnv.GetMethodID (class_ref, "onPlayCompeleted", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onPlayCompeleted);
		}

		static Delegate? cb_onReady;
#pragma warning disable 0169
		static Delegate GetOnReadyHandler ()
		{
			if (cb_onReady == null)
				cb_onReady = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnReady);
			return cb_onReady;
		}

		static void n_OnReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.OnReady ();
		}
#pragma warning restore 0169

		IntPtr id_onReady;

		public unsafe void OnReady ()
		{
			if (id_onReady == IntPtr.Zero)
				id_onReady = JNIEnv.GetMethodID (class_ref, "onReady", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onReady);
		}

		static Delegate? cb_onRecordLengthOut;
#pragma warning disable 0169
		static Delegate GetOnRecordLengthOutHandler ()
		{
			if (cb_onRecordLengthOut == null)
				cb_onRecordLengthOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRecordLengthOut);
			return cb_onRecordLengthOut;
		}

		static void n_OnRecordLengthOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.OnRecordLengthOut ();
		}
#pragma warning restore 0169

		IntPtr id_onRecordLengthOut;

		public unsafe void OnRecordLengthOut ()
		{
			if (id_onRecordLengthOut == IntPtr.Zero)
				id_onRecordLengthOut = JNIEnv.GetMethodID (class_ref, "onRecordLengthOut", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onRecordLengthOut);
		}

		static Delegate? cb_onRecordStop;
#pragma warning disable 0169
		static Delegate GetOnRecordStopHandler ()
		{
			if (cb_onRecordStop == null)
				cb_onRecordStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRecordStop);
			return cb_onRecordStop;
		}

		static void n_OnRecordStop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.OnRecordStop ();
		}
#pragma warning restore 0169

		IntPtr id_onRecordStop;

		public unsafe void OnRecordStop ()
		{
			if (id_onRecordStop == IntPtr.Zero)
				id_onRecordStop = JNIEnv.GetMethodID (class_ref, "onRecordStop", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onRecordStop);
		}

		static Delegate? cb_onRecordingBuffer_arrayBI;
#pragma warning disable 0169
		static Delegate GetOnRecordingBuffer_arrayBIHandler ()
		{
			if (cb_onRecordingBuffer_arrayBI == null)
				cb_onRecordingBuffer_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnRecordingBuffer_arrayBI);
			return cb_onRecordingBuffer_arrayBI;
		}

		static void n_OnRecordingBuffer_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed array. After the handler runs,
			// CopyArray writes the managed contents back, so bytes the handler changed are seen by
			// the Java caller. A null array skips the write-back.
			byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this!.OnRecordingBuffer (p0!, p1);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_onRecordingBuffer_arrayBI;

		/// <summary>
		/// NewArray copies p0 into a new Java array. After the call, its contents are copied back
		/// into p0 so changes made on the Java side reach the managed caller, and the local
		/// reference is then deleted. When p0 is null, neither the copy-back nor the delete runs.
		/// </summary>
		public unsafe void OnRecordingBuffer (byte[]? p0, int p1)
		{
			if (id_onRecordingBuffer_arrayBI == IntPtr.Zero)
				id_onRecordingBuffer_arrayBI = JNIEnv.GetMethodID (class_ref, "onRecordingBuffer", "([BI)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0!);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_onRecordingBuffer_arrayBI, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_onResult_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnResult_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onResult_Lorg_json_JSONObject_ == null)
				cb_onResult_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResult_Lorg_json_JSONObject_);
			return cb_onResult_Lorg_json_JSONObject_;
		}

		static void n_OnResult_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves or wraps the JSONObject peer without taking over the reference held by the
			// JNI caller.
			global::Org.Json.JSONObject? p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this!.OnResult (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onResult_Lorg_json_JSONObject_;

		/// <summary>
		/// Unlike the string and array methods, no new local reference is made here, so nothing is
		/// deleted after the call.
		/// </summary>
		public unsafe void OnResult (global::Org.Json.JSONObject? p0)
		{
			if (id_onResult_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onResult_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			// A null p0 is passed as a zero handle, which is Java null. Otherwise the JSONObject's
			// existing handle is passed.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onResult_Lorg_json_JSONObject_, __args);
		}

		static Delegate? cb_onUpdateVolume_I;
#pragma warning disable 0169
		static Delegate GetOnUpdateVolume_IHandler ()
		{
			if (cb_onUpdateVolume_I == null)
				cb_onUpdateVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnUpdateVolume_I);
			return cb_onUpdateVolume_I;
		}

		static void n_OnUpdateVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.XS.Impl.IResultListener? __this = global::Java.Lang.Object.GetObject<global::Com.XS.Impl.IResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this!.OnUpdateVolume (p0);
		}
#pragma warning restore 0169

		IntPtr id_onUpdateVolume_I;

		/// <summary>
		/// The int is copied straight into the single JValue slot, so no reference is created or
		/// freed.
		/// </summary>
		public unsafe void OnUpdateVolume (int p0)
		{
			if (id_onUpdateVolume_I == IntPtr.Zero)
				id_onUpdateVolume_I = JNIEnv.GetMethodID (class_ref, "onUpdateVolume", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onUpdateVolume_I, __args);
		}

	}
}
