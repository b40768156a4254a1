/*
 * Managed view of the Java TranType enum, of which only TCP is bound. The getter reads the Java
 * static field on every access and takes over the returned local reference.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Pelvimex.Project.Sender
{
    /// <summary>
    /// How the sender reaches the receiver.
    /// </summary>
    [Register("com/pelvimex/project/sender/TranType", DoNotGenerateAcw = true)]
    public sealed class TranType : Enum
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/pelvimex/project/sender/TranType", typeof(TranType));

        [Register("TCP")]
        public static TranType Tcp
        {
            get { return Object.GetObject<TranType>(_members.StaticFields.GetObjectValue("TCP.Lcom/pelvimex/project/sender/TranType;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override System.IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Internal constructor on a sealed class, so code outside this assembly cannot create or
        /// subclass constants.
        /// </summary>
        internal TranType(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
