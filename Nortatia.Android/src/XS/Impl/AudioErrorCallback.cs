using Android.Runtime;

namespace Com.XS.Impl
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.xs.impl']/interface[@name='AudioErrorCallback']"
	[global::Android.Runtime.Register ("com/xs/impl/AudioErrorCallback", "", "Com.XS.Impl.IAudioErrorCallbackInvoker")]
	public interface IAudioErrorCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.xs.impl']/interface[@name='AudioErrorCallback']/method[@name='onAudioError' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onAudioError", "(I)V", "GetOnAudioError_IHandler:Com.XS.Impl.IAudioErrorCallbackInvoker, Nortatia.Android")]
		void OnAudioError (int p0);

	}
}
