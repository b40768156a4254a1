using System;
using Android.Runtime;

namespace Com.XS.Impl
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='EvalReturnTokenIdCallback']"
	[global::Android.Runtime.Register ("com/xs/impl/EvalReturnTokenIdCallback", "", "Com.XS.Impl.IEvalReturnTokenIdCallbackInvoker")]
	[global::System.Obsolete ("This class is obsoleted in this android platform")]
	public interface IEvalReturnTokenIdCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.impl']/interface[@name='EvalReturnTokenIdCallback']/method[@name='onGetEvalTokenId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onGetEvalTokenId", "(Ljava/lang/String;)V", "GetOnGetEvalTokenId_Ljava_lang_String_Handler:Com.XS.Impl.IEvalReturnTokenIdCallbackInvoker, Nortatia.Android")]
		[global::System.Obsolete ("deprecated")]
		void OnGetEvalTokenId (string p0);

	}
}
