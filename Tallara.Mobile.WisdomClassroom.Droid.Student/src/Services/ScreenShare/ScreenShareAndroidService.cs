/*
 * Runs screen casting as an Android foreground service and reports its state to the rest of the
 * app through package-local broadcasts. OnCreate builds a ScreenShareContext, initialises the
 * sender with this service as its listener, registers the notification-click receiver and
 * broadcasts "started". OnStartCommand reads the start options from the intent, posts the running
 * notification, turns the stored capture-permission result into a MediaProjection and starts the
 * cast session. Sender callbacks map failures to FailedExit, which changes the notification to a
 * stopped notice carrying the reason and broadcasts "exit". OnDestroy releases everything and
 * posts a blank stopped notice only when no failure notice is already showing.
 */
using Acr.UserDialogs.Infrastructure;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.Media.Projection;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.Core.App;
using Com.Pelvimex.Project.Sender;
using System;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare
{
    /// <summary>
    /// Not exported, so only this app can start or bind it; the media-projection service type is
    /// what Android requires for a foreground service that holds a screen capture.
    /// </summary>
    [Service(Exported = false, Enabled = true, ForegroundServiceType = ForegroundService.TypeMediaProjection)]
    public class ScreenShareAndroidService : Service, IBJCastSenderListener
    {
        /// <summary>
        /// The same object is returned from OnBind, so bound clients and this service share one
        /// session state; it is set to null in OnDestroy.
        /// </summary>
        private ScreenShareContext ScreenShareContext;
        private MediaProjectionManager MediaProjectionManager;

        /// <summary>
        /// Kept after CreateNotification so that ServiceQuitNotification can rework the running
        /// notice into a stopped one under the same id.
        /// </summary>
        private NotificationCompat.Builder NotificationBuilder;

        /// <summary>
        /// Codes compared against errorCode in OnCreateCtrlSessionFailed; only E_OK,
        /// E_NETWORK_FAILURE and E_CALL_REJECTED get their own branch there.
        /// </summary>
        private const int E_OK = 0;
        private const int E_FAILURE = -1;
        private const int E_NULL_POINTER = -2;
        private const int E_NOT_INITIALIZED = -3;
        private const int E_ALREADY_INITIALIZED = -4;
        private const int E_NOT_IMPLEMENTED = -5;
        private const int E_NETWORK_FAILURE = -6;
        private const int E_TIMEOUT = -7;
        private const int E_INVALID_PARAMETER = -8;
        private const int E_AUTHENTICATION_REQUIRED = -9;
        private const int E_AUTHENTICATION_FAILED = -10;
        private const int E_DECODE_MESSAGE_FAILURE = -11;
        private const int E_ENCODE_MESSAGE_FAILURE = -12;
        private const int E_CALL_NOT_FOUND = -13;
        private const int E_CALL_REJECTED = -14;
        private const int E_CALL_NO_SCREEN_RESOURCE = -15;
        private const int E_AUTH_FAILED = -16;

        /// <summary>
        /// Registered in OnCreate and unregistered in OnDestroy; it handles taps on the running
        /// notification.
        /// </summary>
        private ScreenShareNotificationBroadcastReceiver NotificationBroadcastReceiver = new ScreenShareNotificationBroadcastReceiver();
        /// <summary>
        /// Created on the first OnStartCommand of this instance and released in OnDestroy.
        /// </summary>
        private MediaPlayer mediaPlayer;


        public override IBinder OnBind(Intent intent)
        {
            // Hands out the ScreenShareContext itself, so a bound caller can drive the same
            // session this service started.
            return ScreenShareContext;
        }

        public override void OnCreate()
        {
            base.OnCreate();

            Log.Write("WisdomClassroom", "ScreenShareAndroidService 服务创建");
            // Needed later by OnStartCommand to turn the permission result into a MediaProjection.
            MediaProjectionManager = (MediaProjectionManager)GetSystemService(Context.MediaProjectionService);

            ScreenShareContext = new ScreenShareContext(this);
            // On failure FailedExit only posts a notice and broadcasts "exit"; OnCreate carries
            // on, so the receiver is still registered and "started" is still sent after it.
            if (!ScreenShareContext.Init(this))
            {
                FailedExit("启动投屏服务失败");
            }
            this.RegisterNotExportedReceiver(NotificationBroadcastReceiver, new IntentFilter("notification_clicked"));

            // Tells the host that the service exists, before any start command has arrived.
            NotifyHostServiceServiceStarted();
        }

        /// <summary>
        /// Set by FailedExit when it has a reason; OnDestroy reads it so that a blank stopped
        /// notice does not replace a notice that explains a failure.
        /// </summary>
        private bool IsError = false;
        [return: GeneratedEnum]
        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {
            // Created only once per service instance; later start commands reuse the player that
            // is already looping.
            if (mediaPlayer == null)
            {

                mediaPlayer = MediaPlayer.Create(this, Resource.Raw.slient);
                if (!mediaPlayer.IsPlaying)
                {
                    mediaPlayer.Start();
                    mediaPlayer.Looping = true;
                }
            }
            Toast.MakeText(this, "启动投屏", ToastLength.Long);
            // Cleared on each start so that an earlier failure does not stop OnDestroy from
            // posting its own stopped notice.
            IsError = false;
            ScreenShareStartOptions startOptions = ScreenShareStartOptions.FromIntent(intent);

            //foreground service notification
            CreateNotification(startOptions);

            // The running notification is posted before this block, so the service is already in
            // the foreground when the projection is obtained.
            try
            {
                // RequestResultCode and RequestResultData come from the user's screen-capture
                // consent, carried in the start intent.
                MediaProjection mediaProjection = MediaProjectionManager.GetMediaProjection(startOptions.RequestResultCode, startOptions.RequestResultData);

                ScreenShareContext.Start(startOptions, mediaProjection);

                Log.Write("WisdomClassroom", "ScreenShareAndroidService 服务启动");
            }
            catch (Exception ex)
            {
                // Any exception from obtaining the projection or starting the session ends up as a
                // failure notice carrying the exception message.
                FailedExit(ex.Message);
            }

            // NotSticky: if the process is killed the system does not recreate the service with an
            // empty intent.
            return StartCommandResult.NotSticky;
        }

        public override void OnDestroy()
        {

            if (mediaPlayer != null)
            {
                if (mediaPlayer.IsPlaying)
                {
                    mediaPlayer.Stop();
                }
                mediaPlayer.Release();
                mediaPlayer = null;
            }
            UnregisterReceiver(NotificationBroadcastReceiver);

            // Detach ends the foreground state but leaves notification 10000 showing, so
            // ServiceQuitNotification can overwrite it.
            StopForeground(StopForegroundFlags.Detach);
            // Uninit stops any running session, releases the sender and ends the background
            // thread.
            ScreenShareContext.Uninit();
            ScreenShareContext = null;
            MediaProjectionManager.Dispose();
            MediaProjectionManager = null;
            // Only when no failure reason was shown, so an error notice from FailedExit stays
            // visible.
            if (IsError == false)
            {
                ServiceQuitNotification("");
            }
            Log.Write("WisdomClassroom", "ScreenShareAndroidService 服务销毁");

            base.OnDestroy();
        }

        private void CreateNotification(ScreenShareStartOptions startOptions)
        {
            // Builds the running notice under id 10000, the same id that ServiceQuitNotification
            // later reuses.
            var notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // The channel id is shared with ServiceQuitNotification; once Android has created
                // a channel, later calls do not change most of its settings.
                var channel = new NotificationChannel("wisdomclassroom_screen", GetString(Resource.String.app_name), NotificationImportance.Max);
                channel.EnableLights(true);
                channel.LightColor = (int)Color.Red;
                // Pattern in milliseconds: wait 0, vibrate 1000, pause 500, vibrate 1000.
                channel.SetVibrationPattern(new long[] { 0, 1000, 500, 1000 });
                channel.EnableVibration(true);

                notificationManager.CreateNotificationChannel(channel);
            }

            // A tap sends the "notification_clicked" broadcast, which
            // ScreenShareNotificationBroadcastReceiver relays to the host as "confirm".
            Intent notificationIntent = new Intent(this, typeof(ScreenShareNotificationBroadcastReceiver));
            notificationIntent.SetAction("notification_clicked");
            // Request code 0 with UpdateCurrent means repeated starts update a single
            // PendingIntent instead of adding more.
            PendingIntent pIntent = PendingIntent.GetBroadcast(this, 0, notificationIntent, PendingIntentFlags.UpdateCurrent);

            NotificationBuilder = new NotificationCompat.Builder(this, "wisdomclassroom_screen");
            // The text shows the receiver's name when one is given, otherwise its IP and port
            // joined by a colon.
            NotificationBuilder.SetAutoCancel(false)
                               .SetDefaults((int)NotificationDefaults.Lights)
                               .SetSmallIcon(Resource.Drawable.Icon_ScreenShared_sm)
                               .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.Icon_ScreenShared_lg))
                               .SetContentIntent(pIntent)
                               .SetTicker("投屏服务（运行中）")
                               .SetContentTitle("投屏服务（运行中）")
                               .SetContentText(string.IsNullOrEmpty(startOptions.ReceiveName) ? $"屏幕投送到 {startOptions.ReceiveIp}:{startOptions.ReceivePort}" : $"屏幕投送到 {startOptions.ReceiveName}"); ;


            var notification = NotificationBuilder.Build();
            // NoClear keeps the notice from being removed by clear-all while casting runs.
            notification.Flags |= NotificationFlags.NoClear;
            // Drops any stopped notice left under the same id by an earlier session.
            notificationManager.Cancel(10000);

            // Below Android O the notice is only posted and the service is not made foreground.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                StartForeground(10000, notification);
            else
                notificationManager.Notify(10000, notification);
        }

        /// <summary>
        /// Reuses the builder from CreateNotification, or makes one when Init failed before it. A
        /// non-empty reason adds vibration.
        /// </summary>
        private void ServiceQuitNotification(string reason = "")
        {
            NotificationBuilder ??= new NotificationCompat.Builder(this, "wisdomclassroom_screen").SetSmallIcon(Resource.Drawable.Icon_ScreenShared_sm);
            var intent = new Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryLauncher);
            // A tap relaunches MainActivity as the launcher would; ResetTaskIfNeeded brings an
            // existing task forward instead of stacking a new one.
            intent.SetComponent(new ComponentName(this, Java.Lang.Class.FromType(typeof(MainActivity))));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);

            PendingIntent pIntent = PendingIntent.GetActivity(this, 0, intent, 0);

            NotificationBuilder.SetContentTitle("投屏服务（已停止）")
                               .SetTicker("投屏服务（已停止）")
                               .SetContentIntent(pIntent)
                               .SetAutoCancel(true)
                               .SetContentText(reason)
                               .SetContentInfo("");
            if (!string.IsNullOrEmpty(reason))
            {
                NotificationBuilder.SetDefaults((int)NotificationDefaults.Vibrate);
            }

            var notification = NotificationBuilder.Build();
            notification.Flags = NotificationFlags.ShowLights;
            var notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);

            // Cancel then Notify under 10000 replaces whichever notice, running or stopped, is
            // showing.
            notificationManager.Cancel(10000);
            notificationManager.Notify(10000, notification);
        }

        private void FailedExit(string reason)
        {
            // An empty reason leaves IsError false, so OnDestroy will still post its own blank
            // notice.
            IsError = !string.IsNullOrEmpty(reason);
            ServiceQuitNotification(reason);
            // Does not stop the service; it only posts the notice and tells the host through the
            // "exit" broadcast.
            NotifyHostServiceServiceClose();
        }

        private void NotifyHostServiceServiceClose()
        {
            // SetPackage limits delivery to this app; the "type" extra ("exit", "started" or
            // "confirm") tells ScreenShareBroadcastReceiver's handler which event this is.
            Intent intent = new Intent(ScreenShareBroadcastReceiver.ScreenShareBroadcastReceiverFilter);
            intent.PutExtra("type", "exit");
            intent.SetPackage(PackageName);
            SendBroadcast(intent);
        }

        private void NotifyHostServiceServiceStarted()
        {
            Intent intent = new Intent(ScreenShareBroadcastReceiver.ScreenShareBroadcastReceiverFilter);
            intent.PutExtra("type", "started");
            intent.SetPackage(PackageName);
            SendBroadcast(intent);
        }


        /// <summary>
        /// Capture ending sends only "exit"; the notification and IsError are left as they are.
        /// </summary>
        public void OnCaptureStop()
        {
            NotifyHostServiceServiceClose();
        }

        public void OnCreateCtrlSessionFailed(int errorCode)
        {

            // Examples: -14 gives the rejected message, -6 the cannot-connect message, 0 does
            // nothing, and -16 falls to the default with the code appended to the text.
            switch (errorCode)
            {
                case E_CALL_REJECTED:
                    FailedExit("接收端拒绝连接");
                    break;
                case E_NETWORK_FAILURE:
                    FailedExit("无法连接到接收端");
                    break;
                case E_OK:
                    break;
                default:
                    FailedExit($"投屏启动失败，错误码：{errorCode}");
                    break;
            }
        }

        /// <summary>
        /// Discovery events are ignored; only losing a receiver is acted on.
        /// </summary>
        public void OnDiscoverRender(AllaNexRender render)
        {

        }

        public void OnLostRender(AllaNexRender render)
        {

            // Losing the receiver always ends with a failure notice and an "exit" broadcast.
            FailedExit("接收端断开");
            return;
        }

        public void OnNotifyFullScreenStatus(int status)
        {
            // The context is null after OnDestroy, so a late callback at that point is dropped.
            if (ScreenShareContext != null)
            {
                ScreenShareContext.ChangeFullScreenStatus(status);
            }
        }
    }
}
