/*
 * Exposes a Java audio recorder object to managed code through JNI. Most members forward to a Java
 * method or field, looked up by its "name.signature" string in the shared _members table, and wrap
 * any returned Java object as a managed peer. Callers get the recorder from Instance and pass
 * Start a path plus three callback objects. When Java calls those callbacks, the call lands in a
 * nested Invoker's static n_ method, which finds the managed implementation and runs it. Each
 * Invoker also works the other way round: managed code can call a Java-implemented callback
 * through a method ID cached against a global class reference that the Invoker owns until Dispose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Util.Concurrent.Atomic;
using Java.Util.Concurrent;
using Com.Constraint;

namespace Com.XS.Record
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']"
	[Register("com/xs/record/StreamAudioRecorder", DoNotGenerateAcw = true)]
	public sealed class StreamAudioRecorder : Java.Lang.Object
	{
		/// <summary>
		/// These are const copies of the Java constants, tied to the Java field names by Register.
		/// Because they are const, their numbers are compiled into every calling assembly, so a
		/// change on the Java side needs callers rebuilt as well.
		/// </summary>
		[Register("FLAG_RECORDER_CANCEL")]
		public const int FlagRecorderCancel = 102;

		[Register("FLAG_RECORDER_EXCEPTION")]
		public const int FlagRecorderException = 103;

		[Register("FLAG_RECORDER_NULL")]
		public const int FlagRecorderNull = 99;

		/**
		 * 播放中
		 */
		[Register("FLAG_RECORDER_PLAYER")]
		public const int FlagRecorderPlayer = 100;

		[Register("FLAG_RECORDER_STOP")]
		public const int FlagRecorderStop = 101;

		/// <summary>
		/// Gives the JNI handle of the Java recorder class that _members resolved. Inside the
		/// nested Invokers this name is hidden by their own instance field of the same name.
		/// </summary>
		internal static nint class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/field[@name='mIsRecording']"
		[Register("mIsRecording")]
		public AtomicBoolean MIsRecording
		{
			get
			{
				// Each get reads the Java field afresh and wraps the local reference it returns,
				// handing ownership to the wrapper. The managed value stands for the same Java
				// AtomicBoolean the recorder holds, so setting it from managed code changes the
				// flag the Java side sees.
				return Java.Lang.Object.GetObject<AtomicBoolean>(_members.InstanceFields.GetObjectValue("mIsRecording.Ljava/util/concurrent/atomic/AtomicBoolean;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}

			set
			{
				// A local reference is made only for the duration of the field write.
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);

				try
				{
					// JniObjectReference only borrows native_value here; the finally block below
					// still owns it and deletes it.
					_members.InstanceFields.SetValue("mIsRecording.Ljava/util/concurrent/atomic/AtomicBoolean;", this, new JniObjectReference(native_value));
				}
				finally
				{
					// Deleting in finally keeps local references from piling up in the JNI frame,
					// even when SetValue throws.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		public static unsafe StreamAudioRecorder Instance
		{
			[Register("getInstance", "()Lcom/xs/record/StreamAudioRecorder;", "")]
			get {
				// The key is the Java method name followed by its JNI signature. Here that is a
				// static method with no parameters that returns the recorder type.
				const string __id = "getInstance.()Lcom/xs/record/StreamAudioRecorder;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// TransferLocalRef hands the returned local reference to the wrapper, so
					// nothing here deletes it.
					return Java.Lang.Object.GetObject<StreamAudioRecorder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		/// <summary>
		/// Shared by all members of this class: it resolves Java fields and methods from the
		/// "name.signature" keys used as __id and binds them to the Java class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/record/StreamAudioRecorder", typeof (StreamAudioRecorder));


		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The runtime uses this class handle and the managed type below when dispatching calls
			// on this peer.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java recorder; transfer states
		/// whether the wrapper takes over the handle.
		/// </summary>
		internal StreamAudioRecorder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/method[@name='clean' and count(parameter)=0]"
		[Register ("clean", "()I", "")]
		public unsafe int Clean ()
		{
			const string __id = "clean.()I";
			// The call is dispatched virtually on the Java object, so the Java class's override
			// runs. Its int result is passed back unchanged.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/method[@name='getmCurrentRecoredrFlag' and count(parameter)=0]"
		[Register ("getmCurrentRecoredrFlag", "()I", "")]
		public unsafe int GetmCurrentRecoredrFlag ()
		{
			const string __id = "getmCurrentRecoredrFlag.()I";
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/method[@name='getmExecutorService' and count(parameter)=0]"
		[Register ("getmExecutorService", "()Ljava/util/concurrent/ExecutorService;", "")]
		public unsafe IExecutorService GetmExecutorService ()
		{
			const string __id = "getmExecutorService.()Ljava/util/concurrent/ExecutorService;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The returned local reference is wrapped as a managed IExecutorService, with
			// ownership moving to that wrapper.
			return Java.Lang.Object.GetObject<IExecutorService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/method[@name='setAudioType' and count(parameter)=1 and parameter[1][@type='com.constraint.AudioTypeEnum']]"
		[Register ("setAudioType", "(Lcom/constraint/AudioTypeEnum;)V", "")]
		public unsafe void SetAudioType (AudioTypeEnum audioType)
		{
			const string __id = "setAudioType.(Lcom/constraint/AudioTypeEnum;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null audioType is sent to Java as a null reference; otherwise the peer's
				// existing handle is passed without a new reference being made.
				__args [0] = new JniArgumentValue ((audioType == null) ? IntPtr.Zero : ((Java.Lang.Object) audioType).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive holds the managed peer reachable until the Java call returns, so its
				// handle cannot be released while Java is still using it.
				GC.KeepAlive (audioType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/method[@name='start' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.xs.record.StreamAudioRecorder.AudioStartCompeletedCallback'] and parameter[3][@type='com.xs.record.StreamAudioRecorder.AudioStopCompletedCallback'] and parameter[4][@type='com.xs.record.StreamAudioRecorder.AudioDataCallback']]"
		[Register ("start", "(Ljava/lang/String;Lcom/xs/record/StreamAudioRecorder$AudioStartCompeletedCallback;Lcom/xs/record/StreamAudioRecorder$AudioStopCompletedCallback;Lcom/xs/record/StreamAudioRecorder$AudioDataCallback;)I", "")]
		public unsafe int Start (string path, global::Com.XS.Record.StreamAudioRecorder.IAudioStartCompeletedCallback audioStartCompeletedCallback, global::Com.XS.Record.StreamAudioRecorder.IAudioStopCompletedCallback stopCompletedCallback, global::Com.XS.Record.StreamAudioRecorder.IAudioDataCallback audioDataCallback)
		{
			const string __id = "start.(Ljava/lang/String;Lcom/xs/record/StreamAudioRecorder$AudioStartCompeletedCallback;Lcom/xs/record/StreamAudioRecorder$AudioStopCompletedCallback;Lcom/xs/record/StreamAudioRecorder$AudioDataCallback;)I";
			// A new Java string is made from path as a local reference. The finally block deletes
			// it whether the call returns or throws.
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_path);
				// Each callback is passed as its peer's handle, or as a null reference when the
				// argument is null.
				__args [1] = new JniArgumentValue ((audioStartCompeletedCallback == null) ? IntPtr.Zero : ((Java.Lang.Object) audioStartCompeletedCallback).Handle);
				__args [2] = new JniArgumentValue ((stopCompletedCallback == null) ? IntPtr.Zero : ((Java.Lang.Object) stopCompletedCallback).Handle);
				__args [3] = new JniArgumentValue ((audioDataCallback == null) ? IntPtr.Zero : ((Java.Lang.Object) audioDataCallback).Handle);
				// The int comes from Java and is returned as-is; this method gives no meaning to
				// the value.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
				// The three callbacks are kept alive only until this call returns. If Java keeps
				// them for later use, that reference is held on the Java side, not here.
				GC.KeepAlive (audioStartCompeletedCallback);
				GC.KeepAlive (stopCompletedCallback);
				GC.KeepAlive (audioDataCallback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()I", "")]
		public unsafe int Stop ()
		{
			const string __id = "stop.()I";
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		/// <summary>
		/// Maps the Java AudioDataCallback interface. The third Register argument names the Invoker
		/// that wraps a Java object implementing this interface when it has no managed class of its
		/// own.
		/// </summary>
		[Register ("com/xs/record/StreamAudioRecorder$AudioDataCallback", "", "Com.XS.Record.StreamAudioRecorder/IAudioDataCallbackInvoker")]
		public interface IAudioDataCallback : IJavaObject, IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/interface[@name='AudioDataCallback']/method[@name='onAudioData' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='java.util.concurrent.atomic.AtomicBoolean'] and parameter[4][@type='int']]"
			[Register ("onAudioData", "([BILjava/util/concurrent/atomic/AtomicBoolean;I)V", "GetOnAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_IHandler:Com.XS.Record.StreamAudioRecorder/IAudioDataCallbackInvoker, Nortatia.Android")]
			void OnAudioData (byte[] p0, int p1, AtomicBoolean p2, int p3);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/interface[@name='AudioDataCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("onError", "(I)V", "GetOnError_IHandler:Com.XS.Record.StreamAudioRecorder/IAudioDataCallbackInvoker, Nortatia.Android")]
			void OnError (int p0);

		}

		/// <summary>
		/// Wraps a Java-side AudioDataCallback so managed code can call it, and hosts the static
		/// entry points Java uses to reach managed implementations.
		/// </summary>
		[Register ("com/xs/record/StreamAudioRecorder$AudioDataCallback", DoNotGenerateAcw = true)]
		internal class IAudioDataCallbackInvoker : Java.Lang.Object, IAudioDataCallback
		{
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/record/StreamAudioRecorder$AudioDataCallback", typeof (IAudioDataCallbackInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// This resolves to the instance field below, the global reference to the wrapped
				// object's own class, not the outer recorder class_ref.
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The static field holds the marshaling delegate so it stays reachable for as long as
			/// Java may call through its native pointer.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Keeping a reference so the delegate is never collected.")]
			static Delegate cb_onAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_I;
#pragma warning disable Xamarin.BlacklistedOnJni // Potential performance problem due to platform invoke marshaling
			/// <summary>
			/// This is the entry point Java calls. It looks up the managed implementation for
			/// native__this without taking ownership and copies the Java byte array into a new
			/// managed array. It then wraps the AtomicBoolean and calls OnAudioData, passing both
			/// ints through unchanged.
			/// </summary>
			static void n_OnAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, int p3)
			{
				global::Com.XS.Record.StreamAudioRecorder.IAudioDataCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioRecorder.IAudioDataCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				global::Java.Util.Concurrent.Atomic.AtomicBoolean p2 = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicBoolean> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioData (p0, p1, p2, p3);
				// The managed array is copied back into the Java array, so any bytes the
				// implementation changed become visible to Java after return. For example, if it
				// sets p0[0] to zero, Java sees a zero there. A null Java array gives a null p0,
				// so nothing is copied.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore Xamarin.BlacklistedOnJni // Potential performance problem due to platform invoke marshaling
		
			static Delegate cb_onError_I;
#pragma warning disable Xamarin.BlacklistedOnJni // Potential performance problem due to platform invoke marshaling
			/// <summary>
			/// This works like the audio entry point, but only one int is forwarded, so no
			/// marshaling of arrays or objects is needed.
			/// </summary>
			static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.XS.Record.StreamAudioRecorder.IAudioDataCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioRecorder.IAudioDataCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0);
			}
#pragma warning restore Xamarin.BlacklistedOnJni // Potential performance problem due to platform invoke marshaling

			/// <summary>
			/// Validate runs before the base constructor, so a handle that does not implement
			/// AudioDataCallback throws InvalidCastException before anything is wrapped.
			/// </summary>
			public IAudioDataCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that would be freed once the native
				// frame ends. It is promoted to a global reference so the cached method IDs stay
				// usable, and then the local reference is deleted.
				IntPtr class_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// This holds the global reference to the wrapped object's runtime class. GetMethodID
			/// uses it, so methods resolve against the actual implementing class.
			/// </summary>
			private IntPtr class_ref;

			/// <summary>
			/// The new modifier hides Java.Lang.Object.GetObject so the result is typed as the
			/// callback interface.
			/// </summary>
			public static new StreamAudioRecorder.IAudioDataCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<StreamAudioRecorder.IAudioDataCallback>(handle, transfer);
			}

			static IntPtr Validate(IntPtr handle)
			{
				// The check runs against the interface class that _members resolved, so any
				// implementing Java class passes.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.xs.record.StreamAudioRecorder.AudioDataCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global reference is freed once. Zeroing the field afterwards makes a second
				// Dispose skip DeleteGlobalRef instead of freeing the same reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The runtime asks for this handler when it binds the Java method. The delegate is
			/// built on the first request and the same instance is returned after that.
			/// </summary>
			static Delegate GetOnAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_IHandler ()
			{
				if (cb_onAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_I == null)
					cb_onAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILI_V) n_OnAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_I);
				return cb_onAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_I;
			}

			IntPtr id_onAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_I;
			public unsafe void OnAudioData (byte[] p0, int p1, AtomicBoolean p2, int p3)
			{
				// The method ID is looked up on the first call and cached per instance, because it
				// depends on this object's class_ref.
				if (id_onAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_I == IntPtr.Zero)
					id_onAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_I = JNIEnv.GetMethodID (class_ref, "onAudioData", "([BILjava/util/concurrent/atomic/AtomicBoolean;I)V");
				// NewArray copies the managed bytes into a new Java array. The results are copied
				// back into p0 after the call, so changes Java makes to the array reach the
				// caller.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// The AtomicBoolean is passed as the handle of its existing Java object.
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAudioData_arrayBILjava_util_concurrent_atomic_AtomicBoolean_I, __args);
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					// The local array reference is deleted only when p0 is non-null, matching the
					// copy-back above.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate GetOnError_IHandler ()
			{
				if (cb_onError_I == null)
					cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
				return cb_onError_I;
			}

			IntPtr id_onError_I;
			public unsafe void OnError (int p0)
			{
				// The method ID is cached the same way as in OnAudioData and resolved against this
				// object's class.
				if (id_onError_I == IntPtr.Zero)
					id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_I, __args);
			}

		}

		/// <summary>
		/// Maps the Java AudioStartCompeletedCallback interface, which has one method with no
		/// arguments. The Register attribute names the Invoker used for Java-only implementations.
		/// </summary>
		[Register ("com/xs/record/StreamAudioRecorder$AudioStartCompeletedCallback", "", "Com.XS.Record.StreamAudioRecorder/IAudioStartCompeletedCallbackInvoker")]
		public interface IAudioStartCompeletedCallback : IJavaObject, IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/interface[@name='AudioStartCompeletedCallback']/method[@name='onAudioStartCompeleted' and count(parameter)=0]"
			[Register ("onAudioStartCompeleted", "()V", "GetOnAudioStartCompeletedHandler:Com.XS.Record.StreamAudioRecorder/IAudioStartCompeletedCallbackInvoker, Nortatia.Android")]
			void OnAudioStartCompeleted ();

		}

		/// <summary>
		/// Has the same structure as the AudioDataCallback Invoker, but only for a method with no
		/// parameters and no return value.
		/// </summary>
		[Register ("com/xs/record/StreamAudioRecorder$AudioStartCompeletedCallback", DoNotGenerateAcw = true)]
		internal class IAudioStartCompeletedCallbackInvoker : Java.Lang.Object, IAudioStartCompeletedCallback
		{
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/record/StreamAudioRecorder$AudioStartCompeletedCallback", typeof (IAudioStartCompeletedCallbackInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Keeping a reference so the delegate is never collected.")]
			static Delegate cb_onAudioStartCompeleted;
#pragma warning disable Xamarin.BlacklistedOnJni // Potential performance problem due to platform invoke marshaling
			/// <summary>
			/// Java's call arrives here. The managed implementation is found without taking
			/// ownership of the handle, and no arguments need marshaling.
			/// </summary>
			static void n_OnAudioStartCompeleted (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.XS.Record.StreamAudioRecorder.IAudioStartCompeletedCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioRecorder.IAudioStartCompeletedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioStartCompeleted ();
			}
#pragma warning restore Xamarin.BlacklistedOnJni // Potential performance problem due to platform invoke marshaling

			/// <summary>
			/// Validate rejects handles that do not implement the interface. The object's class is
			/// then held as a global reference for method lookup, and the temporary local reference
			/// is deleted.
			/// </summary>
			public IAudioStartCompeletedCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr class_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			private IntPtr class_ref;

			public static new StreamAudioRecorder.IAudioStartCompeletedCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<StreamAudioRecorder.IAudioStartCompeletedCallback>(handle, transfer);
			}

			static IntPtr Validate(IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.xs.record.StreamAudioRecorder.AudioStartCompeletedCallback"));
				return handle;
			}

			/// <summary>
			/// The global class reference is released once, and zeroing it keeps a repeated Dispose
			/// harmless.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The delegate is created once on first request; the static field then keeps it from
			/// being collected.
			/// </summary>
			static Delegate GetOnAudioStartCompeletedHandler ()
			{
				if (cb_onAudioStartCompeleted == null)
					cb_onAudioStartCompeleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAudioStartCompeleted);
				return cb_onAudioStartCompeleted;
			}

			IntPtr id_onAudioStartCompeleted;
			public void OnAudioStartCompeleted ()
			{
				// The method ID is resolved lazily against this object's class and reused on later
				// calls.
				if (id_onAudioStartCompeleted == IntPtr.Zero)
					id_onAudioStartCompeleted = JNIEnv.GetMethodID (class_ref, "onAudioStartCompeleted", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAudioStartCompeleted);
			}

		}

		/// <summary>
		/// Maps the Java AudioStopCompletedCallback interface. Note that its Java method name is
		/// onAudioStopCompeleted, which the Register strings must match exactly.
		/// </summary>
		[Register ("com/xs/record/StreamAudioRecorder$AudioStopCompletedCallback", "", "Com.XS.Record.StreamAudioRecorder/IAudioStopCompletedCallbackInvoker")]
		public interface IAudioStopCompletedCallback : IJavaObject, IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioRecorder']/interface[@name='AudioStopCompletedCallback']/method[@name='onAudioStopCompeleted' and count(parameter)=0]"
			[Register ("onAudioStopCompeleted", "()V", "GetOnAudioStopCompeletedHandler:Com.XS.Record.StreamAudioRecorder/IAudioStopCompletedCallbackInvoker, Nortatia.Android")]
			void OnAudioStopCompeleted ();

		}

		/// <summary>
		/// Has the same structure as the start-completed Invoker, bound to the stop-completed
		/// interface.
		/// </summary>
		[Register ("com/xs/record/StreamAudioRecorder$AudioStopCompletedCallback", DoNotGenerateAcw = true)]
		internal class IAudioStopCompletedCallbackInvoker : Java.Lang.Object, IAudioStopCompletedCallback
		{
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/record/StreamAudioRecorder$AudioStopCompletedCallback", typeof (IAudioStopCompletedCallbackInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Keeping a reference so the delegate is never collected.")]
			static Delegate cb_onAudioStopCompeleted;
#pragma warning disable Xamarin.BlacklistedOnJni // Potential performance problem due to platform invoke marshaling
			/// <summary>
			/// Java's call lands here, the managed implementation is found without taking
			/// ownership, and the call is forwarded with no arguments.
			/// </summary>
			static void n_OnAudioStopCompeleted (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.XS.Record.StreamAudioRecorder.IAudioStopCompletedCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioRecorder.IAudioStopCompletedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioStopCompeleted ();
			}
#pragma warning restore Xamarin.BlacklistedOnJni // Potential performance problem due to platform invoke marshaling

			/// <summary>
			/// The handle is validated first, then the object's runtime class is promoted to a
			/// global reference for later GetMethodID calls.
			/// </summary>
			public IAudioStopCompletedCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr class_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (class_ref);
				JNIEnv.DeleteLocalRef (class_ref);
			}

			private IntPtr class_ref;

			public static new StreamAudioRecorder.IAudioStopCompletedCallback GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<StreamAudioRecorder.IAudioStopCompletedCallback>(handle, transfer);
			}

			static IntPtr Validate(IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.xs.record.StreamAudioRecorder.AudioStopCompletedCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global reference is freed only while it is non-zero, so disposing twice does
				// not delete it twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			static Delegate GetOnAudioStopCompeletedHandler ()
			{
				// The delegate is created lazily and cached, so every binding request gets the
				// same delegate.
				if (cb_onAudioStopCompeleted == null)
					cb_onAudioStopCompeleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAudioStopCompeleted);
				return cb_onAudioStopCompeleted;
			}

			IntPtr id_onAudioStopCompeleted;
			public void OnAudioStopCompeleted ()
			{
				// The lookup string must match the Java spelling onAudioStopCompeleted, or
				// GetMethodID will not find the method.
				if (id_onAudioStopCompeleted == IntPtr.Zero)
					id_onAudioStopCompeleted = JNIEnv.GetMethodID (class_ref, "onAudioStopCompeleted", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAudioStopCompeleted);
			}

		}
		
	}
}
