/*
 * Managed peer for Java BasicUrlsEntity objects. It binds no fields or methods, so the addresses
 * cannot be read through this wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Core.Entity {

	// The server addresses JsonUtils.ParseBasicJson reads from a JSON answer.
	[Register ("com/core/entity/BasicUrlsEntity", DoNotGenerateAcw=true)]
	public class BasicUrlsEntity : Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/core/entity/BasicUrlsEntity", typeof (BasicUrlsEntity));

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
		/// The only constructor: it wraps an existing Java reference, taking it over or not as
		/// transfer says.
		/// </summary>
		protected BasicUrlsEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
