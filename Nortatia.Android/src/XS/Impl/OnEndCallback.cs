using Android.Runtime;

namespace Com.XS.Impl
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='OnEndCallback']"
	[global::Android.Runtime.Register ("com/xs/impl/OnEndCallback", "", "Com.XS.Impl.IOnEndCallbackInvoker")]
	public interface IOnEndCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.impl']/interface[@name='OnEndCallback']/method[@name='onEnd' and count(parameter)=1 and parameter[1][@type='com.constraint.ResultBody']]"
		[Register ("onEnd", "(Lcom/constraint/ResultBody;)V", "GetOnEnd_Lcom_constraint_ResultBody_Handler:Com.XS.Impl.IOnEndCallbackInvoker, Nortatia.Android")]
		void OnEnd (global::Com.Constraint.ResultBody p0);

	}
}
