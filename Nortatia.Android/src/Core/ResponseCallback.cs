using System;
using Android.Runtime;

namespace Com.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.core']/interface[@name='ResponseCallback']"
	[global::Android.Runtime.Register ("com/core/ResponseCallback", "", "Com.Core.IResponseCallbackInvoker")]
	public interface IResponseCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.core']/interface[@name='ResponseCallback']/method[@name='responseFail' and count(parameter)=0]"
		[Register ("responseFail", "()V", "GetResponseFailHandler:Com.Core.IResponseCallbackInvoker, Nortatia.Android")]
		void ResponseFail ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.core']/interface[@name='ResponseCallback']/method[@name='responseSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("responseSuccess", "(Ljava/lang/String;)V", "GetResponseSuccess_Ljava_lang_String_Handler:Com.Core.IResponseCallbackInvoker, Nortatia.Android")]
		void ResponseSuccess (string p0);

	}
}
