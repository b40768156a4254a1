/*
 * Shares the screen inside this app through the AllaNexSender singleton, with this object
 * registered as the sender's listener. Start initialises the sender once, then asks for
 * media-projection consent with request code 101. The host activity must forward its results to
 * OnActivityResult, which gets a MediaProjection, posts a notification and applies stream settings
 * before opening a control session. Later sender callbacks report the connection outcome, a lost
 * receiver or a stop of capture; these update one notification with id 10000 or call Stop. Status
 * is Waitting from Start until Stop, a refused consent or a failed initialisation sets it to
 * Stoped.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media.Projection;
using Android.OS;
using Com.Pelvimex.Project.Sender;
using AndroidX.Core.App;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Core.MiddleWare;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.Droid;
using System;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare
{
    public class ScreenShareServiceInSide : Java.Lang.Object, Mobile.Services.IScreenShareService, IBJCastSenderListener
    {
        private Activity ActivityContext;
        private Mobile.Services.ScreenShareOptions CurrentScreenShareOptions;
        private ScreenShareStatus Status;

        [Obsolete]
        private Lazy<MediaProjectionManager> MediaProjectionManager = new Lazy<MediaProjectionManager>(() => (MediaProjectionManager)Application.Context.GetSystemService(Context.MediaProjectionService));

        // 通知
        private NotificationManager NotificationManager;
        /// <summary>
        /// Created by CreateNotification and reused by the other notification methods to rewrite
        /// the same notification text.
        /// </summary>
        private NotificationCompat.Builder NotificationBuilder;
        private const string NotificationName = "投屏服务";

        #region 错误码

        /// <summary>
        /// Compared with the code passed to OnCreateCtrlSessionFailed; only E_OK, E_NETWORK_FAILURE
        /// and E_CALL_REJECTED have their own messages there, and every other code shows its
        /// number.
        /// </summary>
        private const int E_OK = 0; // 成功
        private const int E_FAILURE = -1; // 未定义的错误
        private const int E_NULL_POINTER = -2; // 传入了空指针
        private const int E_NOT_INITIALIZED = -3; // 未初始化或对象已被析构
        private const int E_ALREADY_INITIALIZED = -4; // 对象已经初始化
        private const int E_NOT_IMPLEMENTED = -5; // 方法尚未实现
        private const int E_NETWORK_FAILURE = -6; // 网络异常
        private const int E_TIMEOUT = -7; // 等待超时
        private const int E_INVALID_PARAMETER = -8; // 传入参数错误
        private const int E_AUTHENTICATION_REQUIRED = -9; // 请求需要认证信息
        private const int E_AUTHENTICATION_FAILED = -10; // 认证失败
        private const int E_DECODE_MESSAGE_FAILURE = -11; // 解码消息失败
        private const int E_ENCODE_MESSAGE_FAILURE = -12; // 编码消息失败
        private const int E_CALL_NOT_FOUND = -13; // CALL_ID未找到
        private const int E_CALL_REJECTED = -14; // 服务器拒绝连接
        private const int E_CALL_NO_SCREEN_RESOURCE = -15; // 缺失视频资源
        private const int E_AUTH_FAILED = -16; // 终端连接密码错误
        #endregion

        #region 初始化BJCastSender

        // 是否已初始化
        private bool IsInited = false;
        #endregion

        public ScreenShareServiceInSide(Activity currentContext)
        {
            ActivityContext = currentContext;
        }

        public ScreenShareStatus GetStatus()
        {
            return Status;
        }

        public async void Start(Mobile.Services.ScreenShareOptions options)
        {
            CurrentScreenShareOptions = options;
            // Set before the await, so GetStatus reports a pending share while the platform code
            // is read.
            Status = ScreenShareStatus.Waitting;

            // 获取平台号
            var platformCorrelativeCode = await DependencyResolver.Resolve<ISecureStorageService>().GetAsync("PlatformCorrelativeCode");
            options.ClientName = platformCorrelativeCode;
            // Initialisation happens after ClientName is filled, so the sender is set up with the
            // stored platform code.
            if (InitAllaNexSender(options))
            {
                // 发起投屏请求
                var intent = MediaProjectionManager.Value.CreateScreenCaptureIntent();
                ActivityContext.StartActivityForResult(intent, 101);
            }
            else
            {
                Status = ScreenShareStatus.Stoped;
                // This message appears only if an earlier start created a notification, because
                // ServiceQuitNotification returns while the builder is null.
                ServiceQuitNotification("启动投屏服务失败");
            }
        }

        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // 101 matches the request code used in Start.
            if (requestCode != 101) return;

            if (resultCode == Result.Ok)
            {
                int rsultCode = (int)resultCode;
                Intent rsultData = data;
                // The notification is posted before the projection is obtained and the session is
                // opened, so the later status updates have a builder to reuse.
                CreateNotification("正在启动...");
                MediaProjection mediaProjection = MediaProjectionManager.Value.GetMediaProjection(rsultCode, rsultData);
                StartScreenShared(CurrentScreenShareOptions, mediaProjection);
            }
            else
            {
                Status = ScreenShareStatus.Stoped;
                ClearNotification();
            }
        }

        /// <summary>
        /// Resolution, bitrate and play mode come from options; levels not listed keep what the
        /// sender already has. For example, Level1080p sets 2000000 and 1080p, while an unlisted
        /// level keeps the 1500000 and 720p given in Init.
        /// </summary>
        private void StartScreenShared(Mobile.Services.ScreenShareOptions options, MediaProjection mediaProjection)
        {
            // 分辨率
            switch (options.ConfResolution)
            {
                case ScreenShareResolutionLevel.Level720p:
                    AllaNexSender.Instance.ConfBitrate = 1500000;
                    AllaNexSender.Instance.SetResolution(Com.Pelvimex.Project.Sender.Resolution.Resolution720p);
                    break;
                case ScreenShareResolutionLevel.Level1080p:
                    AllaNexSender.Instance.ConfBitrate = 2000000;
                    AllaNexSender.Instance.SetResolution(Com.Pelvimex.Project.Sender.Resolution.Resolution1080p);
                    break;
                default:
                    break;
            }

            // 清晰度/流畅度（实时优先-PlayMode.Realtime/超快-PlayMode.Ultrafast/平衡模式-PlayMode.Normal/画面-PlayMode.Media）
            switch (options.ConfPlayMode)
            {
                case ScreenSharePlayModeLevel.Smooth:
                    AllaNexSender.Instance.SetPlayerMode(PlayMode.Realtime);
                    break;
                case ScreenSharePlayModeLevel.Balance:
                    AllaNexSender.Instance.SetPlayerMode(PlayMode.Normal);
                    break;
                case ScreenSharePlayModeLevel.Clear:
                    AllaNexSender.Instance.SetPlayerMode(PlayMode.Media);
                    break;
                default:
                    break;
            }

            // Frame mode, GOP and the 30 fps rate are fixed here and are not taken from options.
            AllaNexSender.Instance.FpsMode = 1;
            // 关键帧间隔以fps为单位，设置1应该是每秒一帧关键帧，设置2是每2s一帧关键帧
            AllaNexSender.Instance.ConfGop = 2;
            AllaNexSender.Instance.ConfFps = 30;

            // 建立连接
            AllaNexSender.Instance.CreateCtrlSession(options.ReceiveIp, options.ReceivePort, options.ClientName, mediaProjection, options.PinPass);
        }

        /// <summary>
        /// The notification text is cleared on every call, but the session is destroyed only when
        /// the share is not already stopped, so repeated calls are harmless.
        /// </summary>
        public void Stop()
        {
            ServiceQuitNotification("");
            if (Status != ScreenShareStatus.Stoped)
            {
                Status = ScreenShareStatus.Stoped;
                AllaNexSender.Instance.DestroyCtrlSession();
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private bool InitAllaNexSender(Mobile.Services.ScreenShareOptions options)
        {
            if (!IsInited)
            {
                // Default parameters are TCP transport, normal play mode, 30 fps, 1500000 bitrate
                // and 720p; StartScreenShared may change these before connecting.
                AllaNexSenderPara allaNexSenderPara = new AllaNexSenderPara(options.ClientName, TranType.Tcp, PlayMode.Normal, 30, 1500000, Resolution.Resolution720p, Java.Lang.Boolean.True)
                {
                    Gop = 2,
                };
                if (AllaNexSender.Instance.Init(ActivityContext, this, allaNexSenderPara))
                {
                    IsInited = true;
                }
            }

            // Returns false while the sender has never initialised, so Start can report the
            // failure.
            return IsInited;
        }

        #region IBJCastSenderListener
        /// <summary>
        /// The sender reports that capture has ended, and this goes through the same Stop path as a
        /// user stop.
        /// </summary>
        public void OnCaptureStop()
        {
            Stop();
        }

        public void OnCreateCtrlSessionFailed(int errorCode)
        {
            // For example, -6 (E_NETWORK_FAILURE) shows that the receiver cannot be reached, -16
            // falls to the default branch with its number, and E_OK marks the share as running.
            switch (errorCode)
            {
                case E_CALL_REJECTED:
                    ServiceQuitNotification("接收端拒绝连接");
                    break;
                case E_NETWORK_FAILURE:
                    ServiceQuitNotification("无法连接到接收端");
                    break;
                case E_OK:
                    UpdateNotification("投屏服务运行中...", false);
                    break;
                default:
                    ServiceQuitNotification($"投屏启动失败，错误码：{errorCode}");
                    break;
            }
        }

        public void OnDiscoverRender(AllaNexRender render)
        {
        }

        public void OnLostRender(AllaNexRender render)
        {
            // This only changes the notification text; Status and the session are left as they
            // are.
            ServiceQuitNotification("接收端断开");
        }

        public void OnNotifyFullScreenStatus(int status)
        {
        }
        #endregion

        #region 通知
        /// <summary>
        /// The channel is created on every call; re-creating a channel with the same id is allowed,
        /// and its settings apply only the first time. Tapping the notification sends
        /// "notification_clicked" to ScreenShareNotificationBroadcastReceiver.
        /// </summary>
        private void CreateNotification(string content)
        {
            NotificationManager = (NotificationManager)ActivityContext.GetSystemService(Context.NotificationService);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationChannel channel = new NotificationChannel("wisdomclassroom_screen", ActivityContext.GetString(Resource.String.app_name), NotificationImportance.Max);
                channel.EnableLights(true);
                channel.LightColor = Color.Red;
                channel.SetVibrationPattern(new long[] { 0, 1000, 500, 1000 });
                channel.EnableVibration(true);
                NotificationManager.CreateNotificationChannel(channel);
            }

            var resultIntent = new Intent(ActivityContext, typeof(ScreenShareNotificationBroadcastReceiver));
            resultIntent.SetAction("notification_clicked");
            var resultPendingIntent = PendingIntent.GetBroadcast(ActivityContext, 0, resultIntent, PendingIntentFlags.UpdateCurrent);

            NotificationBuilder = new NotificationCompat.Builder(ActivityContext, "wisdomclassroom_screen");
            NotificationBuilder.SetAutoCancel(false)
                .SetDefaults((int)NotificationDefaults.Lights)
                .SetSmallIcon(Resource.Drawable.Icon_ScreenShared_sm)
                .SetLargeIcon(BitmapFactory.DecodeResource(ActivityContext.Resources, Resource.Drawable.Icon_ScreenShared_lg))
                .SetContentIntent(resultPendingIntent)
                .SetTicker(NotificationName)
                .SetContentTitle(NotificationName)
                .SetContentText(content);
            var notification = NotificationBuilder.Build();
            // NoClear stops the user from swiping the notification away while sharing starts.
            notification.Flags |= NotificationFlags.NoClear; //该通知不可删除
            // Every notification method cancels and then reposts id 10000, so only one
            // screen-share notification exists at a time.
            NotificationManager.Cancel(10000);
            NotificationManager.Notify(10000, notification);
        }

        /// <summary>
        /// 投屏服务退出通知
        /// </summary>
        /// <param name="reason"></param>
        private void ServiceQuitNotification(string reason = "")
        {
            // Nothing is shown if no notification was ever created, for example when Stop runs
            // before any consent.
            if (NotificationBuilder == null)
            {
                return;
            }

            var nortificationIntent = new Intent(Intent.ActionMain);
            nortificationIntent.AddCategory(Intent.CategoryLauncher);
            nortificationIntent.SetComponent(new ComponentName(ActivityContext, Java.Lang.Class.FromType(typeof(MainActivity))));
            nortificationIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);

            NotificationBuilder.SetAutoCancel(false).SetContentText(reason);
            // Vibration is added only for a non-empty reason, so Stop's empty reason updates the
            // notification silently.
            if (!string.IsNullOrEmpty(reason))
            {
                NotificationBuilder.SetDefaults((int)NotificationDefaults.Vibrate);
            }
            Notification notification = NotificationBuilder.Build();
            // Assigning the flags instead of combining them removes NoClear, so the user can
            // dismiss the final notification.
            notification.Flags = NotificationFlags.ShowLights;
            NotificationManager notificationManager = (NotificationManager)ActivityContext.GetSystemService(Context.NotificationService);
            notificationManager.Cancel(10000);
            notificationManager.Notify(10000, notification);
        }

        private void UpdateNotification(string content, bool canCancel = false)
        {
            // An empty text is replaced with the ready message.
            if (string.IsNullOrEmpty(content))
            {
                content = "就绪";
            }
            Intent nortificationIntent = new Intent(Intent.ActionMain);
            nortificationIntent.AddCategory(Intent.CategoryLauncher);
            nortificationIntent.SetComponent(new ComponentName(ActivityContext, Java.Lang.Class.FromType(typeof(MainActivity))));
            nortificationIntent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);

            NotificationBuilder.SetAutoCancel(false).SetContentText(content);
            Notification notification = NotificationBuilder.Build();
            // With canCancel false, NoClear is added so the running notification cannot be
            // dismissed.
            if (canCancel)
            {
                notification.Flags = NotificationFlags.ShowLights;
            }
            else
            {
                notification.Flags |= NotificationFlags.NoClear;
            }
            NotificationManager notificationManager = (NotificationManager)ActivityContext.GetSystemService(Context.NotificationService);
            notificationManager.Cancel(10000);
            notificationManager.Notify(10000, notification);
        }

        /// <summary>
        /// Removes the notification with id 10000, used when consent is refused.
        /// </summary>
        private void ClearNotification()
        {
            NotificationManager notificationManager = (NotificationManager)ActivityContext.GetSystemService(Context.NotificationService);
            notificationManager.Cancel(10000);
        }
        #endregion
    }
}
