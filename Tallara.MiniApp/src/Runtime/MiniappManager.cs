/*
 * Keeps the list of running mini app contexts and fans notifications out to them. Register creates
 * a MiniappContext, adds it and broadcasts a MiniappChanged START event. Unregister removes the
 * context, broadcasts STOP, disposes it, and deactivates the screen lock service when the last one
 * goes. Classroom link messages and status changes, like these lifecycle events, become scripts
 * via BridgeMessageBus and pass through a DelayMessageQueue. The queue is paused or resumed from
 * the contexts' pause state and open file viewers, and what it delivers is run in every registered
 * context on the main thread.
 */
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using MvvmCross.Navigation.EventArguments;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;

namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 小应用容器
    /// </summary>
    public class MiniappManager : IMiniappManager, IMiniappNavigation, IDisposable, IMiniappContextRegister, ISingletonDependency
    {
        private readonly IMiniappLauncher MiniappLauncher;
        private readonly IMiniappPackageManager PackageManager;
        private readonly IBridgeEventHandlerController BridgeHandlerController;
        private readonly IClassroomLinkService ClassroomLinkService;

        /// <summary>
        /// The registry of live contexts. In this class only Register and Unregister change it, and
        /// it is read both for broadcasts and for the pause decision.
        /// </summary>
        private readonly List<IMiniappContext> MiniappContextList = new List<IMiniappContext>();
        private readonly Type MiniAppRunnerViewModelType = typeof(Tallara.MiniApp.Views.MiniAppRunnerViewModel);
        /// <summary>
        /// Messages it delivers arrive at MiniappDelayMessageQueueMessage, which the constructor
        /// wires as its OnMessage.
        /// </summary>
        private readonly DelayMessageQueue MiniappDelayMessageQueue = new DelayMessageQueue();
        /// <summary>
        /// Resolved lazily on the first pause check rather than injected through the constructor.
        /// </summary>
        private IFileViewerService FileViewerService;
        /// <summary>
        /// Last seen IsStarted value, used to detect the change from started to stopped.
        /// </summary>
        private bool ClassroomLinkServiceIsStarted = false;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="miniappLauncher"></param>
        /// <param name="packageManager"></param>
        /// <param name="bridgeHandlerController"></param>
        /// <param name="classroomLinkService"></param>
        public MiniappManager(
            IMiniappLauncher miniappLauncher,
            IMiniappPackageManager packageManager,
            IBridgeEventHandlerController bridgeHandlerController,
            IClassroomLinkService classroomLinkService
            )
        {
            MiniappLauncher = miniappLauncher;
            PackageManager = packageManager;
            BridgeHandlerController = bridgeHandlerController;
            ClassroomLinkService = classroomLinkService;
            // Assignment replaces any handlers previously set on the link service, so this manager
            // becomes its only receiver of app messages and status changes.
            ClassroomLinkService.OnAppMessageReceive = ClassroomLinkService_OnAppMessageReceive;
            ClassroomLinkService.StatusChanged = ClassroomLinkService_StatusChange;

            MiniappDelayMessageQueue.OnMessage = MiniappDelayMessageQueueMessage;
        }

        /// <summary>
        /// 可能因为系统原因被关闭时，关闭小应用运行时
        /// </summary>
        private void NavigationService_BeforeClose(object sender, IMvxNavigateEventArgs e)
        {
            // Only close navigations of a MiniAppRunnerViewModel that still holds a context are
            // acted on. That context is closed, and any error is only logged.
            if (e.Mode == MvvmCross.Navigation.EventArguments.NavigationMode.Close)
            {
                if (!(e.ViewModel is Tallara.MiniApp.Views.MiniAppRunnerViewModel vm))
                {
                    return;
                }
                if (vm.MiniappContext == null)
                {
                    return;
                }
                try
                {
                    vm.MiniappContext.SafeClose();
                }
                catch (Exception ex)
                {
                    TallaraConsole.WriteLine("NavigationService_BeforeClose 错误：{0}", ex.Message);
                }
            }
        }

        private void ClassroomLinkService_OnAppMessageReceive(string message)
        {
            // Raw link messages are forwarded as a ClassroomLinkMessage event whose content has a
            // single message property.
            SendAppEventMessage("ClassroomLinkMessage", new { message });
        }

        private void ClassroomLinkService_StatusChange(ClassroomLinkStatusInfo statusInfo)
        {
            // A stop-link event is sent only when IsStarted flips from true to false, so repeated
            // stopped reports send no further stop-link. A flip to true just updates the stored
            // flag.
            if (statusInfo.IsStarted != ClassroomLinkServiceIsStarted)
            {
                ClassroomLinkServiceIsStarted = statusInfo.IsStarted;
                if (!statusInfo.IsStarted)
                {
                    SendAppEventMessage("ClassroomLinkMessage", new { Action = "stop-link", ErrorMessage = "用户断开连接", statusInfo.IsStarted });
                }
            }

            // Independently of the check above, every status change also sends connected or
            // disconnected. Example: a report with IsStarted=false and IsConnected=false, arriving
            // after the link was started, sends stop-link and then disconnected.
            if (statusInfo.IsConnected)
            {
                SendAppEventMessage("ClassroomLinkMessage", new { Action = "connected", statusInfo.ErrorMessage, statusInfo.IsStarted });
            }
            else
            {
                SendAppEventMessage("ClassroomLinkMessage", new { Action = "disconnected", statusInfo.ErrorMessage, statusInfo.IsStarted });
            }
        }

        /// <summary>
        /// 发送小应用通知事件
        /// 小应用通过发送 onAppEvent 事件来监听区接受这些通知
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="content"></param>
        public void SendAppEventMessage(string eventName, object content)
        {
            var message = BridgeMessageBus.CreateMessageNotifyScript(eventName, content);

            // The queue's pause state is recomputed before the message is queued, so it matches
            // the current contexts and file viewers.
            MiniappRunningStatusChanged(false);
            MiniappDelayMessageQueue.Send(message);
        }

        /// <summary>
        /// 立即暂停小应用容器内小应用的所有功能
        /// </summary>
        public void Pause()
        {
            MiniappDelayMessageQueue.Pause();
        }

        /// <summary>
        /// 恢复小应用容器内小应用的所有功能
        /// </summary>
        public void Resume()
        {
            MiniappDelayMessageQueue.Resume();
        }

        private void MiniappDelayMessageQueueMessage(string message)
        {
            // Delivery is marshalled to the main thread. Each context is tried separately, so one
            // failing bridge bus does not stop the others.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                foreach (var appContext in MiniappContextList)
                {
                    try
                    {
                        appContext.BridgeBus.SendScript(message);
                    }
                    catch (Exception)
                    {
                        //监听小应用消息的函数时出错
                    }
                }
            });
        }

        private void MiniappRunningStatusChanged(bool isPaused)
        {
            if (FileViewerService == null)
            {
                FileViewerService = DependencyResolver.Resolve<IFileViewerService>();
            }

            // All returns true on an empty list, so with no registered contexts and no running
            // file viewer the queue is paused. One unpaused context or one running file viewer
            // resumes it.
            if (MiniappContextList.All(m => m.IsPaused)
                && FileViewerService.RunningCount() == 0)
            {
                MiniappDelayMessageQueue.Pause();
            }
            else
            {
                MiniappDelayMessageQueue.Resume();
            }
        }

        /// <summary>
        /// 销毁
        /// </summary>
        public void Dispose()
        {
            //移除小应用的系统消息接收
            ClassroomLinkService.OnAppMessageReceive = null;
            ClassroomLinkService.Dispose();
        }

        /// <summary>
        /// 从容器中获取小应用实例
        /// </summary>
        /// <param name="id">小应用容器实例编号</param>
        /// <returns></returns>
        public IMiniappContext Get(Guid id)
        {
            return MiniappContextList.FirstOrDefault(m => m.Id == id);
        }

        /// <summary>
        /// 从容器中获取指定名称的小应用实例列表
        /// </summary>
        /// <param name="name">小应用名称，如果未提供此参数则获取全部小应用实例</param>
        /// <returns></returns>
        public IEnumerable<IMiniappContext> GetAll(string name = null)
        {
            if (string.IsNullOrEmpty(name))
            {
                // Without a name the list itself is returned, not a snapshot, and the filtered
                // branch is evaluated lazily, so both reflect later Register and Unregister calls.
                // Names are compared exactly, with case.
                return MiniappContextList;
            }
            return MiniappContextList.Where(m => m.Info.Name == name);
        }

        /// <summary>
        /// 启动小应用
        /// </summary>
        /// <param name="options"></param>
        public void Open(MiniappLaunchOptions options)
        {
            // The launch is posted to the main thread, so Open returns before the launcher runs
            // and the launcher's exceptions do not reach the caller.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                MiniappLauncher.Open(options);
            });
        }

        /// <summary>
        /// 注册小应用容器实例到管理器任务
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="closeCallback"></param>
        /// <returns></returns>
        public IMiniappContext Register(MiniappLaunchOptions parameter, Action closeCallback)
        {
            // MiniappRunningStatusChanged is handed to the context as a callback, so the context
            // can itself trigger the queue's pause recomputation.
            var context = new MiniappContext(BridgeHandlerController, PackageManager, parameter, closeCallback, MiniappRunningStatusChanged);
            MiniappContextList.Add(context);
            // START is queued after the add, and the list is read only at delivery time, so the
            // new context also receives its own START.
            BroadcastMiniappChangedEvent(context, "START");
            return context;
        }

        /// <summary>
        /// 从管理器中注销小应用容器
        /// </summary>
        /// <param name="context">要注销的小应用容器实例</param>
        public void Unregister(IMiniappContext context)
        {
            // An unknown or already removed context is ignored, so a second call for the same
            // context changes nothing.
            if (MiniappContextList.Contains(context))
            {
                MiniappContextList.Remove(context);
                if (!MiniappContextList.Any())
                {
                    // The screen lock service is deactivated only when the last context leaves.
                    DependencyResolver.Resolve<IScreenLockService>().Unactivate();
                }

                // STOP is broadcast after removal, so the departing context is not among the
                // receivers.
                BroadcastMiniappChangedEvent(context, "STOP");

                try
                {
                    // Dispose errors are swallowed so that unregistration still completes.
                    context.Dispose();
                }
                catch (Exception)
                {
                    //ignore
                }
            }
        }

        private void BroadcastMiniappChangedEvent(IMiniappContext context, string state)
        {
            SendAppEventMessage("MiniappChanged", new { context.Id, context.Name, State = state });
        }
    }
}
