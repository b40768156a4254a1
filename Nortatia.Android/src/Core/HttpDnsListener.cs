using System;
using Android.Runtime;

namespace Com.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.core']/interface[@name='HttpDnsListener']"
	[global::Android.Runtime.Register ("com/core/HttpDnsListener", "", "Com.Core.IHttpDnsListenerInvoker")]
	public interface IHttpDnsListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.core']/interface[@name='HttpDnsListener']/method[@name='httpDNSDataFail' and count(parameter)=0]"
		[Register ("httpDNSDataFail", "()V", "GetHttpDNSDataFailHandler:Com.Core.IHttpDnsListenerInvoker, Nortatia.Android")]
		void HttpDNSDataFail ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.core']/interface[@name='HttpDnsListener']/method[@name='httpDNSDataSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("httpDNSDataSuccess", "(Ljava/lang/String;)V", "GetHttpDNSDataSuccess_Ljava_lang_String_Handler:Com.Core.IHttpDnsListenerInvoker, Nortatia.Android")]
		void HttpDNSDataSuccess (string p0);

	}
}
