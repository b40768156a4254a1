// Stands in for Android.App.Notification, NotificationManager, NotificationChannel, PendingIntent and ActivityManager
// (Mono.Android): the notification manager keeps what is posted (by id) and the channels; a pending intent sends its
// intent when fired (a person tapping the notification: Notification.ContentIntent.Send()).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        public NotificationFlags Flags;
        public NotificationDefaults Defaults;
        public PendingIntent ContentIntent;
        public string ChannelId { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Ticker { get; set; }
        public string Info { get; set; }
        public int SmallIcon { get; set; }
        public Bitmap LargeIcon { get; set; }
        public bool Ongoing { get; set; }
    }

    [Flags]
    public enum NotificationFlags
    {
        ShowLights = 1,
        OngoingEvent = 2,
        Insistent = 4,
        OnlyAlertOnce = 8,
        AutoCancel = 16,
        NoClear = 32,
        ForegroundService = 64,
    }

    [Flags]
    public enum NotificationDefaults
    {
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
        All = -1,
    }

    public enum NotificationImportance
    {
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4,
        Max = 5,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
        public int LightColor { get; set; }
        /// <summary>
        /// The lights, vibration and pattern setters have empty bodies here, so a channel keeps
        /// none of them, unlike Android.
        /// </summary>
        public void EnableLights(bool lights) { }
        public void EnableVibration(bool vibration) { }
        public void SetVibrationPattern(long[] pattern) { }
    }

    public class NotificationManager : Java.Lang.Object
    {
        /// <summary>Posted notifications by id.</summary>
        public readonly Dictionary<int, Notification> Posted = new Dictionary<int, Notification>();

        /// <summary>Channels by id.</summary>
        public readonly Dictionary<string, NotificationChannel> Channels = new Dictionary<string, NotificationChannel>();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (Channels)
                Channels[channel.Id] = channel;
        }

        public void Notify(int id, Notification notification)
        {
            lock (Posted)
                Posted[id] = notification;
        }

        /// <summary>
        /// The tag is dropped, so two notifications with one id and different tags replace each
        /// other here, while Android keeps them apart.
        /// </summary>
        public void Notify(string tag, int id, Notification notification) => Notify(id, notification);

        public void Cancel(int id)
        {
            lock (Posted)
                Posted.Remove(id);
        }
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        enum Kind { Activity, Broadcast, Service }

        readonly Context context;
        readonly Kind kind;

        PendingIntent(Context context, Intent intent, Kind kind)
        {
            this.context = context;
            Intent = intent;
            this.kind = kind;
        }

        /// <summary>The intent this pending intent sends.</summary>
        public Intent Intent { get; }

        /// <summary>
        /// The request code and flags are ignored in this stub: each call makes a new pending
        /// intent, whereas Android matches an existing one and applies flags such as UpdateCurrent
        /// or NoCreate.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, Kind.Activity);

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, Kind.Broadcast);

        public void Send()
        {
            var device = Android.StandIn.AndroidDevice.Current;
            switch (kind)
            {
                case Kind.Activity: device.Application.StartActivity(Intent); break;
                case Kind.Broadcast: device.Application.SendBroadcast(Intent); break;
                case Kind.Service: device.Application.StartService(Intent); break;
            }
        }

        public void Cancel()
        {
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 1073741824,
        NoCreate = 536870912,
        CancelCurrent = 268435456,
        UpdateCurrent = 134217728,
        Immutable = 67108864,
        Mutable = 33554432,
    }

    public class ActivityManager : Java.Lang.Object
    {
        readonly Android.StandIn.AndroidDevice device;

        internal ActivityManager(Android.StandIn.AndroidDevice device)
        {
            this.device = device;
        }

        public IList<RunningServiceInfo> GetRunningServices(int maxNum) => device.RunningServiceInfos();

        public class RunningServiceInfo : Java.Lang.Object
        {
            public ComponentName Service;
        }
    }
}
