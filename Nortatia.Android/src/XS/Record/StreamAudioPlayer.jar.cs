/*
 * Exposes the Java class com.xs.record.StreamAudioPlayer to C# by forwarding its property, methods
 * and field over JNI through a static JniPeerMembers table, where each member is looked up by a
 * string that joins its Java name and signature. Calls that take a string first make a Java local
 * reference, pass it in a stackalloc argument array, and delete it in a finally block. The nested
 * callback interface and its invoker carry the one completion method in both directions: Java
 * calling a C# implementation, and C# calling a Java one. The nested PLAY_STATUS wrapper reads
 * four enum constants and the static valueOf and values methods the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Util.Concurrent.Atomic;

namespace Com.XS.Record
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer']"
	[global::Android.Runtime.Register ("com/xs/record/StreamAudioPlayer", DoNotGenerateAcw=true)]
	public sealed partial class StreamAudioPlayer : global::Java.Lang.Object {

		/// <summary>
		/// One table serves every member of this class. Each id string below is looked up through
		/// it, so an id that does not match the Java name and signature fails only when that member
		/// is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/record/StreamAudioPlayer", typeof (StreamAudioPlayer));

		/// <summary>
		/// Declared with new so it hides the inherited member and returns this exact Java class's
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both overrides report this binding's Java class and managed type to the base
		/// Java.Lang.Object, paired from the same table.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so wrappers come from GetObject, as in Instance, rather than from user code.
		/// The transfer value tells the base how to treat ownership of the incoming reference.
		/// </summary>
		internal StreamAudioPlayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.XS.Record.StreamAudioPlayer Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/xs/record/StreamAudioPlayer;", "")]
			get {
				// Signature "()L...;" means no arguments, which is why null is passed as the
				// argument array on the next line.
				const string __id = "getInstance.()Lcom/xs/record/StreamAudioPlayer;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to GetObject, which takes it
				// over, so no DeleteLocalRef follows.
				return global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioPlayer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer']/method[@name='play' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.xs.record.StreamAudioPlayer.AudioPlayCompeletedCallback']]"
		[global::Android.Runtime.Register ("play", "(Ljava/lang/String;Lcom/xs/record/StreamAudioPlayer$AudioPlayCompeletedCallback;)I", "")]
		public unsafe int Play (string path, global::Com.XS.Record.StreamAudioPlayer.IAudioPlayCompeletedCallback playCompeletedCallback)
		{
			const string __id = "play.(Ljava/lang/String;Lcom/xs/record/StreamAudioPlayer$AudioPlayCompeletedCallback;)I";
			// NewString creates a local reference that must be freed. The finally block below does
			// this whether the call returns or throws.
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				// Slot order must match the signature: path first, callback second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_path);
				// A null callback becomes IntPtr.Zero, so Java receives null. Otherwise the cast
				// requires the implementation to derive from Java.Lang.Object; any other
				// IJavaObject makes the cast throw InvalidCastException before the call.
				__args [1] = new JniArgumentValue ((playCompeletedCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) playCompeletedCallback).Handle);
				// Dispatches on this instance, so a Java subclass override of play would run.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
				// Keeps the callback wrapper reachable until the Java call has returned, so its
				// handle stays valid for the whole call.
				GC.KeepAlive (playCompeletedCallback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer']/method[@name='playWithInterrupt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.xs.record.StreamAudioPlayer.AudioPlayCompeletedCallback']]"
		[global::Android.Runtime.Register ("playWithInterrupt", "(Ljava/lang/String;Lcom/xs/record/StreamAudioPlayer$AudioPlayCompeletedCallback;)V", "")]
		public unsafe void PlayWithInterrupt (string path, global::Com.XS.Record.StreamAudioPlayer.IAudioPlayCompeletedCallback callback)
		{
			// Same argument layout as Play, but the trailing V means nothing comes back.
			const string __id = "playWithInterrupt.(Ljava/lang/String;Lcom/xs/record/StreamAudioPlayer$AudioPlayCompeletedCallback;)V";
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_path);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Unlike Play, there is no result to return, so the void variant of the invoke
				// call is used.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer']/method[@name='stopPlay' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stopPlay", "()I", "")]
		public unsafe int StopPlay ()
		{
			// No arguments, so the argument pointer is null; the int result is returned as is.
			const string __id = "stopPlay.()I";
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer']/field[@name='mIsPlaying']"
		[Register ("mIsPlaying")]
		public AtomicBoolean MIsPlaying {
			get {
				// Field id is the field name plus its type descriptor, with no parentheses as for
				// methods.
				const string __id = "mIsPlaying.Ljava/util/concurrent/atomic/AtomicBoolean;";

				// Each get reads the Java field again through JNI, so it reflects whatever Java
				// last stored there.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicBoolean> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mIsPlaying.Ljava/util/concurrent/atomic/AtomicBoolean;";

				// The value is turned into a local reference for the SetValue call and freed in
				// finally, even if the set throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer']/interface[@name='StreamAudioPlayer.AudioPlayCompeletedCallback']"
		[Register ("com/xs/record/StreamAudioPlayer$AudioPlayCompeletedCallback", "", "Com.XS.Record.StreamAudioPlayer/IAudioPlayCompeletedCallbackInvoker")]
		public partial interface IAudioPlayCompeletedCallback : IJavaObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer']/interface[@name='StreamAudioPlayer.AudioPlayCompeletedCallback']/method[@name='onAudioPlayCompeleted' and count(parameter)=0]"
			[Register ("onAudioPlayCompeleted", "()V", "GetOnAudioPlayCompeletedHandler:Com.XS.Record.StreamAudioPlayer/IAudioPlayCompeletedCallbackInvoker, Nortatia.Android")]
			void OnAudioPlayCompeleted ();
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer.AudioPlayCompeletedCallback']"
		[global::Android.Runtime.Register ("com/xs/record/StreamAudioPlayer$AudioPlayCompeletedCallback", DoNotGenerateAcw=true)]
		internal partial class IAudioPlayCompeletedCallbackInvoker : global::Java.Lang.Object, IAudioPlayCompeletedCallback {
			/// <summary>
			/// A separate table, keyed to the nested Java interface rather than the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/record/StreamAudioPlayer$AudioPlayCompeletedCallback", typeof (IAudioPlayCompeletedCallbackInvoker));

			/// <summary>
			/// Per-instance global reference to the wrapped object's runtime class. The constructor
			/// sets it and Dispose frees it; it can differ from java_class_ref when the object is a
			/// subclass.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface's own class handle, used by Validate for the type check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the runtime class of this instance, not the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static IAudioPlayCompeletedCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.XS.Record.StreamAudioPlayer.IAudioPlayCompeletedCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle of the wrong type throws
			/// InvalidCastException before any invoker state is set. The message names both the
			/// found class and the interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.xs.record.StreamAudioPlayer.AudioPlayCompeletedCallback"));
				return handle;
			}

			/// <summary>
			/// Zeroing after the delete means a second Dispose skips DeleteGlobalRef instead of
			/// freeing the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IAudioPlayCompeletedCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference valid only in the current JNI frame. It
				// is promoted to a global reference so later calls can use it, and the local one
				// is deleted at once.
				IntPtr lrefClass = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (lrefClass);
				JNIEnv.DeleteLocalRef (lrefClass);
			}

			/// <summary>
			/// One delegate shared by all instances, built on first request.
			/// </summary>
			static Delegate cb_onAudioPlayCompeleted;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on OnAudioPlayCompeleted as the handler getter. The
			/// first call wraps n_OnAudioPlayCompeleted and later calls return that same delegate.
			/// </summary>
			static Delegate GetOnAudioPlayCompeletedHandler ()
			{
				if (cb_onAudioPlayCompeleted == null)
					cb_onAudioPlayCompeleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAudioPlayCompeleted);
				return cb_onAudioPlayCompeleted;
			}

			/// <summary>
			/// Entry point when Java calls onAudioPlayCompeleted on a C# object. DoNotTransfer is
			/// used because native__this belongs to the Java caller, and the found managed object
			/// then receives the call.
			/// </summary>
			static void n_OnAudioPlayCompeleted (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.XS.Record.StreamAudioPlayer.IAudioPlayCompeletedCallback __this = global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioPlayer.IAudioPlayCompeletedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnAudioPlayCompeleted ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID looked up on the first call from this instance's class_ref, then reused by
			/// every later call on the same invoker.
			/// </summary>
			IntPtr id_onAudioPlayCompeleted;
			public unsafe void OnAudioPlayCompeleted ()
			{
				if (id_onAudioPlayCompeleted == IntPtr.Zero)
					id_onAudioPlayCompeleted = JNIEnv.GetMethodID (class_ref, "onAudioPlayCompeleted", "()V");
				// Calls the Java implementation; nothing is returned.
				JNIEnv.CallVoidMethod  (Handle, id_onAudioPlayCompeleted);
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer.PLAY_STATUS']"
		[global::Android.Runtime.Register ("com/xs/record/StreamAudioPlayer$PLAY_STATUS", DoNotGenerateAcw=true)]
		public sealed partial class PLAY_STATUS : global::Java.Lang.Enum {

			/// <summary>
			/// Table for the nested enum, used by the four constant getters and the two static
			/// methods below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/record/StreamAudioPlayer$PLAY_STATUS", typeof (PLAY_STATUS));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer.PLAY_STATUS']/field[@name='INIT']"
			[Register ("INIT")]
			public static global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS Init {
				get {
					// Each constant getter reads its static field anew and wraps the returned
					// local reference.
					const string __id = "INIT.Lcom/xs/record/StreamAudioPlayer$PLAY_STATUS;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer.PLAY_STATUS']/field[@name='RESTART']"
			[Register ("RESTART")]
			public static global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS Restart {
				get {
					// Same pattern as Init, with only the field name changed.
					const string __id = "RESTART.Lcom/xs/record/StreamAudioPlayer$PLAY_STATUS;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer.PLAY_STATUS']/field[@name='START']"
			[Register ("START")]
			public static global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS Start {
				get {
					// Same pattern, reading the START field.
					const string __id = "START.Lcom/xs/record/StreamAudioPlayer$PLAY_STATUS;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer.PLAY_STATUS']/field[@name='STOP']"
			[Register ("STOP")]
			public static global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS Stop {
				get {
					// Same pattern, reading the STOP field.
					const string __id = "STOP.Lcom/xs/record/StreamAudioPlayer$PLAY_STATUS;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the base member and returns the enum's own class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so enum wrappers come from the getters, ValueOf or Values.
			/// </summary>
			internal PLAY_STATUS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer.PLAY_STATUS']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/xs/record/StreamAudioPlayer$PLAY_STATUS;", "")]
			public static unsafe global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/xs/record/StreamAudioPlayer$PLAY_STATUS;";
				// Java's enum valueOf matches the exact constant name, such as "START", and throws
				// for a name that no constant has.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.record']/class[@name='StreamAudioPlayer.PLAY_STATUS']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/xs/record/StreamAudioPlayer$PLAY_STATUS;", "")]
			public static unsafe global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS[] Values ()
			{
				const string __id = "values.()[Lcom/xs/record/StreamAudioPlayer$PLAY_STATUS;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray takes over the returned local reference and converts the Java array
				// into a managed array of PLAY_STATUS wrappers, one per element in Java order.
				return (global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.XS.Record.StreamAudioPlayer.PLAY_STATUS));
			}

		}
	}
}
