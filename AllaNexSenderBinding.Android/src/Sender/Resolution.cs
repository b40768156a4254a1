/*
 * Managed view of the Java Resolution enum, passed to AllaNexSender.SetResolution. Both getters
 * read their Java static field on each access and take over the local reference they get back.
 * Nothing is cached on the managed side.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Pelvimex.Project.Sender
{
    /// <summary>
    /// The resolution the screen is captured and sent at.
    /// </summary>
    [Register("com/pelvimex/project/sender/Resolution", DoNotGenerateAcw = true)]
    public sealed class Resolution : Enum
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/pelvimex/project/sender/Resolution", typeof(Resolution));

        [Register("RESOLUTION_720P")]
        public static Resolution Resolution720p
        {
            // The field name and its type descriptor must match the Java declaration exactly, or
            // the read cannot find the field.
            get { return Object.GetObject<Resolution>(_members.StaticFields.GetObjectValue("RESOLUTION_720P.Lcom/pelvimex/project/sender/Resolution;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("RESOLUTION_1080P")]
        public static Resolution Resolution1080p
        {
            get { return Object.GetObject<Resolution>(_members.StaticFields.GetObjectValue("RESOLUTION_1080P.Lcom/pelvimex/project/sender/Resolution;").Handle, JniHandleOwnership.TransferLocalRef); }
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
        /// Internal and sealed, so values come from the getters rather than from new constants.
        /// </summary>
        internal Resolution(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
