/*
 * Managed peer for Java MediaStreamInfo objects. It binds no Java methods or fields, so code
 * holding one can only pass the reference on.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Pelvimex.Project.Media
{
    /// <summary>
    /// Describes one media stream of a MediaSession.
    /// </summary>
    [Register("com/pelvimex/project/media/MediaStreamInfo", DoNotGenerateAcw = true)]
    public class MediaStreamInfo : Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/pelvimex/project/media/MediaStreamInfo", typeof(MediaStreamInfo));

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
        /// Wraps an existing Java reference, and transfer says whether the wrapper takes that
        /// reference over. There is no public constructor, so managed code cannot create one
        /// itself.
        /// </summary>
        protected MediaStreamInfo(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
