/*
 * Wraps the Java class com/xs/dynvisit/HttpDNS2 through JNI, with the same layout as HttpDNS. The
 * Java object is built from a Context and two strings. Calls go through the static `_members`
 * table by id string. The static string array NATIVE_URLS_DEBUG is read on each access. The cached
 * n_ delegates let Java reach the virtual methods GetCurrentUsableIp, SetHttpDnsListener and
 * UpdateWssUrlWithTimer, so managed overrides run. Both listener events attach to one implementor
 * held through a weak reference, which is registered with SetHttpDnsListener when created and can
 * be cleared with null on removal.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.XS.Dynvisit
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS2']"
	[global::Android.Runtime.Register ("com/xs/dynvisit/HttpDNS2", DoNotGenerateAcw=true)]
	public class HttpDNS2 : global::Java.Lang.Object {

		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS2']/field[@name='NATIVE_URLS_DEBUG']"
		[Register ("NATIVE_URLS_DEBUG")]
		public static global::System.Collections.Generic.IList<string> NativeUrlsDebug {
			// No caching: every access goes to JNI for the current field value, and ownership of
			// the local reference passes to the returned wrapper.
			get {
				// Field name plus JNI descriptor for a String array; a mismatch with the Java
				// declaration makes the lookup fail.
				const string __id = "NATIVE_URLS_DEBUG.[Ljava/lang/String;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// Per-type cache of the JNI class, field IDs and method IDs, keyed by the id strings used
		/// throughout this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/dynvisit/HttpDNS2", typeof (HttpDNS2));

		/// <summary>
		/// Handle of the Java class, taken from the member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes the base Java.Lang.Object use this class's member table for its JNI calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify the Java class and managed type bound here,
		/// letting the runtime tell an exact HttpDNS2 instance from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry for wrapping an existing Java object; transfer controls whether the
		/// reference passes to this wrapper.
		/// </summary>
		protected HttpDNS2 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS2']/constructor[@name='HttpDNS2' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe HttpDNS2 (global::Android.Content.Context context, string appKey, string accountId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists and only the managed peer
			// is being built, so creation is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references that the finally block deletes, even if
			// construction throws.
			IntPtr native_appKey = JNIEnv.NewString (appKey);
			IntPtr native_accountId = JNIEnv.NewString (accountId);
			try {
				const string __id = "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
				// Argument order matches the signature: Context (zero handle when null), appKey,
				// accountId.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appKey);
				__args [2] = new JniArgumentValue (native_accountId);
				// Using the runtime type lets a managed subclass get its matching Java peer class.
				// The new handle is adopted by SetHandle before FinishCreateInstance is called
				// with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appKey);
				JNIEnv.DeleteLocalRef (native_accountId);
				// Prevents context from being collected while Java still reads its handle.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS2']/method[@name='getCurrentUsableIp' and count(parameter)=0]"
		[Register ("getCurrentUsableIp", "()V", "GetGetCurrentUsableIpHandler")]
		public virtual unsafe void GetCurrentUsableIp ()
		{
			const string __id = "getCurrentUsableIp.()V";
			try {
				// No arguments are passed and no value is returned to managed code.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS2']/method[@name='setHttpDnsListener' and count(parameter)=1 and parameter[1][@type='com.core.HttpDnsListener']]"
		[Register ("setHttpDnsListener", "(Lcom/core/HttpDnsListener;)V", "GetSetHttpDnsListener_Lcom_core_HttpDnsListener_Handler")]
		public virtual unsafe void SetHttpDnsListener (global::Com.Core.IHttpDnsListener? listener)
		{
			const string __id = "setHttpDnsListener.(Lcom/core/HttpDnsListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener becomes Java null; the events' remove accessors use this to drop
				// the Java listener.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the listener wrapper until the JNI call has taken its handle.
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS2']/method[@name='updateWssUrlWithTimer' and count(parameter)=0]"
		[Register ("updateWssUrlWithTimer", "()V", "GetUpdateWssUrlWithTimerHandler")]
		public virtual unsafe void UpdateWssUrlWithTimer ()
		{
			const string __id = "updateWssUrlWithTimer.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Implementor factory for AddEventHandler; raised events report this instance as sender.
		/// </summary>
		private global::Com.Core.IHttpDnsListenerImplementor __CreateIHttpDnsListenerImplementor ()
		{
			return new global::Com.Core.IHttpDnsListenerImplementor (this);
		}
		/// <summary>
		/// The Register attribute on GetCurrentUsableIp names this handler getter. The delegate is
		/// built once on first request and then reused.
		/// </summary>
		static Delegate? cb_getCurrentUsableIp;
#pragma warning disable 0169
		static Delegate GetGetCurrentUsableIpHandler ()
		{
			if (cb_getCurrentUsableIp == null)
				cb_getCurrentUsableIp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetCurrentUsableIp);
			return cb_getCurrentUsableIp;
		}

		/// <summary>
		/// Java-to-managed path: finds the wrapper for native__this without owning the reference,
		/// then calls the virtual method so an override runs.
		/// </summary>
		static void n_GetCurrentUsableIp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Dynvisit.HttpDNS2 __this = global::Java.Lang.Object.GetObject<global::Com.XS.Dynvisit.HttpDNS2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GetCurrentUsableIp ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazy cache for the delegate that wraps n_SetHttpDnsListener_Lcom_core_HttpDnsListener_.
		/// </summary>
		static Delegate? cb_setHttpDnsListener_Lcom_core_HttpDnsListener_;
#pragma warning disable 0169
		static Delegate GetSetHttpDnsListener_Lcom_core_HttpDnsListener_Handler ()
		{
			if (cb_setHttpDnsListener_Lcom_core_HttpDnsListener_ == null)
				cb_setHttpDnsListener_Lcom_core_HttpDnsListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHttpDnsListener_Lcom_core_HttpDnsListener_);
			return cb_setHttpDnsListener_Lcom_core_HttpDnsListener_;
		}

		static void n_SetHttpDnsListener_Lcom_core_HttpDnsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.XS.Dynvisit.HttpDNS2 __this = global::Java.Lang.Object.GetObject<global::Com.XS.Dynvisit.HttpDNS2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null listener arrives here as null.
			global::Com.Core.IHttpDnsListener? listener = global::Java.Lang.Object.GetObject<global::Com.Core.IHttpDnsListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetHttpDnsListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazy cache for the delegate that wraps n_UpdateWssUrlWithTimer.
		/// </summary>
		static Delegate? cb_updateWssUrlWithTimer;
#pragma warning disable 0169
		static Delegate GetUpdateWssUrlWithTimerHandler ()
		{
			if (cb_updateWssUrlWithTimer == null)
				cb_updateWssUrlWithTimer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateWssUrlWithTimer);
			return cb_updateWssUrlWithTimer;
		}

		static void n_UpdateWssUrlWithTimer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Dynvisit.HttpDNS2 __this = global::Java.Lang.Object.GetObject<global::Com.XS.Dynvisit.HttpDNS2> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateWssUrlWithTimer ();
		}
#pragma warning restore 0169

		/// <summary>
		/// One weakly held implementor for both events, so a single Java listener serves fail and
		/// success handlers alike.
		/// </summary>
		WeakReference? weak_implementor_SetHttpDnsListener;

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.core']/interface[@name='HttpDnsListener']"
		public event global::System.EventHandler? HttpDNSDataFail {
			// Reuses the live implementor if there is one; otherwise it creates one, registers it
			// through SetHttpDnsListener, and then attaches the handler.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Core.IHttpDnsListener, global::Com.Core.IHttpDnsListenerImplementor>(
						ref weak_implementor_SetHttpDnsListener,
						__CreateIHttpDnsListenerImplementor,
						SetHttpDnsListener,
						__v => __v.HttpDNSDataFailHandler += value);
			}
			// Removes the handler and clears the Java listener with null once __IsEmpty reports no
			// handlers left.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Core.IHttpDnsListener, global::Com.Core.IHttpDnsListenerImplementor>(
						ref weak_implementor_SetHttpDnsListener,
						global::Com.Core.IHttpDnsListenerImplementor.__IsEmpty,
						__v => SetHttpDnsListener (null),
						__v => __v.HttpDNSDataFailHandler -= value);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.core']/interface[@name='HttpDnsListener']"
		public event global::System.EventHandler<global::Com.Core.HttpDNSDataSuccessEventArgs>? HttpDNSDataSuccess {
			// Shares the implementor with HttpDNSDataFail, so subscribing here keeps any fail
			// handlers already attached.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Core.IHttpDnsListener, global::Com.Core.IHttpDnsListenerImplementor>(
						ref weak_implementor_SetHttpDnsListener,
						__CreateIHttpDnsListenerImplementor,
						SetHttpDnsListener,
						__v => __v.HttpDNSDataSuccessHandler += value);
			}
			// The Java listener is cleared only when the shared implementor reports itself empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Core.IHttpDnsListener, global::Com.Core.IHttpDnsListenerImplementor>(
						ref weak_implementor_SetHttpDnsListener,
						global::Com.Core.IHttpDnsListenerImplementor.__IsEmpty,
						__v => SetHttpDnsListener (null),
						__v => __v.HttpDNSDataSuccessHandler -= value);
			}
		}
	}
}
