/*
 * Wraps the Java class com/xs/dynvisit/HttpDNS so managed code can create it, call its methods and
 * read its static string array, with every member routed through JNI via the shared static
 * `_members` table. The constructor builds the Java object from a Context and two strings. The
 * void methods invoke Java methods by their name-and-signature id strings. The static n_ methods
 * and their cached delegates let Java invoke the virtual methods, so overrides in managed
 * subclasses run. The two events share one weakly held listener implementor. Adding a handler
 * creates it if needed and hands it to SetHttpDnsListener, and removing handlers can reset the
 * Java listener to null.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Com.XS.Dynvisit
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS']"
	[global::Android.Runtime.Register ("com/xs/dynvisit/HttpDNS", DoNotGenerateAcw=true)]
	public class HttpDNS : global::Java.Lang.Object {

		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS']/field[@name='NATIVE_URLS_RELEASE']"
		[Register ("NATIVE_URLS_RELEASE")]
		public static global::System.Collections.Generic.IList<string> NativeUrlsRelease {
			// Each read fetches the static field through JNI again. TransferLocalRef hands the
			// local reference to the returned wrapper, so the getter itself keeps no reference.
			get {
				// The id joins the Java field name with its JNI type descriptor, an array of
				// java.lang.String; both parts must match the Java field or the lookup fails.
				const string __id = "NATIVE_URLS_RELEASE.[Ljava/lang/String;";
			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		/// <summary>
		/// One table per type that resolves and caches the JNI class, field IDs and method IDs;
		/// every member below looks itself up here by its id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/xs/dynvisit/HttpDNS", typeof (HttpDNS));

		/// <summary>
		/// Raw handle of the Java class, taken from the same table that the members use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the Java.Lang.Object base route its own JNI calls through this type's table instead
		/// of the base class's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding stands for, so it can tell an exact HttpDNS instance from a managed subclass.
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
		/// Used by the runtime to wrap an already existing Java object; transfer says whether this
		/// wrapper takes over the reference it is given.
		/// </summary>
		protected HttpDNS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS']/constructor[@name='HttpDNS' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe HttpDNS (global::Android.Content.Context context, string appKey, string accountId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, for example when Java created the object and the runtime
			// is building its managed peer, a second Java object must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The Java strings are created before the try block and freed in finally, so they are
			// released whether construction succeeds or throws.
			IntPtr native_appKey = JNIEnv.NewString (appKey);
			IntPtr native_accountId = JNIEnv.NewString (accountId);
			try {
				const string __id = "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
				// Arguments follow the JNI signature order: Context, appKey, accountId. A null
				// context goes to Java as a zero handle, which is Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appKey);
				__args [2] = new JniArgumentValue (native_accountId);
				// The runtime type is passed so that a managed subclass gets its own Java peer
				// class. SetHandle adopts the new local reference before FinishCreateInstance runs
				// with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appKey);
				JNIEnv.DeleteLocalRef (native_accountId);
				// Keeps context reachable until the native call has finished using its raw handle.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS']/method[@name='getCurrentEvaluatingUrls' and count(parameter)=0]"
		[Register ("getCurrentEvaluatingUrls", "()V", "GetGetCurrentEvaluatingUrlsHandler")]
		public virtual unsafe void GetCurrentEvaluatingUrls ()
		{
			const string __id = "getCurrentEvaluatingUrls.()V";
			try {
				// Null arguments match the ()V signature; nothing comes back to managed code from
				// this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS']/method[@name='setHttpDnsListener' and count(parameter)=1 and parameter[1][@type='com.core.HttpDnsListener']]"
		[Register ("setHttpDnsListener", "(Lcom/core/HttpDnsListener;)V", "GetSetHttpDnsListener_Lcom_core_HttpDnsListener_Handler")]
		public virtual unsafe void SetHttpDnsListener (global::Com.Core.IHttpDnsListener? listener)
		{
			const string __id = "setHttpDnsListener.(Lcom/core/HttpDnsListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as Java null; the event remove accessors rely on this to
				// clear the Java-side listener.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive until Java has received its handle.
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.dynvisit']/class[@name='HttpDNS']/method[@name='updateWssUrl' and count(parameter)=0]"
		[Register ("updateWssUrl", "()V", "GetUpdateWssUrlHandler")]
		public virtual unsafe void UpdateWssUrl ()
		{
			const string __id = "updateWssUrl.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Factory passed to AddEventHandler; the implementor gets this instance as the sender for
		/// raised events.
		/// </summary>
		private global::Com.Core.IHttpDnsListenerImplementor __CreateIHttpDnsListenerImplementor ()
		{
			return new global::Com.Core.IHttpDnsListenerImplementor (this);
		}
		/// <summary>
		/// The Register attribute on GetCurrentEvaluatingUrls names this handler getter. The
		/// delegate is built on the first request and then reused.
		/// </summary>
		static Delegate? cb_getCurrentEvaluatingUrls;
#pragma warning disable 0169
		static Delegate GetGetCurrentEvaluatingUrlsHandler ()
		{
			if (cb_getCurrentEvaluatingUrls == null)
				cb_getCurrentEvaluatingUrls = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_GetCurrentEvaluatingUrls);
			return cb_getCurrentEvaluatingUrls;
		}

		/// <summary>
		/// Reverse path: resolves the managed wrapper for the Java this without taking ownership
		/// (DoNotTransfer), then makes a virtual call so any managed override runs.
		/// </summary>
		static void n_GetCurrentEvaluatingUrls (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Dynvisit.HttpDNS __this = global::Java.Lang.Object.GetObject<global::Com.XS.Dynvisit.HttpDNS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GetCurrentEvaluatingUrls ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy cache, for the delegate that wraps
		/// n_SetHttpDnsListener_Lcom_core_HttpDnsListener_.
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
			global::Com.XS.Dynvisit.HttpDNS __this = global::Java.Lang.Object.GetObject<global::Com.XS.Dynvisit.HttpDNS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// native_listener may be a Java null, which comes through as a null listener.
			global::Com.Core.IHttpDnsListener? listener = global::Java.Lang.Object.GetObject<global::Com.Core.IHttpDnsListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetHttpDnsListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy cache, for the delegate that wraps n_UpdateWssUrl.
		/// </summary>
		static Delegate? cb_updateWssUrl;
#pragma warning disable 0169
		static Delegate GetUpdateWssUrlHandler ()
		{
			if (cb_updateWssUrl == null)
				cb_updateWssUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateWssUrl);
			return cb_updateWssUrl;
		}

		static void n_UpdateWssUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.XS.Dynvisit.HttpDNS __this = global::Java.Lang.Object.GetObject<global::Com.XS.Dynvisit.HttpDNS> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateWssUrl ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by both events, so one Java listener carries both kinds of handler. The reference
		/// is weak so the wrapper does not keep the implementor alive by itself.
		/// </summary>
		WeakReference? weak_implementor_SetHttpDnsListener;

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.core']/interface[@name='HttpDnsListener']"
		public event global::System.EventHandler? HttpDNSDataFail {
			// If the weakly held implementor is gone, a new one is made through the factory and
			// registered with SetHttpDnsListener, then this handler is attached to it.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Core.IHttpDnsListener, global::Com.Core.IHttpDnsListenerImplementor>(
						ref weak_implementor_SetHttpDnsListener,
						__CreateIHttpDnsListenerImplementor,
						SetHttpDnsListener,
						__v => __v.HttpDNSDataFailHandler += value);
			}
			// Detaches the handler; once __IsEmpty reports the implementor has no handlers,
			// SetHttpDnsListener(null) clears the Java listener.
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
			// Uses the same implementor and weak reference as HttpDNSDataFail, so adding here does
			// not replace a listener that the fail event already registered.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Core.IHttpDnsListener, global::Com.Core.IHttpDnsListenerImplementor>(
						ref weak_implementor_SetHttpDnsListener,
						__CreateIHttpDnsListenerImplementor,
						SetHttpDnsListener,
						__v => __v.HttpDNSDataSuccessHandler += value);
			}
			// Detaching a success handler only clears the Java listener when __IsEmpty reports the
			// shared implementor empty.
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
