/*
 * Binds the Java class com.xs.record.XSAudioRecorder. A static Instance getter fetches the Java
 * object. IsRecording, Cancel, DeleteSafe, two Start overloads and Stop each call a Java method by
 * name and JNI signature through the shared _members table. Each of these virtual members is
 * paired with a static n_ method and a lazily cached delegate, which are the path by which Java
 * calls reach a managed override. Start copies its byte array and string into JNI local
 * references, copies the Java array back into the caller's array afterwards, and frees the
 * references in finally. The nested IOnAudioDataCallback interface and its invoker carry recording
 * events both ways between Java and managed code.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.XS.Record {
	/// <summary>
	/// DoNotGenerateAcw marks the Java class as already existing, so no Java wrapper class is
	/// produced for this managed type.
	/// </summary>
	[Android.Runtime.Register ("com/xs/record/XSAudioRecorder", DoNotGenerateAcw=true)]
	public class XSAudioRecorder : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/field[@name='AUDIO_TYPE_ELSE']"
		[global::Android.Runtime.Register ("AUDIO_TYPE_ELSE")]
		public const int AudioTypeElse = -1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/field[@name='AUDIO_TYPE_PCM']"
		[global::Android.Runtime.Register ("AUDIO_TYPE_PCM")]
		public const int AudioTypePcm = 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/field[@name='AUDIO_TYPE_WAV']"
		[global::Android.Runtime.Register ("AUDIO_TYPE_WAV")]
		public const int AudioTypeWav = 1;

		/// <summary>
		/// Static Java class handle taken from _members; new hides the inherited member of the same
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1001:Types that own disposable fields should be disposable", Justification = "JniPeerMembers handles disposing the field")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Unlike the callback invoker below, this returns the static class handle rather than
			// a per-instance runtime class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base class whether it now owns that
		/// reference.
		/// </summary>
		protected XSAudioRecorder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Shared by every member below to resolve Java methods from their "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/xs/record/XSAudioRecorder", typeof (XSAudioRecorder));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.XS.Record.XSAudioRecorder Instance {
			[Register ("getInstance", "()Lcom/xs/record/XSAudioRecorder;", "")]
			get {
				// Calls the static Java getInstance with no arguments; the result comes back as a
				// local reference.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/xs/record/XSAudioRecorder;", null);
				// TransferLocalRef hands the local reference to the wrapper, which frees it. Each
				// read of Instance calls Java again; nothing is cached on the managed side.
				return global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached delegate for the isRecording callback, created on first request.
		/// </summary>
		static Delegate cb_isRecording;
#pragma warning disable 0169
		static Delegate GetIsRecordingHandler ()
		{
			if (cb_isRecording == null)
				cb_isRecording = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRecording);
			return cb_isRecording;
		}

		/// <summary>
		/// Entry point from Java: recovers the managed object for the handle and reads the virtual
		/// IsRecording, so a managed override supplies the answer.
		/// </summary>
		static bool n_IsRecording (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Record.XSAudioRecorder __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRecording;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/method[@name='isRecording' and count(parameter)=0]"
		public virtual unsafe bool IsRecording {
			[Register ("isRecording", "()Z", "GetIsRecordingHandler")]
			get {
				// Key format is name, dot, JNI signature; ()Z means no arguments and a boolean
				// result.
				const string __id = "isRecording.()Z";
				try {
					// The method takes no arguments, so null is passed for the argument array.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the cancel callback.
		/// </summary>
		static Delegate cb_cancel;
#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Java-to-managed path for cancel; the boolean from the managed Cancel is returned to
		/// Java.
		/// </summary>
		static bool n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Record.XSAudioRecorder __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Cancel ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()Z", "GetCancelHandler")]
		public virtual unsafe bool Cancel ()
		{
			// ()Z: no arguments, boolean result.
			const string __id = "cancel.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the deleteSafe callback.
		/// </summary>
		static Delegate cb_deleteSafe;
#pragma warning disable 0169
		static Delegate GetDeleteSafeHandler ()
		{
			if (cb_deleteSafe == null)
				cb_deleteSafe = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DeleteSafe);
			return cb_deleteSafe;
		}

		/// <summary>
		/// Java-to-managed path for deleteSafe; it forwards to the virtual DeleteSafe and returns
		/// its boolean.
		/// </summary>
		static bool n_DeleteSafe (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Record.XSAudioRecorder __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DeleteSafe ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/method[@name='deleteSafe' and count(parameter)=0]"
		[Register ("deleteSafe", "()Z", "GetDeleteSafeHandler")]
		public virtual unsafe bool DeleteSafe ()
		{
			// ()Z: no arguments, boolean result.
			const string __id = "deleteSafe.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the six-argument start overload.
		/// </summary>
		static Delegate cb_start_ZarrayBLjava_lang_String_IILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_;
#pragma warning disable 0169
		static Delegate GetStart_ZarrayBLjava_lang_String_IILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_Handler ()
		{
			if (cb_start_ZarrayBLjava_lang_String_IILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_ == null)
				cb_start_ZarrayBLjava_lang_String_IILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLIIL_Z) n_Start_ZarrayBLjava_lang_String_IILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_);
			return cb_start_ZarrayBLjava_lang_String_IILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_;
		}

		/// <summary>
		/// Java-to-managed path for the six-argument start. The array, string and callback are read
		/// with DoNotTransfer because Java still owns those references for the call.
		/// </summary>
		static bool n_Start_ZarrayBLjava_lang_String_IILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_ (IntPtr jnienv, IntPtr native__this, bool evalStability, IntPtr native_muteByte, IntPtr native_savePath, int audioSource, int audioType, IntPtr native_audioDataCallback)
		{
			global::Com.XS.Record.XSAudioRecorder __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java byte array into a new managed array; the managed handler
			// works on that copy.
			byte[] muteByte = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_muteByte, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? savePath = global::Android.Runtime.JNIEnv.GetString (native_savePath, JniHandleOwnership.DoNotTransfer);
			global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback? audioDataCallback = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback> (native_audioDataCallback, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Start (evalStability, muteByte, savePath!, audioSource, audioType, audioDataCallback!);
			// Writes the managed copy back into the Java array, so changes made by a managed
			// override reach the Java caller.
			if (muteByte != null)
				global::Android.Runtime.JNIEnv.CopyArray (muteByte, native_muteByte);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/method[@name='start' and count(parameter)=6 and parameter[1][@type='boolean'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='com.xs.record.XSAudioRecorder.OnAudioDataCallback']]"
		[Register ("start", "(Z[BLjava/lang/String;IILcom/xs/record/XSAudioRecorder$OnAudioDataCallback;)Z", "GetStart_ZarrayBLjava_lang_String_IILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_Handler")]
		public virtual unsafe bool Start (bool evalStability, byte[] muteByte, string savePath, int audioSource, int audioType, global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback audioDataCallback)
		{
			// Z boolean, [B byte array, a String, two ints and the callback interface; the method
			// returns a boolean.
			const string __id = "start.(Z[BLjava/lang/String;IILcom/xs/record/XSAudioRecorder$OnAudioDataCallback;)Z";
			// Both become JNI local references holding copies of the managed values; finally
			// deletes them after the call.
			IntPtr native_muteByte = global::Android.Runtime.JNIEnv.NewArray (muteByte);
			IntPtr native_savePath = global::Android.Runtime.JNIEnv.NewString (savePath);
			try {
				// Six stack slots, filled in the Java parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (evalStability);
				__args [1] = new JniArgumentValue (native_muteByte);
				__args [2] = new JniArgumentValue (native_savePath);
				__args [3] = new JniArgumentValue (audioSource);
				__args [4] = new JniArgumentValue (audioType);
				// The callback is passed as its Java handle, or as a null reference when absent.
				// An implementation that is not a Java.Lang.Object makes this cast throw
				// InvalidCastException.
				__args [5] = new JniArgumentValue (audioDataCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) audioDataCallback).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copies the Java array back into muteByte, so writes made on the Java side reach
				// the caller's array, then frees the local reference.
				if (muteByte != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_muteByte, muteByte);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_muteByte);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_savePath);
				// Keeps the array and the callback reachable until the Java call has returned, so
				// they cannot be collected while Java uses their handles.
				GC.KeepAlive (muteByte);
				GC.KeepAlive (audioDataCallback);
			}
		}

		/// <summary>
		/// Cached delegate for the ten-argument start overload.
		/// </summary>
		static Delegate cb_start_ZarrayBLjava_lang_String_IIIIIILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_;
#pragma warning disable 0169
		static Delegate GetStart_ZarrayBLjava_lang_String_IIIIIILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_Handler ()
		{
			if (cb_start_ZarrayBLjava_lang_String_IIIIIILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_ == null)
				cb_start_ZarrayBLjava_lang_String_IIIIIILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZLLIIIIIIL_Z) n_Start_ZarrayBLjava_lang_String_IIIIIILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_);
			return cb_start_ZarrayBLjava_lang_String_IIIIIILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_;
		}

		/// <summary>
		/// Same path as the six-argument entry point, with sampleRate, channelConfig, audioFormat
		/// and bufferSize forwarded as plain ints.
		/// </summary>
		static bool n_Start_ZarrayBLjava_lang_String_IIIIIILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_ (IntPtr jnienv, IntPtr native__this, bool evalStability, IntPtr native_muteByte, IntPtr native_savePath, int audioSource, int audioType, int sampleRate, int channelConfig, int audioFormat, int bufferSize, IntPtr native_audioDataCallback)
		{
			global::Com.XS.Record.XSAudioRecorder __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Managed copy of the Java array; it is written back after Start returns.
			byte[] muteByte = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_muteByte, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? savePath = global::Android.Runtime.JNIEnv.GetString (native_savePath, JniHandleOwnership.DoNotTransfer);
			global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback? audioDataCallback = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback> (native_audioDataCallback, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.Start (evalStability, muteByte, savePath!, audioSource, audioType, sampleRate, channelConfig, audioFormat, bufferSize, audioDataCallback!);
			// Returns any changes made by the managed override to the Java array.
			if (muteByte != null)
				global::Android.Runtime.JNIEnv.CopyArray (muteByte, native_muteByte);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/method[@name='start' and count(parameter)=10 and parameter[1][@type='boolean'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='com.xs.record.XSAudioRecorder.OnAudioDataCallback']]"
		[Register ("start", "(Z[BLjava/lang/String;IIIIIILcom/xs/record/XSAudioRecorder$OnAudioDataCallback;)Z", "GetStart_ZarrayBLjava_lang_String_IIIIIILcom_xs_record_XSAudioRecorder_OnAudioDataCallback_Handler")]
		public virtual unsafe bool Start (bool evalStability, byte[] muteByte, string savePath, int audioSource, int audioType, int sampleRate, int channelConfig, int audioFormat, int bufferSize, global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback audioDataCallback)
		{
			// As the six-argument signature, but with six ints between the String and the callback
			// instead of two.
			const string __id = "start.(Z[BLjava/lang/String;IIIIIILcom/xs/record/XSAudioRecorder$OnAudioDataCallback;)Z";
			// Local references for the array and string copies; finally copies the array back and
			// deletes both.
			IntPtr native_muteByte = global::Android.Runtime.JNIEnv.NewArray (muteByte);
			IntPtr native_savePath = global::Android.Runtime.JNIEnv.NewString (savePath);
			try {
				// Ten stack slots; the four extra ints follow audioType in the Java parameter
				// order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (evalStability);
				__args [1] = new JniArgumentValue (native_muteByte);
				__args [2] = new JniArgumentValue (native_savePath);
				__args [3] = new JniArgumentValue (audioSource);
				__args [4] = new JniArgumentValue (audioType);
				__args [5] = new JniArgumentValue (sampleRate);
				__args [6] = new JniArgumentValue (channelConfig);
				__args [7] = new JniArgumentValue (audioFormat);
				__args [8] = new JniArgumentValue (bufferSize);
				// Null callback becomes a null Java reference; any other value must be a
				// Java.Lang.Object for the cast to succeed.
				__args [9] = new JniArgumentValue (audioDataCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) audioDataCallback).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back and release of the array reference, as in the six-argument overload.
				if (muteByte != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_muteByte, muteByte);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_muteByte);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_savePath);
				// Holds the array and callback alive across the Java call.
				GC.KeepAlive (muteByte);
				GC.KeepAlive (audioDataCallback);
			}
		}

		/// <summary>
		/// Cached delegate for the stop callback.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Java-to-managed path for stop; it has nothing to return.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Record.XSAudioRecorder __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			// ()V: no arguments, no result.
			const string __id = "stop.()V";
			try {
				// Void variant of the dispatch; null because stop takes no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/interface[@name='OnAudioDataCallback']"
		[Register ("com/xs/record/XSAudioRecorder$OnAudioDataCallback", "", "Com.XS.Record.XSAudioRecorder/IOnAudioDataCallbackInvoker")]
		public interface IOnAudioDataCallback : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/interface[@name='OnAudioDataCallback']/method[@name='onAudioData' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
			[Register ("onAudioData", "([BI)V", "GetOnAudioData_arrayBIHandler:Com.XS.Record.XSAudioRecorder/IOnAudioDataCallbackInvoker, Nortatia.Android")]
			void OnAudioData (byte[] p0, int p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/interface[@name='OnAudioDataCallback']/method[@name='onBeginRecorder' and count(parameter)=0]"
			[Register ("onBeginRecorder", "()V", "GetOnBeginRecorderHandler:Com.XS.Record.XSAudioRecorder/IOnAudioDataCallbackInvoker, Nortatia.Android")]
			void OnBeginRecorder ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/interface[@name='OnAudioDataCallback']/method[@name='onCancel' and count(parameter)=0]"
			[Register ("onCancel", "()V", "GetOnCancelHandler:Com.XS.Record.XSAudioRecorder/IOnAudioDataCallbackInvoker, Nortatia.Android")]
			void OnCancel ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/interface[@name='OnAudioDataCallback']/method[@name='onCancelQuiet' and count(parameter)=0]"
			[Register ("onCancelQuiet", "()V", "GetOnCancelQuietHandler:Com.XS.Record.XSAudioRecorder/IOnAudioDataCallbackInvoker, Nortatia.Android")]
			void OnCancelQuiet ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/interface[@name='OnAudioDataCallback']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("onError", "(ILjava/lang/String;)V", "GetOnError_ILjava_lang_String_Handler:Com.XS.Record.XSAudioRecorder/IOnAudioDataCallbackInvoker, Nortatia.Android")]
			void OnError (int p0, string p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='XSAudioRecorder']/interface[@name='OnAudioDataCallback']/method[@name='onRecordStop' and count(parameter)=0]"
			[Register ("onRecordStop", "()V", "GetOnRecordStopHandler:Com.XS.Record.XSAudioRecorder/IOnAudioDataCallbackInvoker, Nortatia.Android")]
			void OnRecordStop ();

		}

		/// <summary>
		/// Managed wrapper for Java objects that implement OnAudioDataCallback; the interface's
		/// Register attribute names this type as its invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/xs/record/XSAudioRecorder$OnAudioDataCallback", DoNotGenerateAcw=true)]
		internal class IOnAudioDataCallbackInvoker : global::Java.Lang.Object, IOnAudioDataCallback {

			/// <summary>
			/// Backs java_class_ref, which Validate uses for the instance check.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/record/XSAudioRecorder$OnAudioDataCallback", typeof (IOnAudioDataCallbackInvoker));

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
				// Per-instance runtime class from class_ref, which the constructor sets.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the runtime class; it is released in Dispose and used for every
			/// method-ID lookup.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the registered peer for the handle, or a new wrapper for it.
			/// </summary>
			public static new IOnAudioDataCallback GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnAudioDataCallback> (handle, transfer)!;
			}

			/// <summary>
			/// Runs before the base constructor; a handle that is not an OnAudioDataCallback throws
			/// InvalidCastException naming its actual class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref)) {
					throw new InvalidCastException ($"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'com.xs.record.XSAudioRecorder.OnAudioDataCallback'.");
				}
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Deletes the global reference at most once; the reset makes a later Dispose skip
				// it.
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);

				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the runtime class to a global reference, because the local one is valid
			/// only in the current JNI frame.
			/// </summary>
			public IOnAudioDataCallbackInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for onAudioData, built on first request.
			/// </summary>
			static Delegate? cb_onAudioData_arrayBI;
#pragma warning disable 0169
			static Delegate GetOnAudioData_arrayBIHandler ()
			{
				if (cb_onAudioData_arrayBI == null)
					cb_onAudioData_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_OnAudioData_arrayBI);
				return cb_onAudioData_arrayBI;
			}

			/// <summary>
			/// Java-to-managed path: p0 is copied into a managed array for the handler, and p1 is
			/// passed unchanged.
			/// </summary>
			static void n_OnAudioData_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				byte[] p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.OnAudioData (p0!, p1);
				// Writes handler changes to the buffer back into the Java array.
				if (p0 != null)
					global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero until first use; it then holds the method ID for onAudioData with signature
			/// ([BI)V.
			/// </summary>
			IntPtr id_onAudioData_arrayBI;
			public unsafe void OnAudioData (byte[] p0, int p1)
			{
				if (id_onAudioData_arrayBI == IntPtr.Zero)
					id_onAudioData_arrayBI = JNIEnv.GetMethodID (class_ref, "onAudioData", "([BI)V");
				// Copies p0 into a new Java array passed as a local reference; after the call,
				// Java-side writes are copied back into p0.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onAudioData_arrayBI, __args);
				// The copy-back and the release of the local reference happen only for a non-null
				// array.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached delegate for onBeginRecorder.
			/// </summary>
			static Delegate? cb_onBeginRecorder;
#pragma warning disable 0169
			static Delegate GetOnBeginRecorderHandler ()
			{
				if (cb_onBeginRecorder == null)
					cb_onBeginRecorder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBeginRecorder);
				return cb_onBeginRecorder;
			}

			/// <summary>
			/// Forwards a Java onBeginRecorder call to the managed implementation.
			/// </summary>
			static void n_OnBeginRecorder (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnBeginRecorder ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached after the first lookup.
			/// </summary>
			IntPtr id_onBeginRecorder;
			public unsafe void OnBeginRecorder ()
			{
				if (id_onBeginRecorder == IntPtr.Zero)
					id_onBeginRecorder = JNIEnv.GetMethodID (class_ref, "onBeginRecorder", "()V");
				// No arguments, so the overload without an argument array is used.
				JNIEnv.CallVoidMethod (Handle, id_onBeginRecorder);
			}

			/// <summary>
			/// Cached delegate for onCancel.
			/// </summary>
			static Delegate? cb_onCancel;
#pragma warning disable 0169
			static Delegate GetOnCancelHandler ()
			{
				if (cb_onCancel == null)
					cb_onCancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCancel);
				return cb_onCancel;
			}

			/// <summary>
			/// Forwards a Java onCancel call to the managed implementation.
			/// </summary>
			static void n_OnCancel (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnCancel ();
			}
#pragma warning restore 0169

			IntPtr id_onCancel;
			public unsafe void OnCancel ()
			{
				// Resolved once, then reused for later calls on this instance.
				if (id_onCancel == IntPtr.Zero)
					id_onCancel = JNIEnv.GetMethodID (class_ref, "onCancel", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onCancel);
			}

			/// <summary>
			/// Cached delegate for onCancelQuiet.
			/// </summary>
			static Delegate? cb_onCancelQuiet;
#pragma warning disable 0169
			static Delegate GetOnCancelQuietHandler ()
			{
				if (cb_onCancelQuiet == null)
					cb_onCancelQuiet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCancelQuiet);
				return cb_onCancelQuiet;
			}

			/// <summary>
			/// Forwards a Java onCancelQuiet call to the managed implementation.
			/// </summary>
			static void n_OnCancelQuiet (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnCancelQuiet ();
			}
#pragma warning restore 0169

			IntPtr id_onCancelQuiet;
			public unsafe void OnCancelQuiet ()
			{
				// Resolved once per instance against its runtime class.
				if (id_onCancelQuiet == IntPtr.Zero)
					id_onCancelQuiet = JNIEnv.GetMethodID (class_ref, "onCancelQuiet", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onCancelQuiet);
			}

			/// <summary>
			/// Cached delegate for onError.
			/// </summary>
			static Delegate? cb_onError_ILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnError_ILjava_lang_String_Handler ()
			{
				if (cb_onError_ILjava_lang_String_ == null)
					cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnError_ILjava_lang_String_);
				return cb_onError_ILjava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for onError; the int code is passed unchanged and the message
			/// is converted.
			/// </summary>
			static void n_OnError_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// GetString copies the Java string into a managed string; Java keeps ownership of
				// the reference.
				string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
				__this.OnError (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onError_ILjava_lang_String_;
			/// <summary>
			/// Calls the Java onError with an int code and a message string.
			/// </summary>
			public unsafe void OnError (int p0, string p1)
			{
				if (id_onError_ILjava_lang_String_ == IntPtr.Zero)
					id_onError_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(ILjava/lang/String;)V");
				// The message becomes a local reference that is deleted right after the call.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (Handle, id_onError_ILjava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Cached delegate for onRecordStop.
			/// </summary>
			static Delegate? cb_onRecordStop;
#pragma warning disable 0169
			static Delegate GetOnRecordStopHandler ()
			{
				if (cb_onRecordStop == null)
					cb_onRecordStop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRecordStop);
				return cb_onRecordStop;
			}

			/// <summary>
			/// Forwards a Java onRecordStop call to the managed implementation.
			/// </summary>
			static void n_OnRecordStop (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.XSAudioRecorder.IOnAudioDataCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnRecordStop ();
			}
#pragma warning restore 0169

			IntPtr id_onRecordStop;
			/// <summary>
			/// Calls the Java onRecordStop; the method ID is looked up on the first call only.
			/// </summary>
			public unsafe void OnRecordStop ()
			{
				if (id_onRecordStop == IntPtr.Zero)
					id_onRecordStop = JNIEnv.GetMethodID (class_ref, "onRecordStop", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onRecordStop);
			}

		}
	}
}
