/*
 * Managed view of the Java AudioTypeEnum, binding its WAV constant and its class handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Constraint {

	// The audio format the engine records or reads: SetAudioType takes one of these constants.
	[Register ("com/constraint/AudioTypeEnum", DoNotGenerateAcw=true)]
	public sealed class AudioTypeEnum : Java.Lang.Enum {

		[Register ("WAV")]
		public static Com.Constraint.AudioTypeEnum Wav {
			get {
				// Reads the Java static field on every access and takes over the returned local
				// reference.
				return Java.Lang.Object.GetObject<Com.Constraint.AudioTypeEnum> (_members.StaticFields.GetObjectValue ("WAV.Lcom/constraint/AudioTypeEnum;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the inherited class_ref, so code in this assembly gets the handle of
		/// com/constraint/AudioTypeEnum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal AudioTypeEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Declared last, but as the only static field it is initialized before any getter above
		/// first uses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/constraint/AudioTypeEnum", typeof (AudioTypeEnum));
	}
}
