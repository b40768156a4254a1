/*
 * Declares a Java listener interface that managed code can implement or call. Three of its methods
 * take a single Java int or nothing at all. Discovery and loss each pass one Java object, and the
 * invoker named in each attribute bridges the calls.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Pelvimex.Project.Sender {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelvimex.project.sender']/interface[@name='AllaNexSenderListener']"
	[Register ("com/pelvimex/project/sender/AllaNexSenderListener", "", "Com.Pelvimex.Project.Sender.IBJCastSenderListenerInvoker")]
	public interface IBJCastSenderListener : IJavaObject {

		[Register ("onCaptureStop", "()V", "GetOnCaptureStopHandler:Com.Pelvimex.Project.Sender.IBJCastSenderListenerInvoker, AllaNexSenderBinding.Android")]
		void OnCaptureStop ();

		/// <summary>
		/// (I)V passes a single Java int unchanged.
		/// </summary>
		[Register ("onCreateCtrlSessionFailed", "(I)V", "GetOnCreateCtrlSessionFailed_IHandler:Com.Pelvimex.Project.Sender.IBJCastSenderListenerInvoker, AllaNexSenderBinding.Android")]
		void OnCreateCtrlSessionFailed (int p0);

		/// <summary>
		/// Unlike the module callback, discovery and loss pass a AllaNexRender object. The JNI
		/// signature must name that exact Java class.
		/// </summary>
		[Register ("onDiscoverRender", "(Lcom/pelvimex/project/sender/AllaNexRender;)V", "GetOnDiscoverRender_Lcom_pelvimex_project_sender_AllaNexRender_Handler:Com.Pelvimex.Project.Sender.IBJCastSenderListenerInvoker, AllaNexSenderBinding.Android")]
		void OnDiscoverRender (global::Com.Pelvimex.Project.Sender.AllaNexRender p0);

		/// <summary>
		/// Has the same signature as onDiscoverRender; only the Java method name and handler
		/// differ, so the two must not be swapped.
		/// </summary>
		[Register ("onLostRender", "(Lcom/pelvimex/project/sender/AllaNexRender;)V", "GetOnLostRender_Lcom_pelvimex_project_sender_AllaNexRender_Handler:Com.Pelvimex.Project.Sender.IBJCastSenderListenerInvoker, AllaNexSenderBinding.Android")]
		void OnLostRender (global::Com.Pelvimex.Project.Sender.AllaNexRender p0);

		[Register ("onNotifyFullScreenStatus", "(I)V", "GetOnNotifyFullScreenStatus_IHandler:Com.Pelvimex.Project.Sender.IBJCastSenderListenerInvoker, AllaNexSenderBinding.Android")]
		void OnNotifyFullScreenStatus (int p0);
	}
}
