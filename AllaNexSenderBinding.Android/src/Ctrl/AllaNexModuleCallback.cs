/*
 * Binds a Java callback interface to C# in both directions. The interface's Register attributes
 * map each Java method to a static handler getter on the invoker class. When a managed class
 * implements the interface, Java calls land in the invoker's static n_ methods, which look up the
 * managed peer and run its implementation. When managed code holds a Java object that implements
 * the interface, GetObject wraps it in the invoker, whose constructor checks the type and keeps a
 * global reference to the object's class. Each instance method then looks up its Java method ID
 * once, caches it, and calls through JNI, turning strings into temporary local references; Dispose
 * releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelvimex.Project.Ctrl {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelvimex.project.ctrl']/interface[@name='AllaNexModuleCallback']"
	[Register ("com/pelvimex/project/ctrl/AllaNexModuleCallback", "", "Com.Pelvimex.Project.Ctrl.IBJCastModuleCallbackInvoker")]
	public interface IBJCastModuleCallback : IJavaObject {

		/// <summary>
		/// Java signature ()V means no arguments and no result; the handler string after the colon
		/// names the static getter, its type and its assembly, so renaming any of them breaks
		/// registration.
		/// </summary>
		[Register ("onCloseMediaChannel", "()V", "GetOnCloseMediaChannelHandler:Com.Pelvimex.Project.Ctrl.IBJCastModuleCallbackInvoker, AllaNexSenderBinding.Android")]
		void OnCloseMediaChannel ();

		/// <summary>
		/// (I)V passes one Java int straight through as a C# int, with no conversion or range check
		/// in the binding.
		/// </summary>
		[Register ("onCreateCtrlSessionFailed", "(I)V", "GetOnCreateCtrlSessionFailed_IHandler:Com.Pelvimex.Project.Ctrl.IBJCastModuleCallbackInvoker, AllaNexSenderBinding.Android")]
		void OnCreateCtrlSessionFailed (int p0);

		/// <summary>
		/// Arguments come in Java order: string, int, string, int; both strings are converted
		/// between Java and .NET on every call.
		/// </summary>
		[Register ("onDiscoverRender", "(Ljava/lang/String;ILjava/lang/String;I)V", "GetOnDiscoverRender_Ljava_lang_String_ILjava_lang_String_IHandler:Com.Pelvimex.Project.Ctrl.IBJCastModuleCallbackInvoker, AllaNexSenderBinding.Android")]
		void OnDiscoverRender (string p0, int p1, string p2, int p3);

		[Register ("onNotifyFullScreenStatus", "(I)V", "GetOnNotifyFullScreenStatus_IHandler:Com.Pelvimex.Project.Ctrl.IBJCastModuleCallbackInvoker, AllaNexSenderBinding.Android")]
		void OnNotifyFullScreenStatus (int p0);

		/// <summary>
		/// Two Java overloads share the name onOpenMediaChannel, so only the signature and handler
		/// name tell them apart; both return a Java int that becomes the C# result.
		/// </summary>
		[Register ("onOpenMediaChannel", "(Ljava/lang/String;)I", "GetOnOpenMediaChannel_Ljava_lang_String_Handler:Com.Pelvimex.Project.Ctrl.IBJCastModuleCallbackInvoker, AllaNexSenderBinding.Android")]
		int OnOpenMediaChannel (string p0);

		[Register ("onOpenMediaChannel", "(Ljava/lang/String;II)I", "GetOnOpenMediaChannel_Ljava_lang_String_IIHandler:Com.Pelvimex.Project.Ctrl.IBJCastModuleCallbackInvoker, AllaNexSenderBinding.Android")]
		int OnOpenMediaChannel (string p0, int p1, int p2);

		[Register ("onReqIFrame", "()V", "GetOnReqIFrameHandler:Com.Pelvimex.Project.Ctrl.IBJCastModuleCallbackInvoker, AllaNexSenderBinding.Android")]
		void OnReqIFrame ();
	}

	/// <summary>
	/// Wraps a Java object that implements AllaNexModuleCallback so managed code can call into it.
	/// DoNotGenerateAcw means no Java wrapper class is emitted, because the Java interface already
	/// exists.
	/// </summary>
	[Register ("com/pelvimex/project/ctrl/AllaNexModuleCallback", DoNotGenerateAcw=true)]
	internal class IBJCastModuleCallbackInvoker : global::Java.Lang.Object, IBJCastModuleCallback {
		/// <summary>
		/// Ties this type to the Java interface name, so the class it resolves is the interface
		/// itself, not the concrete class of any wrapped object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/pelvimex/project/ctrl/AllaNexModuleCallback", typeof (IBJCastModuleCallbackInvoker));
		/// <summary>
		/// Used only by Validate, for the instance-of check.
		/// </summary>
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
			// Uses the wrapped object's own class rather than the interface, the same class the
			// method IDs below are looked up on.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class, set in the constructor and
		/// released in Dispose; every method ID lookup below depends on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed object for a Java handle; transfer states whether ownership of that
		/// handle's reference passes to the wrapper.
		/// </summary>
		public static IBJCastModuleCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBJCastModuleCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface throws InvalidCastException before any wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pelvimex.project.ctrl.AllaNexModuleCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a second Dispose skip the delete instead of freeing
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBJCastModuleCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one for later calls and the local one is freed
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Held in a static field so the delegate is created once and stays referenced while native
		/// code may call it.
		/// </summary>
		static Delegate cb_onCloseMediaChannel;
		/// <summary>
		/// Reached through the handler string in the interface's Register attribute when the native
		/// methods of a managed implementation are registered.
		/// </summary>
		static Delegate GetOnCloseMediaChannelHandler ()
		{
			if (cb_onCloseMediaChannel == null)
				cb_onCloseMediaChannel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCloseMediaChannel);
			return cb_onCloseMediaChannel;
		}

		/// <summary>
		/// Entry point for Java calls on a managed implementation; DoNotTransfer leaves the
		/// incoming reference owned by the JNI frame, and GetObject finds the managed peer whose
		/// method then runs.
		/// </summary>
		static void n_OnCloseMediaChannel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCloseMediaChannel ();
		}
		/// <summary>
		/// Per-invoker method ID cache where zero means not yet looked up, so only the first call
		/// pays for GetMethodID.
		/// </summary>
		IntPtr id_onCloseMediaChannel;

		public void OnCloseMediaChannel ()
		{
			if (id_onCloseMediaChannel == IntPtr.Zero)
				id_onCloseMediaChannel = JNIEnv.GetMethodID (class_ref, "onCloseMediaChannel", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onCloseMediaChannel);
		}

		static Delegate cb_onCreateCtrlSessionFailed_I;
		static Delegate GetOnCreateCtrlSessionFailed_IHandler ()
		{
			if (cb_onCreateCtrlSessionFailed_I == null)
				cb_onCreateCtrlSessionFailed_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnCreateCtrlSessionFailed_I);
			return cb_onCreateCtrlSessionFailed_I;
		}

		static void n_OnCreateCtrlSessionFailed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCreateCtrlSessionFailed (p0);
		}
		IntPtr id_onCreateCtrlSessionFailed_I;

		public unsafe void OnCreateCtrlSessionFailed (int p0)
		{
			if (id_onCreateCtrlSessionFailed_I == IntPtr.Zero)
				id_onCreateCtrlSessionFailed_I = JNIEnv.GetMethodID (class_ref, "onCreateCtrlSessionFailed", "(I)V");
			// One JValue per Java parameter, in signature order; stackalloc keeps the array on the
			// stack for this call only.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onCreateCtrlSessionFailed_I, __args);
		}

		static Delegate cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I;
		static Delegate GetOnDiscoverRender_Ljava_lang_String_ILjava_lang_String_IHandler ()
		{
			if (cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I == null)
				cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILI_V) n_OnDiscoverRender_Ljava_lang_String_ILjava_lang_String_I);
			return cb_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I;
		}

		/// <summary>
		/// Both Java strings are copied into .NET strings before dispatch, while the int arguments
		/// arrive unchanged.
		/// </summary>
		static void n_OnDiscoverRender_Ljava_lang_String_ILjava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, int p3)
		{
			global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.String p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.String p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnDiscoverRender (p0, p1, p2, p3);
		}
		IntPtr id_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I;

		public unsafe void OnDiscoverRender (string p0, int p1, string p2, int p3)
		{
			if (id_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I == IntPtr.Zero)
				id_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I = JNIEnv.GetMethodID (class_ref, "onDiscoverRender", "(Ljava/lang/String;ILjava/lang/String;I)V");
			// Each string becomes a new Java local reference and is deleted after the call, so
			// repeated calls do not pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Slots follow the Java order; for example, p0 "x", p1 5, p2 "y", p3 2 give the args
			// Java "x", 5, Java "y", 2.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_onDiscoverRender_Ljava_lang_String_ILjava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		static Delegate cb_onNotifyFullScreenStatus_I;
		static Delegate GetOnNotifyFullScreenStatus_IHandler ()
		{
			if (cb_onNotifyFullScreenStatus_I == null)
				cb_onNotifyFullScreenStatus_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnNotifyFullScreenStatus_I);
			return cb_onNotifyFullScreenStatus_I;
		}

		static void n_OnNotifyFullScreenStatus_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnNotifyFullScreenStatus (p0);
		}
		IntPtr id_onNotifyFullScreenStatus_I;

		public unsafe void OnNotifyFullScreenStatus (int p0)
		{
			if (id_onNotifyFullScreenStatus_I == IntPtr.Zero)
				id_onNotifyFullScreenStatus_I = JNIEnv.GetMethodID (class_ref, "onNotifyFullScreenStatus", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onNotifyFullScreenStatus_I, __args);
		}

		static Delegate cb_onOpenMediaChannel_Ljava_lang_String_;
		static Delegate GetOnOpenMediaChannel_Ljava_lang_String_Handler ()
		{
			if (cb_onOpenMediaChannel_Ljava_lang_String_ == null)
				cb_onOpenMediaChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_OnOpenMediaChannel_Ljava_lang_String_);
			return cb_onOpenMediaChannel_Ljava_lang_String_;
		}

		/// <summary>
		/// The int the managed implementation returns goes back to Java as the method's result.
		/// </summary>
		static int n_OnOpenMediaChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.String p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.OnOpenMediaChannel (p0);
			return __ret;
		}
		IntPtr id_onOpenMediaChannel_Ljava_lang_String_;

		public unsafe int OnOpenMediaChannel (string p0)
		{
			if (id_onOpenMediaChannel_Ljava_lang_String_ == IntPtr.Zero)
				id_onOpenMediaChannel_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onOpenMediaChannel", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// CallIntMethod is used because the signature ends in I; the result is read before the
			// string reference is freed.
			int __ret = JNIEnv.CallIntMethod (Handle, id_onOpenMediaChannel_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_onOpenMediaChannel_Ljava_lang_String_II;
		static Delegate GetOnOpenMediaChannel_Ljava_lang_String_IIHandler ()
		{
			if (cb_onOpenMediaChannel_Ljava_lang_String_II == null)
				cb_onOpenMediaChannel_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_I) n_OnOpenMediaChannel_Ljava_lang_String_II);
			return cb_onOpenMediaChannel_Ljava_lang_String_II;
		}

		static int n_OnOpenMediaChannel_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.String p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.OnOpenMediaChannel (p0, p1, p2);
			return __ret;
		}
		IntPtr id_onOpenMediaChannel_Ljava_lang_String_II;

		public unsafe int OnOpenMediaChannel (string p0, int p1, int p2)
		{
			if (id_onOpenMediaChannel_Ljava_lang_String_II == IntPtr.Zero)
				id_onOpenMediaChannel_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "onOpenMediaChannel", "(Ljava/lang/String;II)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Three slots, the string handle then p1 and p2, matching (Ljava/lang/String;II)I.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			int __ret = JNIEnv.CallIntMethod (Handle, id_onOpenMediaChannel_Ljava_lang_String_II, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_onReqIFrame;
		static Delegate GetOnReqIFrameHandler ()
		{
			if (cb_onReqIFrame == null)
				cb_onReqIFrame = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnReqIFrame);
			return cb_onReqIFrame;
		}

		static void n_OnReqIFrame (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback __this = global::Java.Lang.Object.GetObject<global::Com.Pelvimex.Project.Ctrl.IBJCastModuleCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReqIFrame ();
		}
		IntPtr id_onReqIFrame;

		public void OnReqIFrame ()
		{
			if (id_onReqIFrame == IntPtr.Zero)
				id_onReqIFrame = JNIEnv.GetMethodID (class_ref, "onReqIFrame", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onReqIFrame);
		}

	}
}

internal delegate int _JniMarshal_PPLIIJ_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, long p3);
/// <summary>
/// Takes env, class, an object, an int and two more object references, and returns a Java long.
/// </summary>
internal delegate long _JniMarshal_PPLILL_J (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, IntPtr p3);
