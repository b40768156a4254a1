// Stands in for AndroidX.Core.App.NotificationCompat (AndroidX Core): a builder that fills an Android.App.Notification
// with what is set on it.
using Android.App;
using Android.Content;
using Android.Graphics;

namespace AndroidX.Core.App
{
    public class NotificationCompat : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification notification = new Notification();
            bool autoCancel;

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                this.autoCancel = autoCancel;
                return this;
            }

            public Builder SetDefaults(int defaults)
            {
                notification.Defaults = (NotificationDefaults)defaults;
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                notification.SmallIcon = icon;
                return this;
            }

            public Builder SetLargeIcon(Bitmap icon)
            {
                notification.LargeIcon = icon;
                return this;
            }

            public Builder SetTicker(string tickerText)
            {
                notification.Ticker = tickerText;
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.Text = text;
                return this;
            }

            public Builder SetContentInfo(string info)
            {
                notification.Info = info;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Notification Build()
            {
                // Flags carry only auto-cancel and ongoing, and Ongoing stays false because this
                // stub has no SetOngoing; the real builder also sets FLAG_SHOW_LIGHTS when the
                // defaults include DEFAULT_LIGHTS.
                var built = new Notification
                {
                    ChannelId = notification.ChannelId,
                    Title = notification.Title,
                    Text = notification.Text,
                    Ticker = notification.Ticker,
                    Info = notification.Info,
                    SmallIcon = notification.SmallIcon,
                    LargeIcon = notification.LargeIcon,
                    Ongoing = notification.Ongoing,
                    Defaults = notification.Defaults,
                    ContentIntent = notification.ContentIntent,
                    Flags = (autoCancel ? NotificationFlags.AutoCancel : 0) | (notification.Ongoing ? NotificationFlags.OngoingEvent : 0),
                };
                return built;
            }
        }
    }
}
