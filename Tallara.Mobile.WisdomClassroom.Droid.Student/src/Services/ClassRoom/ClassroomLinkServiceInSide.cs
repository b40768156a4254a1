/*
 * Runs a classroom connection for the student app through a ClassRoomContext, moving a step-based
 * link state kept in a ClassroomLinkStatusWrapper while a status view shows each step and one
 * ongoing Android notification reports connection changes. Init must run first: it resolves
 * services, builds the context with message, connection, step and route-table callbacks, and
 * creates the status view on the UI thread with StopLink as its stop action. StartLink resets and
 * shows the view, persists the option and starts the wrapper; each status check then handles the
 * current step by joining Wi-Fi, checking it, connecting messaging, and pinging once connected. A
 * failed ping sends the link back to the router step and reopens the view, and StopLink tears
 * everything down and forgets the saved option.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;

using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Core.Threading;
using Tallara.Mobile.Services;

using MvvmCross.Platforms.Android;

using Newtonsoft.Json;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    /// <summary>
    /// 课堂连接服务,基于MqttNet的MQTT课堂连接服务
    /// </summary>
    public class ClassroomLinkServiceInSide : IClassroomLinkService,
        ISingletonDependency
    {
        #region 基础成员

        /// <summary>
        /// 课堂内互动服务
        /// </summary>
        private IClassroomInteractManagerService InteractManagerService;
        /// <summary>
        /// Top activity captured in Init; it is the context for the status view, notifications and
        /// broadcasts, and nothing here reassigns it afterwards.
        /// </summary>
        private Activity ActivityContext;
        private ClassRoomContext ClassRoom;
        /// <summary>
        /// Step display built on the UI thread in Init; both the context's step callback and each
        /// status check update it.
        /// </summary>
        private ClassroomLinkStatusView LinkStatusView;
        /// <summary>
        /// Option of the running link; StopLink sets it back to null.
        /// </summary>
        private ClassroomLinkOption CurrentClassroomLinkOption;
        private IUserDataStorageService UserDataStorageService;
        private ISecureStorageService SecureStorageService;

        /// <summary>
        /// 全局状态包装
        /// </summary>
        private ClassroomLinkStatusWrapper CurrentStatus = new ClassroomLinkStatusWrapper(6);

        /// <summary>
        /// Connection value that last produced a notification update; it starts false.
        /// </summary>
        private bool LastConnected;

        public ClassroomLinkServiceInSide()
        {
        }

        public void Init()
        {
            ActivityContext = DependencyResolver.Resolve<IMvxAndroidCurrentTopActivity>()?.Activity;
            UserDataStorageService = DependencyResolver.Resolve<IUserDataStorageService>();
            SecureStorageService = DependencyResolver.Resolve<ISecureStorageService>();
            // The constructor arguments carry app and service messages, and the property callbacks
            // route connection, step and route-table changes back into this class.
            ClassRoom = new ClassRoomContext(ClassRoomReceiveAppMessage, ClassRoomReceiveServiceMessage)
            {
                ConnectStatusChanged = ClassroomLink_ConnectStatusChanged,
                LinkStepStatusChanged = ClassRoom_LinkStepStatusChanged,
                RouteTableChanged = RouteTableChanged
            };
            // RunOnUiThread runs the lambda at once on the UI thread and posts it otherwise, so
            // LinkStatusView can still be null right after Init returns on a background thread.
            ActivityContext.RunOnUiThread(() =>
            {
                this.LinkStatusView = new ClassroomLinkStatusView(ActivityContext, StopLink);
            });
            //业务处理
            CurrentStatus.OnStatusCheck = CurrentStatus_OnStatusCheck;
            CurrentStatus.OnChanged = CurrentStatus_OnChanged;
            InteractManagerService = DependencyResolver.Resolve<IClassroomInteractManagerService>();
        }

        #endregion 基础成员

        #region 连接状态

        /// <summary>
        /// Mqtt连接状态改变事件处理
        /// </summary>
        /// <param name="isConnected"></param>
        private void ClassroomLink_ConnectStatusChanged(bool isConnected)
        {
            // Every report reaches the wrapper and every true report hides the view. The
            // notification changes only when the value differs from LastConnected while the link
            // is started; example: true, true gives two hides and one notification update.
            CurrentStatus.UpdateConnectStatus(isConnected);
            if (isConnected)
            {
                LinkStatusView.Hide();
            }
            if (isConnected != LastConnected)
            {
                LastConnected = isConnected;
                // Only started links touch the notification; StartLink creates the builder before
                // it starts the wrapper.
                if (CurrentStatus.Status.IsStarted)
                {
                    if (isConnected)
                    {
                        if (CurrentStatus.Status.LinkOption != null)
                        {
                            UpdateNotification("已连接到：" + CurrentStatus.Status.LinkOption.ServerIp);
                        }
                        else
                        {
                            UpdateNotification("已连接");
                        }
                    }
                    else
                    {
                        UpdateNotification("正在连接...");
                    }
                }
            }
        }

        /// <summary>
        /// The step is turned into a connection flag (connected at or past
        /// StartMessageConnectCheckFinish), then recorded in the wrapper and shown on the view.
        /// </summary>
        private void ClassRoom_LinkStepStatusChanged(int stepIndex, string errorMessage)
        {
            ClassroomLink_ConnectStatusChanged(stepIndex >= ClassroomLinkStep.StartMessageConnectCheckFinish);
            CurrentStatus.UpdateStep(stepIndex, errorMessage);
            LinkStatusView.UpdateStep(stepIndex, errorMessage);
        }

        /// <summary>
        /// Forwards each wrapper status change to StatusChanged when a listener is set.
        /// </summary>
        private void CurrentStatus_OnChanged(ClassroomLinkStatusInfo statusInfo)
        {
            StatusChanged?.Invoke(statusInfo);
        }

        /// <summary>
        /// Route data goes to the route table service under the "classroom" key.
        /// </summary>
        private void RouteTableChanged(IDictionary<string, string> routeData)
        {
            DependencyResolver.Resolve<IRouteTableService>().Update(routeData, "classroom");
        }

        #endregion 连接状态

        /// <summary>
        /// When started, each check first shows the current step on the view and then acts on it.
        /// Steps 0 to 4 jump to CheckConnectTarget, the target step starts a Wi-Fi join, the router
        /// steps start a Wi-Fi check, the target and subscribe steps connect messaging, and the
        /// connected step pings.
        /// </summary>
        private void CurrentStatus_OnStatusCheck(ClassroomLinkStatusInfo status)
        {
            if (status.IsStarted)
            {
                LinkStatusView.UpdateStep(status.StepIndex, null);
                switch (status.StepIndex)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        CurrentStatus.UpdateStep(ClassroomLinkStep.CheckConnectTarget, null);
                        break;

                    case ClassroomLinkStep.CheckConnectTarget:
                        //显示wifi密码输入窗口
                        AsyncRunner.Run(ClassRoom.ConnectWifi(CurrentClassroomLinkOption));
                        break;

                    case ClassroomLinkStep.TryConnectRouter:
                    case ClassroomLinkStep.ConnectRouter:
                        //检查wifi是否连接
                        AsyncRunner.Run(ClassRoom.WifiConnectCheck(CurrentClassroomLinkOption));
                        break;

                    // The target and subscribe steps both just call ConnectMessage.
                    case ClassroomLinkStep.TryConnectTarget:
                        ClassRoom.ConnectMessage();
                        break;

                    case ClassroomLinkStep.SubscribeMessage:
                        ClassRoom.ConnectMessage();
                        break;

                    case ClassroomLinkStep.Connected:
                        // Pings on every check in this step. A failed ping clears the connection,
                        // returns to ConnectRouter with a reconnect message and shows the view
                        // with false, while a good ping hides the view.
                        if (!ClassRoom.Ping())
                        {
                            CurrentStatus.UpdateConnectStatus(false);
                            CurrentStatus.UpdateStep(ClassroomLinkStep.ConnectRouter, "消息服务重连");
                            LinkStatusView.Show(false);
                        }
                        else
                        {
                            LinkStatusView.Hide();
                        }
                        break;

                    default:
                        break;
                }
            }
            else
            {
                //详细状态设置展示窗口
                LinkStatusView.Hide();
                // A stopped link hides the view and removes the notification on every check.
                ClearNotification();
            }
        }

        #region 课堂新消息事件

        /// <summary>
        /// 收到APP消息
        /// </summary>
        /// <param name="text"></param>
        private bool ClassRoomReceiveAppMessage(string text)
        {
            // Returns true whenever a receiver is set, even if the interaction manager consumed
            // the text; with no receiver it returns false and neither handler sees the text.
            if (OnAppMessageReceive != null)
            {
                if (!InteractManagerService.MessageHandler(text))
                {
                    OnAppMessageReceive.Invoke(text);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 收到ServiceQuit消息，服务停止广播
        /// </summary>
        /// <param name="text"></param>
        private void ClassRoomReceiveServiceMessage(string text)
        {
            // Service messages go out as a broadcast through the captured activity context.
            ClassRoomServiceMessageBroadcast.SendBroadcast(ActivityContext, text);
        }

        /// <summary>
        ///  收到APP消息的回调
        /// </summary>
        public Action<string> OnAppMessageReceive { get; set; }

        #endregion 课堂新消息事件

        #region 服务状态

        /// <summary>
        /// 状态监测方法
        /// </summary>
        public Action<ClassroomLinkStatusInfo> StatusChanged { get; set; }

        /// <summary>
        /// Disposes the context once and nulls it; a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (ClassRoom != null)
            {
                ClassRoom.Dispose();
                ClassRoom = null;
            }
        }

        #region 通知栏管理

        private const string NotificationName = "课堂消息服务";
        private NotificationManager NotificationManager;
        private AndroidX.Core.App.NotificationCompat.Builder NotificationBuilder;

        /// <summary>
        /// 创建通知
        /// </summary>
        /// <param name="content"></param>
        private void CreateNotification(string content)
        {
            // Kept in a field here; the other notification methods look the manager up again.
            NotificationManager = (NotificationManager)ActivityContext.GetSystemService(Android.Content.Context.NotificationService);

            // Channels exist only on Android 8.0 (API 26) and later; on older versions the builder
            // ignores the channel id.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var NotificationChannel = new NotificationChannel("wisdomclassroom_message", ActivityContext.GetString(Resource.String.app_name), NotificationImportance.Max);
                NotificationChannel.EnableLights(true);
                NotificationChannel.LightColor = (int)Android.Graphics.Color.Red;
                // Pattern: wait 0 ms, vibrate 1000 ms, pause 500 ms, vibrate 1000 ms.
                NotificationChannel.SetVibrationPattern(new long[] { 0, 1000, 500, 1000 });
                NotificationChannel.EnableVibration(true);
                NotificationManager.CreateNotificationChannel(NotificationChannel);
            }

            // The builder field is shared with UpdateNotification and ServiceQuitNotification, so
            // this method must run before them.
            NotificationBuilder = new AndroidX.Core.App.NotificationCompat.Builder(ActivityContext, "wisdomclassroom_message");
            NotificationBuilder.SetAutoCancel(false)
                .SetDefaults((int)NotificationDefaults.Lights)
                .SetSmallIcon(Resource.Drawable.Icon_ScreenShared_sm)
                .SetLargeIcon(BitmapFactory.DecodeResource(ActivityContext.Resources, Resource.Drawable.Icon_ScreenShared_lg))
                .SetTicker(NotificationName)
                .SetContentTitle(NotificationName)
                .SetContentText(content);
            Notification notification = NotificationBuilder.Build();
            // NoClear keeps the user's clear-all action from removing the notification.
            notification.Flags |= NotificationFlags.NoClear;
            // All notification methods here share id 10001, so each call replaces the single
            // notification.
            NotificationManager.Cancel(10001);
            NotificationManager.Notify(10001, notification);
        }

        /// <summary>
        /// Rewrites the shared notification with the reason and adds vibration defaults when a
        /// reason is given; those builder settings carry into later builds.
        /// </summary>
        private void ServiceQuitNotification(string reason = "")
        {
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionMain);
            intent.AddCategory(Android.Content.Intent.CategoryLauncher);
            intent.SetComponent(new ComponentName(ActivityContext, Java.Lang.Class.FromType(typeof(MainActivity))));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);

            NotificationBuilder.SetAutoCancel(false).
                SetContentText(reason);
            if (!string.IsNullOrEmpty(reason))
            {
                NotificationBuilder.SetDefaults((int)NotificationDefaults.Vibrate);
            }
            // Assigning ShowLights replaces all flags, dropping NoClear so the notification can be
            // dismissed.
            Notification notification = NotificationBuilder.Build();
            //设置为可清楚
            notification.Flags = NotificationFlags.ShowLights;

            NotificationManager notificationManager = (NotificationManager)ActivityContext.GetSystemService(Android.Content.Context.NotificationService);
            notificationManager.Cancel(10001);
            notificationManager.Notify(10001, notification);
        }

        /// <summary>
        /// 更新通知内容
        /// </summary>
        /// <param name="content"></param>
        private void UpdateNotification(string content, bool canCancel = false)
        {
            // Null or empty content becomes "就绪".
            if (string.IsNullOrEmpty(content))
            {
                content = "就绪";
            }
            Android.Content.Intent intent = new Android.Content.Intent(Android.Content.Intent.ActionMain);
            intent.AddCategory(Android.Content.Intent.CategoryLauncher);
            intent.SetComponent(new ComponentName(ActivityContext, Java.Lang.Class.FromType(typeof(MainActivity))));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);

            NotificationBuilder.SetAutoCancel(false).
                SetContentText(content);

            Notification notification = NotificationBuilder.Build();
            // canCancel swaps all flags for ShowLights; otherwise NoClear is added to the built
            // flags.
            if (canCancel)
            {
                notification.Flags = NotificationFlags.ShowLights;
            }
            else
            {
                notification.Flags |= NotificationFlags.NoClear;
            }

            NotificationManager notificationManager = (NotificationManager)ActivityContext.GetSystemService(Android.Content.Context.NotificationService);
            notificationManager.Cancel(10001);
            notificationManager.Notify(10001, notification);
        }

        /// <summary>
        /// 清除通知
        /// </summary>
        private void ClearNotification()
        {
            // Removes the notification by its fixed id; this has no effect when none is shown.
            NotificationManager notificationManager = (NotificationManager)ActivityContext.GetSystemService(Android.Content.Context.NotificationService);
            notificationManager.Cancel(10001);
        }

        #endregion 通知栏管理

        #endregion 服务状态

        #region 单项操作

        /// <summary>
        /// 开启Link
        /// </summary>
        /// <param name="option"></param>
        public void StartLink(ClassroomLinkOption option)
        {
            // A different option stops the old link first; an equal option restarts the wrapper
            // without stopping.
            if (CurrentClassroomLinkOption != null && !option.Equals(CurrentClassroomLinkOption))
            {
                StopLink();
            }
            // The notification builder and a freshly reset, visible view are in place before the
            // wrapper starts.
            CreateNotification("正在连接...");
            LinkStatusView.Reset();
            LinkStatusView.Show(true);
            CurrentClassroomLinkOption = option;
            // The option is saved as JSON under LastJoinClassroomOption for TryRestore.
            CurrentStatus.Start(option); UserDataStorageService.Set(LastJoinClassroomOption, JsonConvert.SerializeObject(option));
        }

        /// <summary>
        /// Link停止并清理
        /// </summary>
        public void StopLink()
        {
            // There is no early return: every call clears the option and runs the full teardown,
            // even when no link is running.
            CurrentClassroomLinkOption = null;
            // The stored option is removed first, so it is forgotten even if a later step throws;
            // an exception is logged and skips the remaining steps.
            try
            {
                UserDataStorageService.Remove(LastJoinClassroomOption);
                CurrentStatus.Stop();
                LinkStatusView.Hide();
                ClassRoom.Cancel();
                ClassRoom.Close();
                ClearNotification();
            }
            catch (Exception ex)
            {
                System.TallaraConsole.WriteLine("StopLink 错误：{0}", ex.Message);
            }
        }

        /// <summary>
        /// Returns the wrapper's status as it stands, with no extra check.
        /// </summary>
        public ClassroomLinkStatusInfo GetStatus()
        {
            return CurrentStatus.Status;
        }

        /// <summary>
        /// 订阅消息
        /// </summary>
        /// <param name="topics"></param>
        public void Subscribe(IEnumerable<string> topics)
        {
            ClassRoom.Subscribe(topics);
        }

        /// <summary>
        /// 取消订阅消息
        /// </summary>
        /// <param name="topics"></param>
        public void Unsubscribe(IEnumerable<string> topics)
        {
            ClassRoom.Unsubscribe(topics);
        }

        /// <summary>
        /// Key for the last started option: StartLink writes it, StopLink removes it and TryRestore
        /// reads it.
        /// </summary>
        private const string LastJoinClassroomOption = "App-LastJoinClassroomOption";

        /// <summary>
        /// 尝试恢复上次状态
        /// </summary>
        public ClassroomLinkOption TryRestore()
        {
            // A started link is only re-announced through StatusChanged, and its option is
            // returned; otherwise a saved option is deserialized and started again, and with
            // nothing saved the result is null.
            if (CurrentStatus.Status.IsStarted)
            {
                StatusChanged?.Invoke(CurrentStatus.Status);
                return CurrentStatus.Status.LinkOption;
            }
            else
            {
                //从存储读取
                string text = UserDataStorageService.Get(LastJoinClassroomOption);
                if (!string.IsNullOrEmpty(text))
                {
                    ClassroomLinkOption option = JsonConvert.DeserializeObject<ClassroomLinkOption>(text);
                    StartLink(option);
                    return option;
                }
            }
            return null;
        }
        private const string AccessTokenKey = "ClassroomRuntimeAccessToken";

        private string AccessTokenValue;

        /// <summary>
        /// 设置链接令牌
        /// </summary>
        /// <param name="token"></param>
        public void SetAccessToken(string token = null)
        {
            // A null token is cached as null but written as an empty string; the SetAsync write is
            // not awaited.
            AccessTokenValue = token;
            SecureStorageService.SetAsync(AccessTokenKey, token ?? string.Empty);
        }

        /// <summary>
        /// 获取链接令牌
        /// </summary>
        public string GetAccessToken()
        {
            // Reads secure storage only while the cache is null or empty, blocking the caller
            // until the read completes.
            if (string.IsNullOrEmpty(AccessTokenValue))
            {
                AccessTokenValue = SecureStorageService.GetAsync(AccessTokenKey).GetAwaiter().GetResult();
            }
            return AccessTokenValue;
        }

        #endregion 单项操作

        #region 课堂内互动管理，进入退出直播等

        /// <summary>
        /// 进入直播
        /// </summary>
        public void JoinLesson(ClassroomInteractOption option)
        {
            // Join errors passed to this empty callback are dropped.
            InteractManagerService.JoinLesson(option, (string errorMessage) =>
             {
             });
        }

        /// <summary>
        /// 离开直播
        /// </summary>
        public void LeaveLesson()
        {
            InteractManagerService.LeaveLesson();
        }

        #endregion 课堂内互动管理，进入退出直播等
    }
}
