// Stands in for Android.App.Service (Mono.Android): a background component the stand-in device starts and binds the
// way the OS does (OnCreate, OnStartCommand, OnBind, OnDestroy).
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public abstract class Service : ContextWrapper
    {
        protected Service()
        {
        }

        protected Service(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Application Application => Device.Application;

        /// <summary>The notification the service runs in the foreground with, or null.</summary>
        public Notification ForegroundNotification { get; private set; }

        public int ForegroundId { get; private set; }

        public virtual void OnCreate() { }

        public virtual StartCommandResult OnStartCommand(Intent intent, [Android.Runtime.GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

        public abstract IBinder OnBind(Intent intent);

        public virtual bool OnUnbind(Intent intent) => false;

        public virtual void OnDestroy() { }

        public void StartForeground(int id, Notification notification)
        {
            ForegroundId = id;
            ForegroundNotification = notification;
            ((NotificationManager)GetSystemService(NotificationService)).Notify(id, notification);
        }

        /// <summary>
        /// The foreground service type is ignored in this stub.
        /// </summary>
        public void StartForeground(int id, Notification notification, [Android.Runtime.GeneratedEnum] Android.Content.PM.ForegroundService foregroundServiceType) => StartForeground(id, notification);

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && ForegroundNotification != null)
                ((NotificationManager)GetSystemService(NotificationService)).Cancel(ForegroundId);
            ForegroundNotification = null;
        }

        public void StopForeground(StopForegroundFlags flags) => StopForeground(flags == StopForegroundFlags.Remove);

        public void StopSelf() => Device.StopSelf(this);

        /// <summary>
        /// The start id is ignored here, so the service stops at once; Android stops it only when
        /// the id is that of its latest start.
        /// </summary>
        public void StopSelf(int startId) => Device.StopSelf(this);
    }

    public enum StartCommandResult
    {
        StickyCompatibility = 0,
        Sticky = 1,
        NotSticky = 2,
        RedeliverIntent = 3,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    public enum StopForegroundFlags
    {
        Remove = 1,
        Detach = 2,
    }
}
