/*
 * Managed view of the Java PlayMode enum, used with AllaNexSender.SetPlayerMode. Each getter reads
 * its Java static field on every access and wraps the returned local reference, taking it over. No
 * wrapper is cached here, though the Java constant behind it is the same object each time.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Pelvimex.Project.Sender
{
    /// <summary>
    /// How the receiver plays the stream: realtime first, balanced (normal) or picture quality (media).
    /// </summary>
    [Register("com/pelvimex/project/sender/PlayMode", DoNotGenerateAcw = true)]
    public sealed class PlayMode : Enum
    {
        /// <summary>
        /// Class lookup shared by the getters and overrides. The field strings must match the Java
        /// names and the Java type exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/pelvimex/project/sender/PlayMode", typeof(PlayMode));

        [Register("NORMAL")]
        public static PlayMode Normal
        {
            get { return Object.GetObject<PlayMode>(_members.StaticFields.GetObjectValue("NORMAL.Lcom/pelvimex/project/sender/PlayMode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("REALTIME")]
        public static PlayMode Realtime
        {
            get { return Object.GetObject<PlayMode>(_members.StaticFields.GetObjectValue("REALTIME.Lcom/pelvimex/project/sender/PlayMode;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("MEDIA")]
        public static PlayMode Media
        {
            get { return Object.GetObject<PlayMode>(_members.StaticFields.GetObjectValue("MEDIA.Lcom/pelvimex/project/sender/PlayMode;").Handle, JniHandleOwnership.TransferLocalRef); }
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
        /// Internal on a sealed class, so code outside this assembly cannot create new constants or
        /// derive from this type.
        /// </summary>
        internal PlayMode(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
