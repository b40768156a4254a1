/*
 * Managed peer for Java ResultBody objects. It binds no Java members, so results can only be
 * passed on as references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Constraint {

	// The result the engine hands to OnEndCallback.onEnd.
	[Register ("com/constraint/ResultBody", DoNotGenerateAcw=true)]
	public class ResultBody : Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/constraint/ResultBody", typeof (ResultBody));

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. There is no public constructor, so managed code does
		/// not create these itself.
		/// </summary>
		protected ResultBody (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
