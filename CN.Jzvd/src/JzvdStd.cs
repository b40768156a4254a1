/*
 * Concrete managed peer for the Java standard player view. Unlike the abstract Jzvd, managed code
 * can create it from a Context and then call SetUp and StartVideo on it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace CN.Jzvd {
	/// <summary>
	/// The standard player view (cn/jzvd/JzvdStd) with the library's own controls.
	/// </summary>
	[global::Android.Runtime.Register ("cn/jzvd/JzvdStd", DoNotGenerateAcw=true)]
	public class JzvdStd : global::CN.Jzvd.Jzvd {
		static readonly JniPeerMembers _members = new XAPeerMembers ("cn/jzvd/JzvdStd", typeof (JzvdStd));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected JzvdStd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public JzvdStd (global::Android.Content.Context context) : base (context)
		{
		}
	}
}
