// Stands in for Android.OS.IBinder, Binder and Messenger (Mono.Android): a binder is handed from a service to a bound
// client in-process; a messenger's binder leads back to the handler it was made with.
using System;

namespace Android.OS
{
    public interface IBinder : Android.Runtime.IJavaObject
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder()
        {
        }

        internal Handler MessengerTarget { get; set; }
    }

    public sealed class Messenger : Java.Lang.Object
    {
        readonly Handler target;
        readonly Binder binder;

        public Messenger(Handler target)
        {
            this.target = target;
            binder = new Binder { MessengerTarget = target };
        }

        public Messenger(IBinder target)
        {
            binder = target as Binder;
            this.target = binder?.MessengerTarget;
        }

        public IBinder Binder => binder;

        public void Send(Message message)
        {
            if (target == null)
                throw new RemoteException("The binder holds no messenger.");
            target.SendMessage(message);
        }
    }

    public class RemoteException : Android.Util.AndroidException
    {
        public RemoteException()
        {
        }

        public RemoteException(string message) : base(message)
        {
        }
    }
}
