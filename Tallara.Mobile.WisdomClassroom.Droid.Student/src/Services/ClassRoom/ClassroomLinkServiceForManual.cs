/*
 * Drives a classroom connection for the student app through a ClassRoomContext, moving a
 * step-based link state kept in a ClassroomLinkStatusWrapper and mirroring it in one ongoing
 * Android notification. Init must run first: it resolves services, builds the context with
 * callbacks for app messages, service messages, connection changes, step changes and route tables,
 * and creates the request view on the UI thread. StartLink records and persists the option and
 * starts the wrapper, whose status checks call back into CurrentStatus_OnStatusCheck; that handler
 * checks the server, checks Wi-Fi, connects messaging and pings once connected, going back to the
 * target check when a ping fails. When the server check fails the request view opens, and its
 * continue and stop callbacks resume or end the link; StopLink clears the option, the stored copy,
 * the notification and the context state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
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
    public class ClassroomLinkServiceForManual : IClassroomLinkService,
        ISingletonDependency
    {
        #region 基础成员
        /// <summary>
        /// 课堂内互动服务
        /// </summary>
        private IClassroomInteractManagerService InteractManagerService;
        /// <summary>
        /// Top activity captured in Init; it is the Android context for notifications, broadcasts
        /// and UI-thread work, and nothing here reassigns it afterwards.
        /// </summary>
        private Activity ActivityContext;
        private ClassRoomContext ClassRoom;
        /// <summary>
        /// Created on the UI thread in Init with StopLink and ContainueConnect as its callbacks;
        /// its IsShowing state decides whether CurrentStatus_OnStatusCheck starts a server check.
        /// </summary>
        private ClassroomLinkWifiRequestConnectView LinkStatusView;
        /// <summary>
        /// Option of the running link, or null when none runs; StopLink treats null as already
        /// stopped.
        /// </summary>
        private ClassroomLinkOption CurrentClassroomLinkOption;
        private IUserDataStorageService UserDataStorageService;
        private ISecureStorageService SecureStorageService;

        /// <summary>
        /// 全局状态包装
        /// </summary>
        private ClassroomLinkStatusWrapper CurrentStatus = new ClassroomLinkStatusWrapper(6);

        /// <summary>
        /// Last connection value that produced a notification update; it starts false, so the first
        /// true report updates the notification while an initial false does nothing.
        /// </summary>
        private bool LastConnected;

        public ClassroomLinkServiceForManual()
        {
        }

        public void Init()
        {
            ActivityContext = DependencyResolver.Resolve<IMvxAndroidCurrentTopActivity>()?.Activity;
            UserDataStorageService = DependencyResolver.Resolve<IUserDataStorageService>();
            SecureStorageService = DependencyResolver.Resolve<ISecureStorageService>();
            // The two constructor arguments carry app and service messages, and the property
            // callbacks feed connection and step changes into the wrapper and route data into the
            // route table.
            ClassRoom = new ClassRoomContext(ClassRoomReceiveAppMessage, ClassRoomReceiveServiceMessage)
            {
                ConnectStatusChanged = ClassroomLink_ConnectStatusChanged,
                LinkStepStatusChanged = ClassRoom_LinkStepStatusChanged,
                RouteTableChanged = RouteTableChanged
            };
            // RunOnUiThread runs the lambda at once when already on the UI thread and otherwise
            // posts it, so LinkStatusView can still be null right after Init returns on a
            // background thread.
            ActivityContext.RunOnUiThread(() =>
            {
                this.LinkStatusView = new ClassroomLinkWifiRequestConnectView(StopLink, ContainueConnect);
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
            // The wrapper receives every report, but the notification changes only on a transition
            // and only while the link is started; example: reports true, true, false give one
            // connected update followed by one connecting update.
            CurrentStatus.UpdateConnectStatus(isConnected);
            if (isConnected != LastConnected)
            {
                LastConnected = isConnected;
                // Only started links touch the notification; StartLink creates the notification
                // builder before it starts the wrapper, so UpdateNotification has a builder here.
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
        /// Maps the step to a connection flag, where any index at or past
        /// StartMessageConnectCheckFinish counts as connected, and pushes that flag before the step
        /// is recorded in the wrapper.
        /// </summary>
        private void ClassRoom_LinkStepStatusChanged(int stepIndex, string errorMessage)
        {
            ClassroomLink_ConnectStatusChanged(stepIndex >= ClassroomLinkStep.StartMessageConnectCheckFinish);
            CurrentStatus.UpdateStep(stepIndex, errorMessage);
        }

        /// <summary>
        /// Relays each wrapper status change to StatusChanged; nothing happens when no listener is
        /// set.
        /// </summary>
        private void CurrentStatus_OnChanged(ClassroomLinkStatusInfo statusInfo)
        {
            StatusChanged?.Invoke(statusInfo);
        }

        /// <summary>
        /// Route data from the context goes to the route table service under the "classroom" key;
        /// the service is resolved anew on each call.
        /// </summary>
        private void RouteTableChanged(IDictionary<string, string> routeData)
        {
            DependencyResolver.Resolve<IRouteTableService>().Update(routeData, "classroom");
        }

        #endregion 连接状态

        /// <summary>
        /// Number of status checks since the last status log; it times the log line and spaces out
        /// pings in the Connected step.
        /// </summary>
        private int CurrentStatus_OnStatusCheck_Count;

        /// <summary>
        /// Each call handles the current step once: steps 0 to 4 are moved to the target check, the
        /// target check probes the server, router steps verify Wi-Fi, the target and subscribe
        /// steps connect messaging, and the connected step pings. When the link is not started it
        /// only removes the notification.
        /// </summary>
        private void CurrentStatus_OnStatusCheck(ClassroomLinkStatusInfo status)
        {
            //输出当前连接状态
            if (CurrentStatus_OnStatusCheck_Count > 60)
            {
                // The status line goes through ClassRoomReceiveAppMessage, so besides the debug
                // console it also reaches the interaction manager and OnAppMessageReceive whenever
                // a receiver is registered.
                ClassRoomReceiveAppMessage($"IsStarted={status.IsStarted}, IsConnected={status.IsConnected}, Step={status.StepIndex}/{status.StepCount}, ErrorMessage={status.ErrorMessage}, ServerIp={status.LinkOption?.ServerIp}");
                CurrentStatus_OnStatusCheck_Count = 0;
            }
            CurrentStatus_OnStatusCheck_Count++;

            if (status.IsStarted)
            {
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
                        //显示等待连接窗口
                        if (!this.LinkStatusView.IsShowing)
                        {
                            // While the request view is open this step does nothing, and its
                            // continue callback decides the next move. The server check runs on a
                            // thread-pool task: success moves to TryConnectRouter, and failure
                            // opens the view with the current option.
                            AsyncRunner.Run(Task.Run(async () =>
                             {
                                 if (await ClassRoom.CheckServerAsync(CurrentClassroomLinkOption))
                                 {
                                     CurrentStatus.UpdateStep(ClassroomLinkStep.TryConnectRouter, null);
                                 }
                                 else if (!this.LinkStatusView.IsShowing)
                                 {
                                     this.LinkStatusView.Show(CurrentClassroomLinkOption);
                                 }
                             }));
                        }
                        break;

                    case ClassroomLinkStep.TryConnectRouter:
                    case ClassroomLinkStep.ConnectRouter:
                        //检查wifi是否连接
                        AsyncRunner.Run(ClassRoom.WifiConnectCheck(CurrentClassroomLinkOption));
                        break;

                    // The target step and the subscribe step both just call ConnectMessage.
                    case ClassroomLinkStep.TryConnectTarget:
                        ClassRoom.ConnectMessage();
                        break;

                    case ClassroomLinkStep.SubscribeMessage:
                        ClassRoom.ConnectMessage();
                        break;

                    case ClassroomLinkStep.Connected:
                        // The count is read before its increment, so Ping runs only when it is 0,
                        // 5, 10 and so on, and && skips it on the other checks. A failed ping
                        // clears the connection and returns to the target check with a reconnect
                        // message. Any other check in this step hides the request view.
                        if (CurrentStatus_OnStatusCheck_Count % 5 == 0 && !ClassRoom.Ping())
                        {
                            CurrentStatus.UpdateConnectStatus(false);
                            CurrentStatus.UpdateStep(ClassroomLinkStep.CheckConnectTarget, "消息服务重连");
                        }
                        else
                        {
                            this.LinkStatusView.Hide();
                        }
                        break;

                    default:
                        break;
                }
            }
            else
            {
                ClearNotification();
            }
        }

        /// <summary>
        /// Continue callback of the request view. It reruns the server check on a thread-pool task,
        /// moves to TryConnectRouter on success, and passes the result to the view either way, so
        /// the callback runs off the UI thread.
        /// </summary>
        private void ContainueConnect(Action<bool> callback)
        {
            AsyncRunner.Run(Task.Run(async () =>
            {
                bool result = await ClassRoom.CheckServerAsync(CurrentClassroomLinkOption);
                if (result)
                {
                    CurrentStatus.UpdateStep(ClassroomLinkStep.TryConnectRouter, null);
                }
                callback.Invoke(result);
            }));
        }

        #region 课堂新消息事件

        /// <summary>
        /// 收到APP消息
        /// </summary>
        /// <param name="text"></param>
        private bool ClassRoomReceiveAppMessage(string text)
        {
            System.TallaraConsole.Debug.Post($"向小程序发送消息：{text}");
            // Returns true whenever a receiver is registered, even if the interaction manager
            // consumed the text. With no receiver it returns false and the text reaches neither
            // handler.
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
            // Service messages are passed on as a broadcast through the captured activity context.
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
        /// Disposes the context once and nulls it, so a second Dispose does nothing.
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
            // The manager is kept in a field here, while the other notification methods fetch it
            // again themselves.
            NotificationManager = (NotificationManager)ActivityContext.GetSystemService(Android.Content.Context.NotificationService);

            // Notification channels exist only on Android 8.0 (API 26) and later; on older
            // versions the channel id given to the builder is ignored.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var NotificationChannel = new NotificationChannel("wisdomclassroom_message", ActivityContext.GetString(Resource.String.app_name), NotificationImportance.Max);
                NotificationChannel.EnableLights(true);
                NotificationChannel.LightColor = (int)Android.Graphics.Color.Red;
                // Vibration pattern: wait 0 ms, vibrate 1000 ms, pause 500 ms, vibrate 1000 ms.
                NotificationChannel.SetVibrationPattern(new long[] { 0, 1000, 500, 1000 });
                NotificationChannel.EnableVibration(true);
                NotificationManager.CreateNotificationChannel(NotificationChannel);
            }

            // The builder stays in a field and is reused by UpdateNotification and
            // ServiceQuitNotification, so this method must run before either of them.
            NotificationBuilder = new AndroidX.Core.App.NotificationCompat.Builder(ActivityContext, "wisdomclassroom_message");
            NotificationBuilder.SetAutoCancel(false)
                .SetDefaults((int)NotificationDefaults.Lights)
                .SetSmallIcon(Resource.Drawable.Icon_ScreenShared_sm)
                .SetLargeIcon(Android.Graphics.BitmapFactory.DecodeResource(ActivityContext.Resources, Resource.Drawable.Icon_ScreenShared_lg))
                .SetTicker(NotificationName)
                .SetContentTitle(NotificationName)
                .SetContentText(content);
            Notification notification = NotificationBuilder.Build();
            // NoClear keeps the notification from being removed by the user's clear-all action.
            notification.Flags |= NotificationFlags.NoClear;
            // Every notification method here uses id 10001, so at most one such notification
            // exists, and each call replaces it.
            NotificationManager.Cancel(10001);
            NotificationManager.Notify(10001, notification);
        }

        /// <summary>
        /// Rewrites the shared notification with the reason text, adding vibration defaults when a
        /// reason is given; those settings stay on the shared builder for later builds.
        /// </summary>
        private void ServiceQuitNotification(string reason = "")
        {
            var intent = new Android.Content.Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryLauncher);
            intent.SetComponent(new ComponentName(ActivityContext, Java.Lang.Class.FromType(typeof(MainActivity))));
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ResetTaskIfNeeded);

            NotificationBuilder.SetAutoCancel(false).
                SetContentText(reason);
            if (!string.IsNullOrEmpty(reason))
            {
                NotificationBuilder.SetDefaults((int)NotificationDefaults.Vibrate);
            }
            // Assigning ShowLights replaces all flags and drops NoClear, so the user can dismiss
            // this notification.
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
            // Null or empty content falls back to "就绪".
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
            // With canCancel the flags are replaced by ShowLights so the notification can be
            // cleared; otherwise NoClear is added to the flags the builder produced.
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
            // Removes the notification by its fixed id; cancelling when none is shown has no
            // effect.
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
            // A different option stops the old link first; an equal option skips the stop and
            // restarts the wrapper with it.
            if (CurrentClassroomLinkOption != null && !option.Equals(CurrentClassroomLinkOption))
            {
                StopLink();
            }
            // The notification is created before the wrapper starts, so its builder exists before
            // any started-state update needs it.
            CreateNotification("正在连接...");
            CurrentClassroomLinkOption = option;
            CurrentStatus.Start(option);
            // The option is saved as JSON for TryRestore; the connection refresh that follows
            // changes the notification only if the current state differs from LastConnected.
            UserDataStorageService.Set(LastJoinClassroomOption, JsonConvert.SerializeObject(option));
            //更新最新连接状态
            ClassroomLink_ConnectStatusChanged(CurrentStatus.Status.IsConnected);
            System.TallaraConsole.Debug.Show();
        }

        /// <summary>
        /// Link停止并清理
        /// </summary>
        public void StopLink()
        {
            // A null option means nothing is running, so repeated calls return here; the field is
            // cleared before cleanup, so a call made again during cleanup also returns early.
            if (CurrentClassroomLinkOption == null)
            {
                return;
            }
            CurrentClassroomLinkOption = null;
            // An exception is logged and ends cleanup, so the steps after the failing one are
            // skipped.
            try
            {
                CurrentStatus.Stop();
                ClassRoom.Cancel();
                ClassRoom.Close();
                ClearNotification();
                LinkStatusView.Hide();
                // Removing the stored option keeps TryRestore from restarting this link.
                UserDataStorageService.Remove(LastJoinClassroomOption);
                System.TallaraConsole.Debug.Hide();
            }
            catch (Exception ex)
            {
                System.TallaraConsole.WriteLine("StopLink 错误：{0}", ex.Message);
            }
        }

        /// <summary>
        /// Runs the wrapper's TimeCheck before reading, so callers get the status after that check.
        /// </summary>
        public ClassroomLinkStatusInfo GetStatus()
        {
            CurrentStatus.TimeCheck();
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
        /// Storage key for the last started option: StartLink writes it, StopLink removes it and
        /// TryRestore reads it.
        /// </summary>
        private const string LastJoinClassroomOption = "App-LastJoinClassroomOption";

        /// <summary>
        /// 尝试恢复上次状态
        /// </summary>
        public ClassroomLinkOption TryRestore()
        {
            // A started link is not restarted; listeners get its current status again and its
            // option is returned. Otherwise a saved option is deserialized and restarted through
            // StartLink, and with nothing saved the result is null.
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
            // A null token is cached as null but stored as an empty string; SetAsync is not
            // awaited, so the write can finish after this method returns.
            AccessTokenValue = token;
            SecureStorageService.SetAsync(AccessTokenKey, token ?? string.Empty);
        }

        /// <summary>
        /// 获取链接令牌
        /// </summary>
        public string GetAccessToken()
        {
            // The cache is loaded from secure storage only while it is null or empty, and
            // GetResult blocks the calling thread until the read completes.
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
            // The error callback is empty, so any error message passed to it is dropped.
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
