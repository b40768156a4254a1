/*
 * Exposes a Java abstract encoder class to C# over JNI and lets C# subclasses stand in for it.
 * Each protected property reads or writes a Java instance field by name and JNI type signature
 * through the shared _members lookup, so no value is cached on the C# side. Each virtual method
 * forwards to the Java method of the same name; the paired static n_ method and cached
 * Get...Handler delegate carry calls the other way when a C# subclass overrides it. The nested
 * listener interface has an invoker that wraps Java listener objects for C# callers and an
 * implementor that turns Java callbacks into C# events carrying the encoder. MediaEncoderInvoker
 * is the concrete wrapper for Java instances whose class has no C# peer.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Pelvimex.Project.Media.Egl
{
	/// <java-name>
	/// com/pelvimex/project/media/egl/MediaEncoder
	/// </java-name>
	[global::Android.Runtime.Register ("com/pelvimex/project/media/egl/MediaEncoder", DoNotGenerateAcw=true)]
	public abstract partial class MediaEncoder : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		/// <summary>
		/// A C# const is copied into the C# code that uses it, so editing this value changes
		/// nothing on the Java side, which keeps its own TIMEOUT_USEC.
		/// </summary>
		[global::Android.Runtime.Register ("TIMEOUT_USEC")]
		protected const int TimeoutUsec = (int) 10000;

		/// <summary>
		/// Every get and set goes through JNI to the Java boolean field (".Z" is the JNI boolean
		/// signature), so a read sees whatever value Java code last stored, not a C# copy.
		/// </summary>
		[global::Android.Runtime.Register ("mIsCapturing")]
		protected bool MIsCapturing {
			get {
				return _members.InstanceFields.GetBooleanValue ("mIsCapturing.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mIsCapturing.Z", this, value);
			}
		}

		/// <summary>
		/// Same direct field access as MIsCapturing, here for the Java field mIsEOS.
		/// </summary>
		[global::Android.Runtime.Register ("mIsEOS")]
		protected bool MIsEOS {
			get {
				return _members.InstanceFields.GetBooleanValue ("mIsEOS.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mIsEOS.Z", this, value);
			}
		}

		[global::Android.Runtime.Register ("mListener")]
		protected global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.IMediaEncoderListener MListener {
			get {
				// GetObjectValue yields a new local reference; TransferLocalRef gives it to the
				// returned wrapper, which frees it. A null Java field gives a zero handle and so a
				// null result.
				return global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.IMediaEncoderListener> (_members.InstanceFields.GetObjectValue ("mListener.Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a fresh local reference for value, or zero for null,
				// which stores Java null in the field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mListener.Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;", this, new JniObjectReference (native_value));
				} finally {
					// The field keeps its own reference once SetValue returns, so the local one is
					// freed here; without this, repeated sets would fill the thread's local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same field pattern as MListener, for a field typed as the platform MediaCodec.
		/// </summary>
		[global::Android.Runtime.Register ("mMediaCodec")]
		protected global::Android.Media.MediaCodec MMediaCodec {
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Media.MediaCodec> (_members.InstanceFields.GetObjectValue ("mMediaCodec.Landroid/media/MediaCodec;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mMediaCodec.Landroid/media/MediaCodec;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same direct boolean field access as MIsCapturing, for mMuxerStarted.
		/// </summary>
		[global::Android.Runtime.Register ("mMuxerStarted")]
		protected bool MMuxerStarted {
			get {
				return _members.InstanceFields.GetBooleanValue ("mMuxerStarted.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mMuxerStarted.Z", this, value);
			}
		}

		/// <summary>
		/// Same direct boolean field access as MIsCapturing, for mRequestPause.
		/// </summary>
		[global::Android.Runtime.Register ("mRequestPause")]
		protected bool MRequestPause {
			get {
				return _members.InstanceFields.GetBooleanValue ("mRequestPause.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mRequestPause.Z", this, value);
			}
		}

		/// <summary>
		/// Same direct boolean field access as MIsCapturing, for mRequestStop.
		/// </summary>
		[global::Android.Runtime.Register ("mRequestStop")]
		protected bool MRequestStop {
			get {
				return _members.InstanceFields.GetBooleanValue ("mRequestStop.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("mRequestStop.Z", this, value);
			}
		}

		/// <summary>
		/// Same field pattern as MListener, for a field typed as a plain java.lang.Object.
		/// </summary>
		[global::Android.Runtime.Register ("mSync")]
		protected global::Java.Lang.Object MSync {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceFields.GetObjectValue ("mSync.Ljava/lang/Object;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mSync.Ljava/lang/Object;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same field pattern as MListener, for a java.lang.ref.WeakReference field; this reads the
		/// reference object itself, not what it points to.
		/// </summary>
		[global::Android.Runtime.Register ("mWeakSink")]
		protected global::Java.Lang.Ref.WeakReference MWeakSink {
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Ref.WeakReference> (_members.InstanceFields.GetObjectValue ("mWeakSink.Ljava/lang/ref/WeakReference;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("mWeakSink.Ljava/lang/ref/WeakReference;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the inherited member with the same name and returns the JNI handle of the Java
		/// class this type is bound to.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or only copies it.
		/// </summary>
		protected MediaEncoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Maps the Java class name to this C# type; field and method IDs are looked up through it
		/// by the encoded name strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelvimex/project/media/egl/MediaEncoder", typeof (MediaEncoder));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaEncoder']/constructor[@name='MediaEncoder' and count(parameter)=2 and parameter[1][@type='com.pelvimex.project.media.egl.VideoMediaSink'] and parameter[2][@type='com.pelvimex.project.media.egl.MediaEncoder.MediaEncoderListener']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/pelvimex/project/media/egl/VideoMediaSink;Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;)V", "")]
		public unsafe MediaEncoder (global::Com.Pelvimex.Project.Media.Egl.VideoMediaSink sink, global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.IMediaEncoderListener listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance already backs this object, as when Java
			// itself created it, so building a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The two arguments must follow the constructor signature's order: sink first,
				// then listener. A null argument becomes a zero handle, which Java receives as
				// null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((sink == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// Passing GetType() means that for a C# subclass the Java object is created from
				// that subclass's Java peer class rather than the abstract base.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/pelvimex/project/media/egl/VideoMediaSink;Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;)V", GetType (), __args);
				// The handle is set before FinishCreateInstance runs the Java constructor, so that
				// Java calls made while the constructor runs can find this C# object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/pelvimex/project/media/egl/VideoMediaSink;Lcom/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener;)V", this, __args);
			} finally {
				// Only raw handles were put in the argument array, so these calls keep sink and
				// listener from being collected until the Java constructor has finished.
				GC.KeepAlive (sink);
				GC.KeepAlive (listener);
			}
		}

#pragma warning disable  CS0649
		/// <summary>
		/// Cache for the delegate Java calls when a C# subclass overrides getPTSUs; it stays null
		/// until GetGetPTSUsHandler first runs.
		/// </summary>
		static Delegate cb_getPTSUs;
#pragma warning restore  CS0649

		/// <summary>
		/// Entry point from Java: looks up the C# object for the Java this and returns its PTSUs
		/// value. DoNotTransfer is used because the reference belongs to the JNI call frame.
		/// </summary>
		static long n_GetPTSUs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.Egl.MediaEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PTSUs;
		}

		static Delegate GetGetPTSUsHandler ()
		{
			// Built lazily without a lock; two threads may each build one, the last assignment
			// wins, and both delegates call the same method.
			if (cb_getPTSUs == null)
				cb_getPTSUs = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetPTSUs);
			return cb_getPTSUs;
		}

		/// <summary>
		/// Reads the long returned by Java getPTSUs ("()J" is a no-argument method returning long).
		/// A C# subclass may override this getter.
		/// </summary>
		protected virtual unsafe long PTSUs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaEncoder']/method[@name='getPTSUs' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPTSUs", "()J", "GetGetPTSUsHandler")]
			get {
				const string __id = "getPTSUs.()J";
				try {
					// When the instance's type is the bound type, the Java method is called
					// virtually; for a C# subclass it is called non-virtually, so a C# override
					// that calls base reaches the Java code instead of looping back into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

#pragma warning disable  CS0649
		static Delegate cb_drain;
#pragma warning restore  CS0649

		/// <summary>
		/// Runs the C# Drain, or a subclass override of it, when Java calls drain on an object
		/// backed by C#.
		/// </summary>
		static void n_Drain (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.Egl.MediaEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Drain ();
		}

		static Delegate GetDrainHandler ()
		{
			if (cb_drain == null)
				cb_drain = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Drain);
			return cb_drain;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaEncoder']/method[@name='drain' and count(parameter)=0]"
		[global::Android.Runtime.Register ("drain", "()V", "GetDrainHandler")]
		protected virtual unsafe void Drain ()
		{
			const string __id = "drain.()V";
			try {
				// Uses the same virtual-or-non-virtual dispatch choice as PTSUs; no arguments are
				// passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable  CS0649
		static Delegate cb_encode_Ljava_nio_ByteBuffer_IJ;
#pragma warning restore  CS0649

		/// <summary>
		/// Entry point from Java for encode: the primitive length and timestamp arrive as they are,
		/// and only the buffer handle needs wrapping.
		/// </summary>
		static void n_Encode_Ljava_nio_ByteBuffer_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer, int length, long presentationTimeUs)
		{
			global::Com.Pelvimex.Project.Media.Egl.MediaEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// No null-forgiving operator here, because Java may pass a null buffer and the C#
			// override receives it as null.
			global::Java.Nio.ByteBuffer? buffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_buffer, JniHandleOwnership.DoNotTransfer);
			__this.Encode (buffer, length, presentationTimeUs);
		}

		static Delegate GetEncode_Ljava_nio_ByteBuffer_IJHandler ()
		{
			if (cb_encode_Ljava_nio_ByteBuffer_IJ == null)
				cb_encode_Ljava_nio_ByteBuffer_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, long>) n_Encode_Ljava_nio_ByteBuffer_IJ);
			return cb_encode_Ljava_nio_ByteBuffer_IJ;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaEncoder']/method[@name='encode' and count(parameter)=3 and parameter[1][@type='java.nio.ByteBuffer'] and parameter[2][@type='int'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("encode", "(Ljava/nio/ByteBuffer;IJ)V", "GetEncode_Ljava_nio_ByteBuffer_IJHandler")]
		protected virtual unsafe void Encode (global::Java.Nio.ByteBuffer? buffer, int length, long presentationTimeUs)
		{
			const string __id = "encode.(Ljava/nio/ByteBuffer;IJ)V";
			try {
				// The slots follow the "(Ljava/nio/ByteBuffer;IJ)V" signature order: buffer, int
				// length, long timestamp. Reordering them would misread the values on the Java
				// side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((buffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buffer).Handle);
				__args [1] = new JniArgumentValue (length);
				__args [2] = new JniArgumentValue (presentationTimeUs);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the C# buffer wrapper alive until the Java call returns, since only its
				// raw handle went into the argument array.
				GC.KeepAlive (buffer);
			}
		}

#pragma warning disable  CS0649
		static Delegate cb_frameAvailableSoon;
#pragma warning restore  CS0649

		static bool n_FrameAvailableSoon (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.Egl.MediaEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the C# override's bool straight back to Java as the method's boolean result.
			return __this.FrameAvailableSoon ();
		}

		static Delegate GetFrameAvailableSoonHandler ()
		{
			if (cb_frameAvailableSoon == null)
				cb_frameAvailableSoon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_FrameAvailableSoon);
			return cb_frameAvailableSoon;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaEncoder']/method[@name='frameAvailableSoon' and count(parameter)=0]"
		[global::Android.Runtime.Register ("frameAvailableSoon", "()Z", "GetFrameAvailableSoonHandler")]
		public virtual unsafe bool FrameAvailableSoon ()
		{
			const string __id = "frameAvailableSoon.()Z";
			try {
				// Returns Java's boolean result; unlike most methods here this one is public, so
				// callers outside the hierarchy can call it.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

#pragma warning disable  CS0649
		static Delegate cb_release;
#pragma warning restore  CS0649

		/// <summary>
		/// Runs the C# Release, or a subclass override of it, when Java calls release on an object
		/// backed by C#.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.Egl.MediaEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release ();
		}

		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaEncoder']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.Register ("release", "()V", "GetReleaseHandler")]
		protected virtual unsafe void Release ()
		{
			const string __id = "release.()V";
			try {
				// Same dispatch as Drain; Java's release runs with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable  CS0649
		static Delegate cb_run;
#pragma warning restore  CS0649

		/// <summary>
		/// Entry point for Java's run, the Runnable method, so Java code such as a thread started
		/// with this object reaches a C# override.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.Egl.MediaEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Run ();
		}

		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaEncoder']/method[@name='run' and count(parameter)=0]"
		[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			const string __id = "run.()V";
			try {
				// Public, because it fulfils IRunnable; calling it from C# runs the Java run body
				// on the calling thread.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

#pragma warning disable  CS0649
		static Delegate cb_signalEndOfInputStream;
#pragma warning restore  CS0649

		/// <summary>
		/// Runs the C# SignalEndOfInputStream, or a subclass override of it, when Java calls it on
		/// an object backed by C#.
		/// </summary>
		static void n_SignalEndOfInputStream (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Media.Egl.MediaEncoder __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SignalEndOfInputStream ();
		}

		static Delegate GetSignalEndOfInputStreamHandler ()
		{
			if (cb_signalEndOfInputStream == null)
				cb_signalEndOfInputStream = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SignalEndOfInputStream);
			return cb_signalEndOfInputStream;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelvimex.project.media.egl']/class[@name='MediaEncoder']/method[@name='signalEndOfInputStream' and count(parameter)=0]"
		[global::Android.Runtime.Register ("signalEndOfInputStream", "()V", "GetSignalEndOfInputStreamHandler")]
		protected virtual unsafe void SignalEndOfInputStream ()
		{
			const string __id = "signalEndOfInputStream.()V";
			try {
				// Same dispatch as Drain; Java's signalEndOfInputStream runs with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}


		/// <summary>
		/// Wraps a Java object that implements the listener interface but has no C# class, so C#
		/// code can call OnPrepared and OnStopped on it.
		/// </summary>
		[Register ("com/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener", DoNotGenerateAcw=true)]
		internal class IMediaEncoderListenerInvoker : global::Java.Lang.Object, IMediaEncoderListener {

			/// <summary>
			/// Refers to the interface type itself; the Java class of each wrapped object is held
			/// separately in class_ref.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener", typeof (IMediaEncoderListenerInvoker));

			/// <summary>
			/// A global reference to the wrapped object's own Java class, taken in the constructor
			/// and freed in Dispose; method IDs are looked up against it.
			/// </summary>
			IntPtr class_ref;

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the wrapped object's concrete class, not the interface, so JNI lookups
				// see that class's methods.
				get { return class_ref; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IMediaEncoderListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Returns the existing C# peer for the handle if there is one, and otherwise
				// builds a wrapper; transfer controls whether the passed reference is taken over.
				return global::Java.Lang.Object.GetObject<IMediaEncoderListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor takes the handle, so an object that does not
				// implement the interface is refused with InvalidCastException naming both types.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pelvimex.project.media.egl.MediaEncoder.MediaEncoderListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Frees the global class reference and zeroes it, so a second Dispose call does
				// not delete the same reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IMediaEncoderListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only for the current JNI
				// frame, so it is promoted to a global one that lasts as long as this wrapper, and
				// then the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for the C# side of onPrepared; the interface's Register attribute
			/// names the handler below, so Java calls onPrepared on a C# implementation through it.
			/// </summary>
			static Delegate cb_onPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_;
#pragma warning disable  CS0169
			static Delegate GetOnPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_Handler ()
			{
				if (cb_onPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_ == null)
					cb_onPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_);
				return cb_onPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_;
			}

			/// <summary>
			/// Wraps the Java this and the encoder argument with DoNotTransfer, because both
			/// references belong to the JNI call frame, and then calls the C# implementation.
			/// </summary>
			static void n_OnPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.IMediaEncoderListener __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.IMediaEncoderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0 = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnPrepared (p0);
			}
#pragma warning restore  CS0169

			/// <summary>
			/// Method ID cached per wrapper on first call, because it is looked up against this
			/// object's own class.
			/// </summary>
			IntPtr id_onPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_;
			public unsafe void OnPrepared (global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0)
			{
				if (id_onPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_ == IntPtr.Zero)
					id_onPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_ = JNIEnv.GetMethodID (class_ref, "onPrepared", "(Lcom/pelvimex/project/media/egl/MediaEncoder;)V");
				JValue* __args = stackalloc JValue [1];
				// JValue takes p0's handle, so a null encoder reaches Java as null.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_, __args);
			}

			/// <summary>
			/// Delegate cache for onStopped, filled lazily the same way as for onPrepared.
			/// </summary>
			static Delegate cb_onStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_;
#pragma warning disable  CS0169
			static Delegate GetOnStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_Handler ()
			{
				if (cb_onStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_ == null)
					cb_onStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_);
				return cb_onStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_;
			}

			/// <summary>
			/// Same wrapping as the onPrepared entry point, forwarding to OnStopped.
			/// </summary>
			static void n_OnStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.IMediaEncoderListener __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.IMediaEncoderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0 = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnStopped (p0);
			}
#pragma warning restore  CS0169

			/// <summary>
			/// Cached per wrapper as for onPrepared, against this object's own class.
			/// </summary>
			IntPtr id_onStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_;
			public unsafe void OnStopped (global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0)
			{
				if (id_onStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_ == IntPtr.Zero)
					id_onStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_ = JNIEnv.GetMethodID (class_ref, "onStopped", "(Lcom/pelvimex/project/media/egl/MediaEncoder;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_, __args);
			}

		}

		public partial class PreparedEventArgs : global::System.EventArgs {

			/// <summary>
			/// Carries the encoder passed to onPrepared as P0, without checking it for null.
			/// </summary>
			public PreparedEventArgs (global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0)
			{
				this.p0 = p0;
			}

			global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0;
			public global::Com.Pelvimex.Project.Media.Egl.MediaEncoder P0 {
				get { return p0; }
			}
		}

		public partial class StoppedEventArgs : global::System.EventArgs {

			/// <summary>
			/// Carries the encoder passed to onStopped as P0, without checking it for null.
			/// </summary>
			public StoppedEventArgs (global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0)
			{
				this.p0 = p0;
			}

			global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0;
			public global::Com.Pelvimex.Project.Media.Egl.MediaEncoder P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/pelvimex/project/media/egl/MediaEncoder_MediaEncoderListenerImplementor")]
		internal sealed partial class IMediaEncoderListenerImplementor : global::Java.Lang.Object, IMediaEncoderListener {

			/// <summary>
			/// The object reported as sender to every handler; it is set once in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates a Java instance of the implementor class with its no-argument constructor
			/// and takes ownership of the returned local reference.
			/// </summary>
			public IMediaEncoderListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/pelvimex/project/media/egl/MediaEncoder_MediaEncoderListenerImplementor", "()V", new global::Android.Runtime.JValue[0]),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", new global::Android.Runtime.JValue[0]);
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Invoked by OnPrepared when Java calls onPrepared; when it is null the callback is
			/// dropped.
			/// </summary>
			public EventHandler<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.PreparedEventArgs> OnPreparedHandler;
#pragma warning restore 0649

			public void OnPrepared (global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0)
			{
				// The handler is copied to a local first, so a handler removed on another thread
				// between the null check and the call cannot cause a null call.
				EventHandler<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.PreparedEventArgs> __h = OnPreparedHandler;
				if (__h != null)
					__h (sender, new global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.PreparedEventArgs (p0));
			}

#pragma warning disable 0649
			/// <summary>
			/// Invoked by OnStopped when Java calls onStopped; when it is null the callback is
			/// dropped.
			/// </summary>
			public EventHandler<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.StoppedEventArgs> OnStoppedHandler;
#pragma warning restore 0649

			public void OnStopped (global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0)
			{
				// Copied to a local before the null check for the same reason as in OnPrepared.
				EventHandler<global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.StoppedEventArgs> __h = OnStoppedHandler;
				if (__h != null)
					__h (sender, new global::Com.Pelvimex.Project.Media.Egl.MediaEncoder.StoppedEventArgs (p0));
			}

			/// <summary>
			/// Returns true only when both handlers are null; a null value argument throws
			/// NullReferenceException.
			/// </summary>
			internal static bool __IsEmpty (IMediaEncoderListenerImplementor value)
			{
				return value.OnPreparedHandler == null && value.OnStoppedHandler == null;
			}
		}


		[Register ("com/pelvimex/project/media/egl/MediaEncoder$MediaEncoderListener", "", "Com.Pelvimex.Project.Media.Egl.MediaEncoder/IMediaEncoderListenerInvoker")]
		public partial interface IMediaEncoderListener : IJavaObject, IJavaPeerable {

			/// <summary>
			/// The handler string names the method on IMediaEncoderListenerInvoker and its
			/// assembly, so a C# class implementing this interface gets a Java entry point for
			/// onPrepared.
			/// </summary>
			[Register ("onPrepared", "(Lcom/pelvimex/project/media/egl/MediaEncoder;)V", "GetOnPrepared_Lcom_pelvimex_project_media_egl_MediaEncoder_Handler:Com.Pelvimex.Project.Media.Egl.MediaEncoder/IMediaEncoderListenerInvoker, AllaNexSenderBinding.Android")]
			void OnPrepared (global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0);

			/// <summary>
			/// Registered like onPrepared, binding Java onStopped to the invoker's OnStopped
			/// handler.
			/// </summary>
			[Register ("onStopped", "(Lcom/pelvimex/project/media/egl/MediaEncoder;)V", "GetOnStopped_Lcom_pelvimex_project_media_egl_MediaEncoder_Handler:Com.Pelvimex.Project.Media.Egl.MediaEncoder/IMediaEncoderListenerInvoker, AllaNexSenderBinding.Android")]
			void OnStopped (global::Com.Pelvimex.Project.Media.Egl.MediaEncoder p0);

		}
	}

	/// <summary>
	/// A concrete subclass of the abstract wrapper, used when a Java object of the class has no C#
	/// subclass of its own; it has its own _members and ThresholdType, so calls through it go to
	/// the Java object's own methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/pelvimex/project/media/egl/MediaEncoder", DoNotGenerateAcw=true)]
	internal class MediaEncoderInvoker : MediaEncoder {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelvimex/project/media/egl/MediaEncoder", typeof (MediaEncoderInvoker));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Field, property, and method rarely used.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public MediaEncoderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

	}
}
