using Android.Runtime;

namespace Com.XS.Impl
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='OnCompressAudioStreamCallback']"
	[global::Android.Runtime.Register ("com/xs/impl/OnCompressAudioStreamCallback", "", "Com.XS.Impl.IOnCompressAudioStreamCallbackInvoker")]
	public interface IOnCompressAudioStreamCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.impl']/interface[@name='OnCompressAudioStreamCallback']/method[@name='onCompressAudioStream' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("onCompressAudioStream", "([BI)V", "GetOnCompressAudioStream_arrayBIHandler:Com.XS.Impl.IOnCompressAudioStreamCallbackInvoker, Nortatia.Android")]
		void OnCompressAudioStream (byte[] p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.impl']/interface[@name='OnCompressAudioStreamCallback']/method[@name='onCompressAudioStreamEnd' and count(parameter)=0]"
		[Register ("onCompressAudioStreamEnd", "()V", "GetOnCompressAudioStreamEndHandler:Com.XS.Impl.IOnCompressAudioStreamCallbackInvoker, Nortatia.Android")]
		void OnCompressAudioStreamEnd ();

	}
}
