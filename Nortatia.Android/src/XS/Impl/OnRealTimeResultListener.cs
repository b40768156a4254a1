using Android.Runtime;

namespace Com.XS.Impl
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='OnRealTimeResultListener']"
	[global::Android.Runtime.Register ("com/xs/impl/OnRealTimeResultListener", "", "Com.XS.Impl.IOnRealTimeResultListenerInvoker")]
	public interface IOnRealTimeResultListener : IResultListener
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.impl']/interface[@name='OnRealTimeResultListener']/method[@name='onRealTimeEval' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onRealTimeEval", "(Lorg/json/JSONObject;)V", "GetOnRealTimeEval_Lorg_json_JSONObject_Handler:Com.XS.Impl.IOnRealTimeResultListenerInvoker, Nortatia.Android")]
		void OnRealTimeEval (global::Org.Json.JSONObject p0);

	}
}
