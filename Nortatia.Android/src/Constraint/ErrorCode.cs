/*
 * Holds the library's numeric error codes as C# constants on a wrapper for the Java
 * com.constraint.ErrorCode class. The values sit in two ranges, 60000 to 60002 and 70000 to 70017,
 * and no two share a value, so they can serve as switch labels when comparing an int code; a code
 * matching none of them needs a default branch. Being const, they are written into calling code at
 * build time and never read from Java at run time. The rest of the class ties the wrapper to its
 * Java class and lets C# create a Java instance through the no-argument constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Constraint {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']"
	[Register ("com/constraint/ErrorCode", DoNotGenerateAcw=true)]
	public class ErrorCode : Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_CONFIG_NO_MATCH']"
		[Register ("SS_CONFIG_NO_MATCH")]
		public const int SsConfigNoMatch = (int) 70016;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_ENGINE_CANCEL_FAIL']"
		[Register ("SS_ENGINE_CANCEL_FAIL")]
		public const int SsEngineCancelFail = (int) 70003;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_ENGINE_DELETE_FAIL']"
		[Register ("SS_ENGINE_DELETE_FAIL")]
		public const int SsEngineDeleteFail = (int) 70010;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_ENGINE_INIT_FAIL']"
		[Register ("SS_ENGINE_INIT_FAIL")]
		public const int SsEngineInitFail = (int) 60001;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_ENGINE_REINITINT']"
		[Register ("SS_ENGINE_REINITINT")]
		public const int SsEngineReinitint = (int) 60002;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_ENGINE_STOP_FAIL']"
		[Register ("SS_ENGINE_STOP_FAIL")]
		public const int SsEngineStopFail = (int) 70002;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_FEED_AUDIO_DATA_FAIL']"
		[Register ("SS_FEED_AUDIO_DATA_FAIL")]
		public const int SsFeedAudioDataFail = (int) 70011;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_NOT_RESOURCE_ZIP']"
		[Register ("SS_NOT_RESOURCE_ZIP")]
		public const int SsNotResourceZip = (int) 70000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_NO_KEY']"
		[Register ("SS_NO_KEY")]
		public const int SsNoKey = (int) 60000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_NO_RECORD_AUTHORITY']"
		[Register ("SS_NO_RECORD_AUTHORITY")]
		public const int SsNoRecordAuthority = (int) 70006;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_RECORDER_CANCEL_FAIL']"
		[Register ("SS_RECORDER_CANCEL_FAIL")]
		public const int SsRecorderCancelFail = (int) 70015;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_RECORDER_START_FAIL']"
		[Register ("SS_RECORDER_START_FAIL")]
		public const int SsRecorderStartFail = (int) 70004;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_RECORDER_STOP_FAIL']"
		[Register ("SS_RECORDER_STOP_FAIL")]
		public const int SsRecorderStopFail = (int) 70005;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_RECORD_AGAIN_LATER']"
		[Register ("SS_RECORD_AGAIN_LATER")]
		public const int SsRecordAgainLater = (int) 70012;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_RESOURCE_UN_ZIP_ERROR']"
		[Register ("SS_RESOURCE_UN_ZIP_ERROR")]
		public const int SsResourceUnZipError = (int) 70014;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_SERVER_RESULT_ERROR']"
		[Register ("SS_SERVER_RESULT_ERROR")]
		public const int SsServerResultError = (int) 70001;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_SPACE_NOT_ENOUGH']"
		[Register ("SS_SPACE_NOT_ENOUGH")]
		public const int SsSpaceNotEnough = (int) 70013;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/field[@name='SS_WARRANT_ID_TIME_OUT']"
		[Register ("SS_WARRANT_ID_TIME_OUT")]
		public const int SsWarrantIdTimeOut = (int) 70017;
		/// <summary>
		/// Hides the inherited class_ref with this type's own Java class handle, taken from the
		/// shared _members table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the member table to the base class; hidden from the debugger and from
		/// IntelliSense.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper was
		/// declared for, both read from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating an object; transfer states whether
		/// the wrapper now owns that reference. It is protected, so besides derived classes only
		/// the runtime's wrapping of Java references is expected to use it.
		/// </summary>
		protected ErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.constraint']/class[@name='ErrorCode']/constructor[@name='ErrorCode' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ErrorCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle is already attached, the Java object already exists and creating
			// another would leave one of them unused, so construction stops here.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			try {
				// StartCreateInstance allocates the Java object for GetType(), so a managed
				// subclass is created as its own Java class rather than plain ErrorCode; "()V"
				// selects the no-argument Java constructor.
				var __h = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle has to be attached before FinishCreateInstance, which needs this
				// object as its target; TransferLocalRef makes the wrapper own the reference.
				SetHandle (__h.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the allocated object, completing the
				// two-step creation started above.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Static member table for com/constraint/ErrorCode, shared by all instances and used by
		/// every member above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/constraint/ErrorCode", typeof (ErrorCode));
	}
}
