/*
 * Holds the pieces of a classroom link: the link option with its equality rule, a status holder
 * that polls through a one-second timer and reports step and connection changes, plain status and
 * lesson records, and a wrapper that routes IClassroomLinkService calls to one of several
 * registered implementations. The wrapper picks a current implementation by name, forwards that
 * one's message and status callbacks to its own, sends per-link calls only to it and broadcasts
 * Init and SetAccessToken to all. The status holder's timer calls OnStatusCheck each second until
 * a connected status stops it.
 */
using Tallara.Mobile.Core.Dependency;
using System;
using System.Collections.Generic;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// Two options are equal when server ip, classroom id, server id and the inherited Ssid,
    /// Passphrase and Security match; ClientId, Number and SubscribeList are not compared, so
    /// options differing only there count as equal.
    /// </summary>
    public class ClassroomLinkOption : ConnectWifiOptions
    {
        public string ServerId { get; set; }

        public string ClientId { get; set; }

        public string ServerIp { get; set; }

        public string ClassroomId { get; set; }


        public string Number { get; set; }

        public IEnumerable<string> SubscribeList { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj is ClassroomLinkOption oVal)
            {
                return oVal.ServerIp == ServerIp
                       && oVal.ClassroomId == ClassroomId
                       && oVal.ServerId == ServerId
                       && oVal.Ssid == Ssid
                       && oVal.Passphrase == Passphrase
                       && oVal.Security == Security;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Owns one mutable ClassroomLinkStatusInfo that is passed to both callbacks, so handlers read
    /// and can change the same object later reported to listeners.
    /// </summary>
    public class ClassroomLinkStatusWrapper
    {
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so OnStatusCheck runs off
        /// the caller's thread.
        /// </summary>
        private System.Timers.Timer StatusTimer;

        /// <summary>
        /// Skips a tick while the previous check is still running, e.g. a check lasting 1.5 s with
        /// the 1 s interval; it is a plain bool, not a lock.
        /// </summary>
        private bool IsInProgress = false;
        public ClassroomLinkStatusInfo Status { get; private set; }

        /// <summary>
        /// Refreshed on every tick, so TimeCheck can measure how long ago the timer last fired.
        /// </summary>
        private DateTime LastUpdateTime = DateTime.Now;
        public Action<ClassroomLinkStatusInfo> OnChanged { get; set; }

        public Action<ClassroomLinkStatusInfo> OnStatusCheck { get; set; }

        public ClassroomLinkStatusWrapper(int maxStep)
        {
            // StepCount is fixed here; StepIndex starts at 0.
            Status = new ClassroomLinkStatusInfo { StepCount = maxStep };
            // The timer is created stopped and starts only through Start, StartStatusChecker or
            // TimeCheck.
            StatusTimer = new System.Timers.Timer() { Interval = 1000 };
            StatusTimer.Elapsed += StatusTimer_Elapsed;
        }

        private void StatusTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // 记录心跳时间
            LastUpdateTime = DateTime.Now;

            // 如果处理中，则不处理
            if (IsInProgress)
            {
                return;
            }

            try
            {
                IsInProgress = true;

                // 每秒钟触发一次连接状态检查
                OnStatusCheck?.Invoke(Status);
            }
            catch (Exception ex)
            {
                // The exception is kept in ErrorMessage and not rethrown; no OnChanged is raised
                // here, so listeners see it only with a later notification.
                Status.ErrorMessage = "错误:" + ex.Message;
            }
            finally
            {
                IsInProgress = false;
            }
        }

        public void UpdateStep(int currentStepIndex, string errorMessage = null)
        {
            Status.StepIndex = currentStepIndex;
            Status.ErrorMessage = errorMessage;
            NotifyStatusChanged();
        }

        public void Start(ClassroomLinkOption option)
        {
            Status.IsStarted = true;
            Status.IsConnected = false;
            Status.LinkOption = option;

            // UpdateStep(0) clears any earlier error and notifies listeners; IsConnected was just
            // set false, so this notification does not stop the timer.
            UpdateStep(0);

            // 计时器没有启动，则启动计时器
            if (!StatusTimer.Enabled)
            {
                StatusTimer.Start();
            }

            // One check runs at once on the caller's thread, so the first attempt does not wait a
            // full second for the timer.
            OnStatusCheck?.Invoke(Status);
        }

        public void Stop()
        {
            if (StatusTimer.Enabled)
            {
                StatusTimer.Stop();
            }

            // Only IsStarted and LinkOption are reset; IsConnected and StepIndex keep their values
            // in the notification.
            Status.IsStarted = false;
            Status.LinkOption = null;
            NotifyStatusChanged();
        }
        /// <summary>
        /// Restarts the timer when two seconds or more have passed since its last tick, e.g. last
        /// tick at t=10 s and a call at t=12.5 s gives 2.5 s and a restart. Only IsStarted is
        /// checked, so a timer stopped because the link connected is also started again.
        /// </summary>
        public void TimeCheck()
        {
            if (Status.IsStarted)
            {
                if ((DateTime.Now - LastUpdateTime).TotalSeconds >= 2)
                {
                    StatusTimer.Stop();
                    StatusTimer.Start();
                }
            }
        }

        public void CancelStatusChecker()
        {
            StatusTimer.Stop();
        }

        public void StartStatusChecker()
        {
            // 计时器没有启动，则启动计时器
            if (!StatusTimer.Enabled)
            {
                StatusTimer.Start();
            }
        }

        /// <summary>
        /// Setting true stops polling through NotifyStatusChanged; setting false does not restart
        /// it, which takes StartStatusChecker or TimeCheck.
        /// </summary>
        public void UpdateConnectStatus(bool isConnected)
        {
            Status.IsConnected = isConnected;
            NotifyStatusChanged();
        }

        private void NotifyStatusChanged()
        {
            // A connected status ends polling, and this happens before listeners run.
            if (Status.IsConnected)
            {
                CancelStatusChecker();
            }

            OnChanged?.Invoke(Status);
        }
    }

    public class ClassroomLinkStatusInfo
    {
        public bool IsStarted { get; set; }

        public bool IsConnected { get; set; }

        public int StepIndex { get; set; }

        public int StepCount { get; set; }

        public string ErrorMessage { get; set; }

        public ClassroomLinkOption LinkOption { get; set; }
    }

    public class ClassroomInteractOption
    {
        public string LessonId { get; set; }

        public string UrlRefreshInteractState { get; set; }

        public IEnumerable<string> IgnoreInteractList { get; set; }

        public Dictionary<string, string> ClassroomMiniapps { get; set; }
    }

    /// <summary>
    /// Implements IClassroomLinkService by delegation, so this one object stands in for whichever
    /// registered implementation is current.
    /// </summary>
    public class ClassroomLinkServiceWarpper : IClassroomLinkService, ISingletonDependency, IDisposable, IClassroomLinkServiceWarpper
    {
        /// <summary>
        /// Keys are upper-cased, so Register("mqtt") and Use("MQTT") reach the same entry; a null
        /// name becomes a null key, which Dictionary rejects with ArgumentNullException.
        /// </summary>
        private Dictionary<string, IClassroomLinkService> ServiceList = new Dictionary<string, IClassroomLinkService>(2);

        #region Interface Member IClassroomLinkServiceWarpper
        /// <summary>
        /// Null until the first Register; the per-link members dereference it, so calling them
        /// before any Register throws NullReferenceException.
        /// </summary>
        private IClassroomLinkService CurrentService;

        public void Register(string name, IClassroomLinkService service)
        {
            name = name?.ToUpper();

            // Registering an existing name replaces the entry, but if that entry is current,
            // CurrentService keeps the old instance until Use is called.
            ServiceList[name] = service;
            // Only the first registered service becomes current automatically.
            if (CurrentService == null)
            {
                Use(name);
            }
        }

        public void Use(string name)
        {
            name = name?.ToUpper();

            // Callbacks are cleared on the previous service first, so it can no longer raise
            // events through this wrapper. An unknown name then throws KeyNotFoundException,
            // leaving the old service current but detached.
            if (CurrentService != null)
            {
                CurrentService.OnAppMessageReceive = null;
                CurrentService.StatusChanged = null;
            }

            CurrentService = ServiceList[name];
            // The wrapper's own forwarding methods are attached rather than its current delegate
            // values, so handlers set on the wrapper later still receive events.
            CurrentService.OnAppMessageReceive = TiggerOnAppMessageReceive;
            CurrentService.StatusChanged = TiggerStatusChanged;
        }

        private void TiggerOnAppMessageReceive(string content)
        {
            OnAppMessageReceive?.Invoke(content);
        }

        private void TiggerStatusChanged(ClassroomLinkStatusInfo statusInfo)
        {
            StatusChanged?.Invoke(statusInfo);
        }

        #endregion

        #region Implement Interface IClassroomLinkService
        public Action<string> OnAppMessageReceive { get; set; }

        public Action<ClassroomLinkStatusInfo> StatusChanged { get; set; }

        public void Dispose()
        {
            // Values are copied before Clear, so the services are disposed after the dictionary is
            // emptied; CurrentService still refers to the last current one.
            var services = new List<IClassroomLinkService>(ServiceList.Values);
            ServiceList.Clear();
            foreach (var service in services)
            {
                service.Dispose();
            }
        }

        public string GetAccessToken()
        {
            return CurrentService.GetAccessToken();
        }

        public ClassroomLinkStatusInfo GetStatus()
        {
            return CurrentService.GetStatus();
        }

        public void Init()
        {
            // Init and SetAccessToken reach every registered service, so a later Use switches to a
            // service already initialised with the same token.
            foreach (var service in ServiceList.Values)
            {
                service.Init();
            }
        }

        public void SetAccessToken(string token = null)
        {
            foreach (var service in ServiceList.Values)
            {
                service.SetAccessToken(token);
            }
        }

        public void StartLink(ClassroomLinkOption option)
        {
            CurrentService.StartLink(option);
        }

        public void StopLink()
        {
            CurrentService.StopLink();
        }

        public void Subscribe(IEnumerable<string> topics)
        {
            CurrentService.Subscribe(topics);
        }

        public ClassroomLinkOption TryRestore()
        {
            return CurrentService.TryRestore();
        }

        public void Unsubscribe(IEnumerable<string> topics)
        {
            CurrentService.Unsubscribe(topics);
        }

        public void JoinLesson(ClassroomInteractOption option)
        {
            CurrentService.JoinLesson(option);
        }

        public void LeaveLesson()
        {
            CurrentService.LeaveLesson();
        }
        #endregion
    }
}
