using System;
using Android.Runtime;

namespace Com.XS.Impl
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='EvalReturnRequestIdCallback']"
	[global::Android.Runtime.Register ("com/xs/impl/EvalReturnRequestIdCallback", "", "Com.XS.Impl.IEvalReturnRequestIdCallbackInvoker")]
	public interface IEvalReturnRequestIdCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.impl']/interface[@name='EvalReturnRequestIdCallback']/method[@name='onGetEvalRequestId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onGetEvalRequestId", "(Ljava/lang/String;)V", "GetOnGetEvalRequestId_Ljava_lang_String_Handler:Com.XS.Impl.IEvalReturnRequestIdCallbackInvoker, Nortatia.Android")]
		void OnGetEvalRequestId (string p0);

	}
}
