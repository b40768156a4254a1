/*
 * Declares a Java callback interface for managed use, with one method that has no arguments and no
 * result and one that receives a byte array, an int and a long. The invoker type named in each
 * Register attribute handles the bridging.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Pelvimex.Project.Media {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelvimex.project.media']/interface[@name='ScreenCaptureCallback']"
	[Register ("com/pelvimex/project/media/ScreenCaptureCallback", "", "Com.Pelvimex.Project.Media.IScreenCaptureCallbackInvoker")]
	public interface IScreenCaptureCallback : IJavaObject {

		[Register ("onCaptureStop", "()V", "GetOnCaptureStopHandler:Com.Pelvimex.Project.Media.IScreenCaptureCallbackInvoker, AllaNexSenderBinding.Android")]
		void OnCaptureStop ();

		[Register ("onVideoCaptured", "([BIJ)V", "GetOnVideoCaptured_arrayBIJHandler:Com.Pelvimex.Project.Media.IScreenCaptureCallbackInvoker, AllaNexSenderBinding.Android")]
		void OnVideoCaptured (byte[] p0, int p1, long p2);
	}
}
