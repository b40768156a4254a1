/*
 * Declares .NET bindings for four Java callback interfaces, so that managed classes can receive
 * events raised by the Java library. Each interface and method carries a Register attribute with
 * the Java name, the JNI signature and a connector. When Java calls a method on a managed
 * implementation, the runtime uses the connector to find the handler that converts the arguments
 * and invokes the C# method. Each interface extends IJavaObject, so implementations must be Java
 * peers.
 */
namespace Com.XS.Impl {
	/// <summary>
	/// The Java type name, JNI signatures and connector strings must match the Java library
	/// exactly. Each connector names a handler on the invoker type in the Nortatia.Android assembly,
	/// so renaming either breaks dispatch from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/xs/impl/ResultListener", "", "Com.XS.Impl.IResultListenerInvoker")]
	public interface IResultListener : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// The signature ()V means no arguments and no return value, so nothing is converted on the
		/// way in.
		/// </summary>
		[global::Android.Runtime.Register ("onBackVadTimeOut", "()V", "GetOnBackVadTimeOutHandler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		void OnBackVadTimeOut ();

		[global::Android.Runtime.Register ("onBegin", "()V", "GetOnBeginHandler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		void OnBegin ();

		/// <summary>
		/// The signature (ILjava/lang/String;)V carries an int and a Java String, which arrives as
		/// a possibly null C# string; Obsolete marks the member deprecated, so C# code that uses it
		/// gets a warning.
		/// </summary>
		[global::Android.Runtime.Register ("onEnd", "(ILjava/lang/String;)V", "GetOnEnd_ILjava_lang_String_Handler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		[global::System.Obsolete ("deprecated")]
		void OnEnd (int p0, string? p1);

		[global::Android.Runtime.Register ("onFrontVadTimeOut", "()V", "GetOnFrontVadTimeOutHandler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		void OnFrontVadTimeOut ();

		[global::Android.Runtime.Register ("onPlayCompeleted", "()V", "GetOnPlayCompeletedHandler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		void OnPlayCompeleted ();

		[global::Android.Runtime.Register ("onReady", "()V", "GetOnReadyHandler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		void OnReady ();

		[global::Android.Runtime.Register ("onRecordLengthOut", "()V", "GetOnRecordLengthOutHandler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		void OnRecordLengthOut ();

		[global::Android.Runtime.Register ("onRecordStop", "()V", "GetOnRecordStopHandler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		void OnRecordStop ();

		/// <summary>
		/// The signature ([BI)V carries a Java byte array and an int; the array may be null, so an
		/// implementation must check p0 before reading it.
		/// </summary>
		[global::Android.Runtime.Register ("onRecordingBuffer", "([BI)V", "GetOnRecordingBuffer_arrayBIHandler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		void OnRecordingBuffer (byte[]? p0, int p1);

		/// <summary>
		/// The Java JSONObject arrives as its bound C# type and may be null.
		/// </summary>
		[global::Android.Runtime.Register ("onResult", "(Lorg/json/JSONObject;)V", "GetOnResult_Lorg_json_JSONObject_Handler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		void OnResult (global::Org.Json.JSONObject? p0);

		[global::Android.Runtime.Register ("onUpdateVolume", "(I)V", "GetOnUpdateVolume_IHandler:Com.XS.Impl.IResultListenerInvoker, Nortatia.Android")]
		void OnUpdateVolume (int p0);

	}

	/// <summary>
	/// Uses the same binding scheme with its own invoker type; the single string argument may be
	/// null.
	/// </summary>
	[global::Android.Runtime.Register ("com/xs/impl/SEIpCallback", "", "Com.XS.Impl.ISEIpCallbackInvoker")]
	public interface ISEIpCallback : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("onSEIp", "(Ljava/lang/String;)V", "GetOnSEIp_Ljava_lang_String_Handler:Com.XS.Impl.ISEIpCallbackInvoker, Nortatia.Android")]
		void OnSEIp (string? p0);

	}

	/// <summary>
	/// The int and string pair follow the JNI signature (ILjava/lang/String;)V, and p1 may be null.
	/// </summary>
	[global::Android.Runtime.Register ("com/xs/impl/UploadLogListener", "", "Com.XS.Impl.IUploadLogListenerInvoker")]
	public interface IUploadLogListener : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("uploadLogCallback", "(ILjava/lang/String;)V", "GetUploadLogCallback_ILjava_lang_String_Handler:Com.XS.Impl.IUploadLogListenerInvoker, Nortatia.Android")]
		void UploadLogCallback (int p0, string? p1);

	}

	/// <summary>
	/// Holds a single callback with no arguments, bound through its own invoker type.
	/// </summary>
	[global::Android.Runtime.Register ("com/xs/impl/WarrantIdNeedUpdateCallback", "", "Com.XS.Impl.IWarrantIdNeedUpdateCallbackInvoker")]
	public interface IWarrantIdNeedUpdateCallback : global::Android.Runtime.IJavaObject {
		[global::Android.Runtime.Register ("onWarrantIdNeedUpdate", "()V", "GetOnWarrantIdNeedUpdateHandler:Com.XS.Impl.IWarrantIdNeedUpdateCallbackInvoker, Nortatia.Android")]
		void OnWarrantIdNeedUpdate ();

	}
}
