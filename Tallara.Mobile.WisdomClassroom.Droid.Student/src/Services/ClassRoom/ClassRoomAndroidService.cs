/*
 * Runs the classroom link as an Android service that clients bind to through a Messenger. Each
 * Message's What code maps to a link step or a subscribe change, and MessageHandler_OnMessage
 * passes it to one ClassRoomContext. The context reports progress back through callbacks. The
 * service re-broadcasts those reports to the app with ClassRoomAndroidServiceBroadcastReceiver and
 * mirrors the connection state in a single status notification. OnStartCommand must run before any
 * notification update, because it creates the builder those updates reuse. An "exit" broadcast
 * from the client disposes the context and stops the service.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Tallara.Mobile.Core.Threading;
using Tallara.Mobile.Services;
using System;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    /// <summary>
    /// Not exported, so only this app can bind; the data-sync foreground type matches the
    /// StartForeground call in CreateNotification.
    /// </summary>
    [Service(Name = "com.tallara.wisdomclassroom.ClassRoomAndroidService", Exported = false, ForegroundServiceType = global::Android.Content.PM.ForegroundService.TypeDataSync)]
    public class ClassRoomAndroidService : Service
    {
        /// <summary>
        /// Used as both ticker and title of the status notification.
        /// </summary>
        private const string NotificationName = "课堂消息服务";
        /// <summary>
        /// Created in OnCreate with the parameterless Handler constructor, so incoming Messages run
        /// on the looper of the thread that created the service, normally the main thread.
        /// </summary>
        private ClassRoomServerMessageHandler MessageHandler;
        /// <summary>
        /// Wraps MessageHandler; its Binder is what OnBind returns, so every bound client posts
        /// into the same handler.
        /// </summary>
        private Messenger ClassRoomMessager;
        private ClassRoomContext ClassRoom;
        /// <summary>
        /// Saved from the WIFI-connect message and reused when the check-WIFI message arrives,
        /// which carries no options of its own.
        /// </summary>
        private ClassroomLinkOption CurrentClassroomLinkOption;

        /// <summary>
        /// Starts false, so a "disconnected" report before any connection produces no broadcast or
        /// notification change.
        /// </summary>
        private bool LastConnectStatus;

        private NotificationManager NotificationManager;

        /// <summary>
        /// Kept after CreateNotification so later updates only change the text; UpdateNotification
        /// depends on it being set first.
        /// </summary>
        private AndroidX.Core.App.NotificationCompat.Builder NotificationBuilder;

        /// <summary>
        /// Every bind returns the same Messenger binder, so all clients share one handler and one
        /// ClassRoomContext.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return ClassRoomMessager.Binder;
        }

        public override void OnCreate()
        {
            // LinkStepStatusChanged is wired here; it is the only route by which link progress
            // reaches the service.
            ClassRoom = new ClassRoomContext(
                onReceiveAppMessage: ClassRoomReceiveAppMessage,
                onReceiveServiceMessage: ClassRoomReceiveServiceMessage)
            {
                LinkStepStatusChanged = ClassRoom_LinkStepStatusChanged
            };
            MessageHandler = new ClassRoomServerMessageHandler(MessageHandler_OnMessage);
            ClassRoomMessager = new Messenger(MessageHandler);
            Log.Debug("ClassRoomAndroidService", "OnCreate");

            // OnExit is attached before registering, so an exit broadcast can never arrive at a
            // receiver without a handler.
            ClientReceiver.OnExit = OnExit;
            this.RegisterNotExportedReceiver(ClientReceiver, new IntentFilter(ClassRoomAndroidServiceClientBroadcastReceiver.Filter));
        }

        /// <summary>
        /// Clears the notification, then unregisters the receiver, then disposes the messenger and
        /// the context; the null checks let this run after OnExit has already disposed ClassRoom.
        /// </summary>
        public override void OnDestroy()
        {
            ClearNotification();
            if (ClientReceiver != null)
            {
                UnregisterReceiver(ClientReceiver);
                ClientReceiver.OnExit = null;
                ClientReceiver = null;
            }
            if (ClassRoomMessager != null)
            {
                ClassRoomMessager.Dispose();
                ClassRoomMessager = null;
            }
            if (ClassRoom != null)
            {
                ClassRoom.Dispose();
                ClassRoom = null;
            }
        }

        /// <summary>
        /// Returns early once the context is disposed, so messages that are still queued after
        /// OnExit are dropped.
        /// </summary>
        private void MessageHandler_OnMessage(Message msg)
        {
            if (ClassRoom == null)
            {
                return;
            }
            switch (msg.What)
            {
                case ClassroomLinkContext.LINK_STEP_CONNECTING_WIFI://连接WIFI
                    Bundle messageBody = msg.Data;
                    // Missing bundle keys come back as null; the whole option set replaces the
                    // stored one on every WIFI-connect message.
                    ClassroomLinkOption options = new ClassroomLinkOption
                    {
                        Ssid = messageBody.GetString("Ssid"),
                        Passphrase = messageBody.GetString("Passphrase"),
                        Security = messageBody.GetString("Security"),
                        ServerIp = messageBody.GetString("ServerIp"),
                        ClientId = messageBody.GetString("ClientId"),
                        SubscribeList = messageBody.GetStringArrayList("SubscribeList")
                    };
                    CurrentClassroomLinkOption = options;
                    // The task is handed to AsyncRunner.Run instead of being awaited, so the
                    // handler returns at once and ClassRoomContext's own flag rejects overlapping
                    // attempts.
                    AsyncRunner.Run(ClassRoom.ConnectWifi(options));
                    break;

                case ClassroomLinkContext.LINK_STEP_CHECK_WIFI://WIFI连接校验
                    // Uses the option from the last WIFI-connect message; it is null if none has
                    // arrived yet.
                    AsyncRunner.Run(ClassRoom.WifiConnectCheck(CurrentClassroomLinkOption));
                    break;

                case ClassroomLinkContext.LINK_STEP_CONNECTING_MESSAGE: //消息通道连接验证
                    ClassRoom.ConnectMessage();
                    break;

                // Topic names are normalized inside ClassRoomContext.Subscribe, so clients may
                // send them with or without a leading slash.
                case ClassRoomAndroidServiceBinder.CodeSubscribe:
                    Bundle data2 = msg.Data;
                    var topics = data2.GetStringArrayList("SubscribeList");
                    ClassRoom.Subscribe(topics);
                    break;

                case ClassRoomAndroidServiceBinder.CodeUnsubscribe:
                    Bundle data3 = msg.Data;
                    var topics2 = data3.GetStringArrayList("UnsubscribeList");
                    ClassRoom.Unsubscribe(topics2);
                    break;
            }
        }

        /// <summary>
        /// Each start rebuilds the notification and broadcasts "started"; NotSticky means the
        /// system will not recreate the service by itself after killing it.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            CreateNotification("就绪");
            ClassRoomAndroidServiceBroadcastReceiver.NotifyStarted(this);

            return StartCommandResult.NotSticky;
        }

        /// <summary>
        /// 退出服务
        /// </summary>
        private void OnExit()
        {//Cancel Notification
            // Clearing first removes the notification before the context is torn down; OnDestroy,
            // triggered by StopSelf, then finds ClassRoom already null.
            ClearNotification();//清理通知栏
            if (ClassRoom != null)
            {
                ClassRoom.Dispose();
                ClassRoom = null;
            }
            StopSelf();
        }

        private void ClassroomLink_ConnectStatusChanged(bool isConnected)
        {
            // Only changes are reported, so two successive true reports produce one "已连接" update
            // and one broadcast.
            if (isConnected != LastConnectStatus)
            {
                LastConnectStatus = isConnected;
                if (isConnected)
                {
                    UpdateNotification("已连接");
                }
                else
                {
                    UpdateNotification("断开");
                }
                ClassRoomAndroidServiceBroadcastReceiver.NotifyConnectStatusChanged(this, isConnected);
            }
        }

        /// <summary>
        /// Broadcast order is route table first, then connection status, then the raw step, so a
        /// client reacting to the step already has the route table.
        /// </summary>
        private void ClassRoom_LinkStepStatusChanged(int stepIndex, string errorMessage)
        {
            //路由表解析完成，立即推送
            if (ClassroomLinkContext.LINK_STEP_ROUTTABLE_READD_DONE == stepIndex)
            {
                ClassRoomAndroidServiceBroadcastReceiver.NotifyRouteTableChanged(this, ClassRoom.RouteTableContent);
            }

            // Any step at or beyond the message-tunnel-checked step counts as connected; every
            // lower step, including error reports, counts as disconnected.
            if (stepIndex >= ClassroomLinkContext.LINK_STEP_MESSAGE_TURNEL_CHECKED)
            {
                ClassroomLink_ConnectStatusChanged(true);
            }
            else
            {
                ClassroomLink_ConnectStatusChanged(false);
            }

            ClassRoomAndroidServiceBroadcastReceiver.NotifyLinkStepStatusChanged(this, stepIndex, errorMessage);
        }

        private bool ClassRoomReceiveAppMessage(string text)
        {
            ClassRoomAndroidServiceBroadcastReceiver.NotifyAppMessage(this, text);
            // Returning true tells ClassRoomContext the message was delivered, so it dequeues each
            // one.
            return true;
        }

        private void ClassRoomReceiveServiceMessage(string text)
        {
            // Messages carrying the service-broadcast prefix arrive here already stripped and take
            // a separate broadcast path.
            ClassRoomServiceMessageBroadcast.SendBroadcast(this, text);
        }

        /// <summary>
        /// Initialized at construction so OnCreate can attach OnExit; OnDestroy sets it to null
        /// after unregistering.
        /// </summary>
        private ClassRoomAndroidServiceClientBroadcastReceiver ClientReceiver = new ClassRoomAndroidServiceClientBroadcastReceiver();

        private void CreateNotification(string content)
        {
            NotificationManager = (NotificationManager)GetSystemService(NotificationService);

            // Notification channels exist only from Android O onward; recreating a channel with
            // the same id does not reset the user's settings for it.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var channel = new NotificationChannel("wisdomclassroom_message", GetString(Resource.String.app_name), NotificationImportance.Max);
                channel.EnableLights(true);
                channel.LightColor = Android.Graphics.Color.Red;
                // Android reads the pattern as a 0 ms delay, 1000 ms on, 500 ms off, then 1000 ms
                // on.
                channel.SetVibrationPattern(new long[] { 0, 1000, 500, 1000 });
                channel.EnableVibration(true);

                NotificationManager.CreateNotificationChannel(channel);
            }

            // Build the notification
            NotificationBuilder = new AndroidX.Core.App.NotificationCompat.Builder(this, "wisdomclassroom_message");
            NotificationBuilder
                    .SetAutoCancel(false)
                    .SetDefaults((int)NotificationDefaults.Lights)
                    .SetSmallIcon(Resource.Drawable.Icon_ScreenShared_sm)
                    .SetLargeIcon(Android.Graphics.BitmapFactory.DecodeResource(this.Resources, Resource.Drawable.Icon_ScreenShared_lg))
                    .SetTicker(NotificationName)
                    .SetContentTitle(NotificationName)
                    .SetContentText(content);

            var notification = NotificationBuilder.Build();
            // NoClear keeps the user from swiping the status away while the service runs.
            notification.Flags |= NotificationFlags.NoClear;

            // The same notification id is used by every method here, so only one status
            // notification ever exists.
            NotificationManager.Cancel(10001);
            // From O onward the service is promoted to foreground with this notification; below O
            // it is only posted, and the service stays in the background.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                StartForeground(10001, notification);
            }
            else
            {
                NotificationManager.Notify(10001, notification);
            }
        }

        private void ServiceQuitNotification(string reason = "")
        {
            Intent onClickIntent = new Intent(Intent.ActionMain);
            onClickIntent.AddCategory(Intent.CategoryLauncher);
            onClickIntent.SetComponent(new ComponentName(this, Java.Lang.Class.FromType(typeof(MainActivity))));
            onClickIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);

            NotificationBuilder
               .SetAutoCancel(false)
               .SetContentText(reason);
            if (!string.IsNullOrEmpty(reason))
            {
                NotificationBuilder.SetDefaults((int)NotificationDefaults.Vibrate);
            }
            var notification = NotificationBuilder.Build();
            notification.Flags = NotificationFlags.ShowLights;
            var manager = (NotificationManager)GetSystemService(Context.NotificationService);

            manager.Cancel(10001);
            manager.Notify(10001, notification);
        }

        /// <summary>
        /// An empty text falls back to the ready text; canCancel replaces every flag with
        /// ShowLights, which drops NoClear, while the default adds NoClear to what the builder
        /// produced.
        /// </summary>
        private void UpdateNotification(string content, bool canCancel = false)
        {
            if (string.IsNullOrEmpty(content))
            {
                content = "就绪";
            }
            Intent onClickIntent = new Intent(Intent.ActionMain);
            onClickIntent.AddCategory(Intent.CategoryLauncher);
            onClickIntent.SetComponent(new ComponentName(this, Java.Lang.Class.FromType(typeof(MainActivity))));
            onClickIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);

            NotificationBuilder
               .SetAutoCancel(false)
               .SetContentText(content);
            var notification = NotificationBuilder.Build();

            if (canCancel)
            {
                notification.Flags = NotificationFlags.ShowLights;
            }
            else
            {
                notification.Flags |= NotificationFlags.NoClear;
            }

            var manager = (NotificationManager)GetSystemService(Context.NotificationService);
            // Re-posting under the shared id replaces the text of the status notification,
            // including the one bound to StartForeground.
            manager.Cancel(10001);
            manager.Notify(10001, notification);
        }

        private void ClearNotification()
        {
            // Cancels the shared id; the foreground state itself is left to StopSelf and
            // OnDestroy.
            var manager = (NotificationManager)GetSystemService(Context.NotificationService);
            manager.Cancel(10001);
        }
    }
}
