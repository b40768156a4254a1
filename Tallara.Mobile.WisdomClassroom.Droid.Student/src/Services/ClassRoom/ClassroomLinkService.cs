/*
 * Drives the device's link to the classroom through a stepwise state machine kept in a
 * ClassroomLinkStatusWrapper. StartLink stores the link option and sets the step to StartService.
 * Each status check then runs the action for the current step: start the Android service, bind to
 * it, send Wi-Fi connect, Wi-Fi check or message connect. Results come back through the service
 * connection callback and the broadcast receiver, which move the step forward or back, and a modal
 * ClassroomLinkStatusView mirrors the step. Init must run before any other member, because it
 * resolves the dependencies and creates the connection, receiver and view.
 */
using Android.App;
using Android.Content;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using MvvmCross.Platforms.Android;
using System;
using System.Collections.Generic;
using Android.OS;
using Newtonsoft.Json;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    public class ClassroomLinkService : IClassroomLinkService, ISingletonDependency, IDisposable
    {
        public Action<string> OnAppMessageReceive { get; set; }

        public Action<ClassroomLinkStatusInfo> StatusChanged { get; set; }

        private IClassroomInteractManagerService InteractManagerService;
        private ISecureStorageService SecureStorageService;

        private Activity ActivityContext;

        private ClassroomLinkStatusWrapper CurrentStatus = new ClassroomLinkStatusWrapper(6);

        private ClassroomLinkStatusView LinkStatusView;

        /// <summary>
        /// True from the moment BindService binds until StopLink or the connection callback reports
        /// false. It keeps BindService from binding twice and lets StartService skip straight to
        /// the connected step.
        /// </summary>
        private bool IsBindService;

        private ClassRoomServiceConnection ServiceConnection;

        /// <summary>
        /// Built once by StartService and reused by BindService and StopLink; StopLink clears it,
        /// so the next start builds a new one.
        /// </summary>
        private Intent ClassRoomServiceIntent;

        private ClassRoomAndroidServiceBroadcastReceiver ClassRoomBroadcastReceiver;

        private const string ClassRoomServiceName = "com.tallara.wisdomclassroom.ClassRoomAndroidService";

        public ClassroomLinkStatusInfo GetStatus()
        {
            return CurrentStatus.Status;
        }

        public ClassroomLinkOption TryRestore()
        {
            return null;
        }

        private const string AccessTokenKey = "ClassroomRuntimeAccessToken";
        private string AccessTokenValue = null;

        public void Init()
        {
            InteractManagerService = DependencyResolver.Resolve<IClassroomInteractManagerService>();
            SecureStorageService = DependencyResolver.Resolve<ISecureStorageService>();
            // The top activity is captured once and serves as context for starting, binding and
            // stopping the service and for registering the receiver.
            ActivityContext = DependencyResolver.Resolve<IMvxAndroidCurrentTopActivity>()?.Activity;
            LinkStatusView = new ClassroomLinkStatusView(ActivityContext, StopLink);
            CurrentStatus.OnStatusCheck = CurrentStatus_OnStatusCheck;
            CurrentStatus.OnChanged = CurrentStatus_OnChanged;
            // On connect the step jumps to StartServiceConnectFinish, so the next check sends the
            // Wi-Fi connect request.
            ServiceConnection = new ClassRoomServiceConnection(isConnected =>
            {
                if (isConnected)
                {
                    IsBindService = true;
                    CurrentStatus.UpdateStep(ClassroomLinkStep.StartServiceConnectFinish, null);
                }
                else
                {
                    IsBindService = false;
                }
            });
            ClassRoomBroadcastReceiver = new ClassRoomAndroidServiceBroadcastReceiver
            {
                OnStarted = () =>
                {
                    CurrentStatus.UpdateStep(ClassroomLinkStep.StartServiceFinish, null);
                },
                RouteTableContentChanged = (routetable) =>
                {
                    // The route table arrives as a JSON object with string keys and values and
                    // replaces the "classroom" routes; null or empty content is ignored. If
                    // parsing or the update throws, the step is set back to StartWifiCheck, so the
                    // next check asks the service to check Wi-Fi again.
                    if (!string.IsNullOrEmpty(routetable))
                    {
                        try
                        {
                            var table = JsonConvert.DeserializeObject<Dictionary<string, string>>(routetable);
                            DependencyResolver.Resolve<IRouteTableService>().Update(table, "classroom");
                        }
                        catch (Exception e)
                        {
                            CurrentStatus.UpdateStep(ClassroomLinkStep.StartWifiCheck, null);
                        }
                    }
                },
                AppMessageReceiver = ClassRoomService_AppMessageReceive,
                ConnectStatusChanged = ClassRoomService_StatusChanged,
                LinkStepStatusChanged = ClassRoomService_LinkStepStatusChanged
            };
            ActivityContext.RegisterNotExportedReceiver(ClassRoomBroadcastReceiver, new IntentFilter("com.tallara.wisdomclassroom.ClassRoomAndroidServiceBroadcastReceiver"));
        }

        private void ClassRoomService_AppMessageReceive(string text)
        {
            // Text that the interact manager handles goes no further; only unhandled text reaches
            // OnAppMessageReceive.
            if (!InteractManagerService.MessageHandler(text))
            {
                OnAppMessageReceive?.Invoke(text);
            }
        }

        private void ClassRoomService_StatusChanged(bool isConnected)
        {
            CurrentStatus.UpdateConnectStatus(isConnected);
            // A live connection closes the progress dialog; a lost one leaves the dialog as it is.
            if (isConnected)
            {
                LinkStatusView.Hide();
            }
        }

        private void ClassRoomService_LinkStepStatusChanged(int stepIndex, string errorMessage)
        {
            CurrentStatus.UpdateStep(stepIndex, errorMessage);
        }

        private void CurrentStatus_OnChanged(ClassroomLinkStatusInfo statusInfo)
        {
            StatusChanged?.Invoke(statusInfo);
        }

        /// <summary>
        /// Each action step shares a branch with the finish step before it. For example, step 4
        /// (StartServiceConnectFinish) and step 5 (StartWifiConnect) both send the Wi-Fi connect
        /// request. StartMessageConnectFinish only waits, and StartMessageConnectCheckFinish ends
        /// checking and closes the dialog. Nothing runs after Dispose has cleared
        /// ServiceConnection.
        /// </summary>
        private void CurrentStatus_OnStatusCheck(ClassroomLinkStatusInfo status)
        {
            if (ServiceConnection == null)
            {
                return;
            }
            if (!status.IsStarted)
            {
                LinkStatusView.Hide();
            }
            else
            {
                LinkStatusView.UpdateStep(status.StepIndex, status.ErrorMessage);
                switch (status.StepIndex)
                {
                    case ClassroomLinkStep.None:
                    case ClassroomLinkStep.StartService:
                        StartService();
                        break;
                    case ClassroomLinkStep.StartServiceFinish:
                    case ClassroomLinkStep.StartServiceConnect:
                        BindService();
                        break;
                    case ClassroomLinkStep.StartServiceConnectFinish:
                    case ClassroomLinkStep.StartWifiConnect:
                        ServiceConnection.StartWifiConnect(CurrentStatus.Status.LinkOption);
                        break;
                    case ClassroomLinkStep.StartWifiConnectFinish:
                    case ClassroomLinkStep.StartWifiCheck:
                        ServiceConnection.StartWifiCheck();
                        break;
                    case ClassroomLinkStep.StartWifiCheckFinish:
                    case ClassroomLinkStep.StartMessageConnect:
                        ServiceConnection.StartMessageConnect();
                        break;
                    case ClassroomLinkStep.StartMessageConnectFinish:
                        break;
                    case ClassroomLinkStep.StartMessageConnectCheckFinish:
                        CurrentStatus.CancelStatusChecker();
                        LinkStatusView.Hide();
                        break;
                }
            }
        }

        public void StartLink(ClassroomLinkOption option)
        {
            // If a different option, by Equals, is already in use, the old link, binding and
            // service are stopped first; the same option keeps them and restarts the steps.
            if (CurrentStatus.Status.LinkOption != null && !option.Equals(CurrentStatus.Status.LinkOption))
            {
                StopLink();
            }
            LinkStatusView.Reset();
            LinkStatusView.Show();
            CurrentStatus.Start(option);
            CurrentStatus.UpdateStep(ClassroomLinkStep.StartService, null);
            LinkStatusView.UpdateStep(ClassroomLinkStep.StartService, null);
            // If the service is already connected, this hides the dialog that was just shown.
            ClassRoomService_StatusChanged(CurrentStatus.Status.IsConnected);
        }

        private void StartService()
        {
            if (ClassRoomServiceIntent == null)
            {
                ClassRoomServiceIntent = new Intent(ActivityContext, typeof(ClassRoomAndroidService));
                ClassRoomServiceIntent.SetAction(ClassRoomServiceName);
                ClassRoomServiceIntent.AddFlags(ActivityFlags.NewTask);
            }
            // An already running service is not started again. The step moves to
            // StartServiceConnectFinish when bound or to StartServiceFinish when not, so the next
            // check sends Wi-Fi connect or binds.
            if (IsRunning())
            {
                if (IsBindService)
                {
                    CurrentStatus.UpdateStep(ClassroomLinkStep.StartServiceConnectFinish, null);
                }
                else
                {
                    CurrentStatus.UpdateStep(ClassroomLinkStep.StartServiceFinish, null);
                }
                return;
            }
            // Android 8.0 (API level 26) and later restrict starting background services, and
            // StartForegroundService is the permitted call there. After a fresh start the step
            // stays where it is until the receiver's OnStarted moves it to StartServiceFinish.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                ActivityContext.StartForegroundService(ClassRoomServiceIntent);
            }
            else
            {
                ActivityContext.StartService(ClassRoomServiceIntent);
            }
        }

        private void BindService()
        {
            // Binding needs a running service and the intent from StartService; otherwise the step
            // falls back to StartService, so the next check starts it.
            if (IsRunning() && ClassRoomServiceIntent != null)
            {
                if (!IsBindService)
                {
                    // Set before binding so that later checks at this step do not bind again; the
                    // connection callback then moves the step on.
                    IsBindService = true;
                    ActivityContext.BindService(ClassRoomServiceIntent, ServiceConnection, Bind.AutoCreate);
                }
                CurrentStatus.UpdateStep(ClassroomLinkStep.StartServiceConnect, null);
            }
            else
            {
                CurrentStatus.UpdateStep(ClassroomLinkStep.StartService, null);
            }
        }

        public void StopLink()
        {
            // Stops the status, closes the dialog and signals the service to exit, then unbinds
            // and stops it.
            CurrentStatus.Stop();
            LinkStatusView.Hide();
            ClassRoomAndroidServiceClientBroadcastReceiver.NotifyServiceExit(ActivityContext);
            if (IsBindService)
            {
                ActivityContext.UnbindService(ServiceConnection);
                IsBindService = false;
            }
            if (ClassRoomServiceIntent != null)
            {
                ActivityContext.StopService(ClassRoomServiceIntent);
                ClassRoomServiceIntent = null;
            }
        }

        public void Dispose()
        {
            // With ServiceConnection null, status checks, Subscribe and Unsubscribe do nothing
            // afterwards.
            ServiceConnection = null;
            if (LinkStatusView != null)
            {
                LinkStatusView.Dispose();
            }
            ActivityContext.UnregisterReceiver(ClassRoomBroadcastReceiver);
        }

        public void Subscribe(IEnumerable<string> topics)
        {
            if (ServiceConnection != null)
            {
                ServiceConnection.Subscribe(topics);
            }
        }

        public void Unsubscribe(IEnumerable<string> topics)
        {
            if (ServiceConnection != null)
            {
                ServiceConnection.Unsubscribe(topics);
            }
        }

        private bool IsRunning()
        {
            // Looks at no more than 100 running services and compares each class name with
            // ClassRoomServiceName.
            foreach (var item in (ActivityContext.GetSystemService(Context.ActivityService) as ActivityManager).GetRunningServices(100))
            {
                if (item.Service.ClassName == ClassRoomServiceName)
                {
                    return true;
                }
            }
            return false;
        }

        public void SetAccessToken(string token = null)
        {
            // The token is cached in memory and written to secure storage without awaiting; a null
            // token is stored as an empty string.
            AccessTokenValue = token;
            //将AccessToken数据保存到安全存储
            SecureStorageService.SetAsync(AccessTokenKey, token ?? string.Empty);
        }

        public string GetAccessToken()
        {
            // An empty cache is filled by blocking on the secure storage read. An empty stored
            // value leaves the cache empty, so it is read again on every call.
            if (string.IsNullOrEmpty(AccessTokenValue))
            {
                //从安全储存取出AccessToken数据
                AccessTokenValue = SecureStorageService.GetAsync(AccessTokenKey).GetAwaiter().GetResult();
            }
            return AccessTokenValue;
        }

        public void JoinLesson(ClassroomInteractOption option)
        {
            InteractManagerService.JoinLesson(option, (errorMessage) =>
            {
            });
        }

        public void LeaveLesson()
        {
            InteractManagerService.LeaveLesson();
        }
    }
}
