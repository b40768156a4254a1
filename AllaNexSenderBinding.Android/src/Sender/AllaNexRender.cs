/*
 * Managed peer for the Java AllaNexRender class. It binds no Java members, so it only serves as a
 * typed reference to a receiver object.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Pelvimex.Project.Sender
{
    /// <summary>
    /// A receiver (render) the sender discovered or lost; IBJCastSenderListener reports it.
    /// </summary>
    [Register("com/pelvimex/project/sender/AllaNexRender", DoNotGenerateAcw = true)]
    public class AllaNexRender : Object
    {
        /// <summary>
        /// Resolves the Java class once by its JNI name. The three overrides below report it to the
        /// Java.Lang.Object base.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/pelvimex/project/sender/AllaNexRender", typeof(AllaNexRender));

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
        /// Wraps an existing Java reference, and transfer says whether the wrapper takes it over.
        /// </summary>
        protected AllaNexRender(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
