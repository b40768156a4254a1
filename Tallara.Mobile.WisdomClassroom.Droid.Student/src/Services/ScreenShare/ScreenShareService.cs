/*
 * Runs screen sharing through a separate Android service: Start asks the user for media-projection
 * consent, and OnActivityResult turns a granted result into an intent for
 * ScreenShareAndroidService and starts that service. The host activity must forward its activity
 * results to OnActivityResult, because the consent request goes out with request code 101.
 * Messages on a broadcast action drive the rest: "started" binds to the service, "exit" stops it,
 * and "confirm" opens ScreenSharedStatusActivity. ScreenShareServiceConnection turns bind and
 * disconnect callbacks into Status changes. Status and ScreenShareIntent are shared by every
 * callback, and a non-null ScreenShareIntent marks a service that has been started and not yet
 * stopped.
 */
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media.Projection;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Java.IO;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Core.MiddleWare;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.Droid;
using System;
using Xamarin.Essentials;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare
{
    public class ScreenShareService : Mobile.Services.IScreenShareService
    {
        /// <summary>
        /// Used to register the receiver and to bind, start and stop the service, so it must stay
        /// valid until Dispose.
        /// </summary>
        private Activity ActivityContext;
        private ScreenShareStatus Status;
        /// <summary>
        /// Set in OnActivityResult after consent and cleared by Stop or by a service disconnect;
        /// while it is set, Start returns without making a new request.
        /// </summary>
        private Intent ScreenShareIntent;
        /// <summary>
        /// Filled by Start; OnActivityResult adds the consent result to it before building the
        /// service intent.
        /// </summary>
        private ScreenShareStartOptions StartScreenShareOptions;

        /// <summary>
        /// Stays the same instance for the object's lifetime, so bind and unbind use one connection
        /// object until Dispose.
        /// </summary>
        private IServiceConnection ServiceConnection;
        private ScreenShareBroadcastReceiver ScreenBroadcastReceiver;

        // 投屏请求
        private Lazy<MediaProjectionManager> MediaProjectionManager = new Lazy<MediaProjectionManager>(() => (MediaProjectionManager)Application.Context.GetSystemService(Context.MediaProjectionService));

        public ScreenShareService(Activity appContext)
        {
            ActivityContext = appContext;

            // 服务连接创建
            ServiceConnection = new ScreenShareServiceConnection()
            {
                OnServiceExit = () =>
                {
                    // Clearing the intent here lets a later Start go ahead after the service has
                    // gone away.
                    ScreenShareIntent = null;
                    Status = ScreenShareStatus.Stoped;
                },
                OnServiceStarted = () =>
                {
                    Status = ScreenShareStatus.Started;
                }
            };

            // 接收屏幕共享状态
            ScreenBroadcastReceiver = new ScreenShareBroadcastReceiver()
            {
                OnScreenShareServiceMessage = (context, intent) =>
                {
                    // The message kind is read from the "type" extra, and any kind not handled
                    // below is ignored.
                    var type = intent?.Extras.GetString("type");
                    if (type == null)
                    {
                        return;
                    }

                    switch (type)
                    {
                        case "exit":
                            Stop();
                            break;
                        case "started":
                            if (ScreenShareIntent != null)
                            {
                                // Binding only happens once OnActivityResult has built the intent;
                                // a successful bind calls OnServiceStarted, and that sets Status
                                // to Started.
                                ActivityContext.BindService(ScreenShareIntent, ServiceConnection, Bind.AutoCreate);
                            }
                            break;
                        case "confirm":
                            var openIntent = new Intent(ActivityContext, typeof(ScreenSharedStatusActivity));
                            ActivityContext.StartActivity(openIntent);
                            break;
                        default:
                            break;
                    }
                }
            };
            // Registered for this object's whole life and paired with UnregisterReceiver in
            // Dispose.
            ActivityContext.RegisterNotExportedReceiver(ScreenBroadcastReceiver, new IntentFilter("com.tallara.wisdomclassroom.ScreenShareBroadcastReceiver"));
        }

        /// <summary>
        /// Stops any running share, then releases the receiver and the connection; the object
        /// cannot be used after this.
        /// </summary>
        public void Dispose()
        {
            Stop();
            ActivityContext.UnregisterReceiver(ScreenBroadcastReceiver);
            ServiceConnection.Dispose();
            ServiceConnection = null;
        }

        public ScreenShareStatus GetStatus()
        {
            return Status;
        }

        /// <summary>
        /// Because the method is async void, callers cannot await it and do not see its exceptions;
        /// Status stays Waitting until OnActivityResult runs. For example, from Started, Stop
        /// unbinds, stops the service and clears the intent, so a new request follows.
        /// </summary>
        public async void Start(Mobile.Services.ScreenShareOptions options)
        {
            if (Status != ScreenShareStatus.Stoped)
            {
                Stop();
            }

            // Reached only if a running service could not be stopped above, for example when
            // Status was already Stoped but the intent was still set.
            if (ScreenShareIntent != null)
            {
                return;
            }

            Status = ScreenShareStatus.Waitting;

            // 获取平台号
            var platformCorrelativeCode = await DependencyResolver.Resolve<ISecureStorageService>().GetAsync("PlatformCorrelativeCode");
            // This writes into the caller's options object, not a copy.
            options.ClientName = platformCorrelativeCode;
            // 保存启动设置
            StartScreenShareOptions = ScreenShareStartOptions.From(options);

            // 发起投屏请求
            var intent = MediaProjectionManager.Value.CreateScreenCaptureIntent();
            // The request goes through the current top activity rather than ActivityContext, so
            // that activity must pass its result on to this instance.
            AndroidCurrentTopActivity.Current.StartActivityForResult(intent, 101);
        }

        /// <summary>
        /// Only acts when a service intent exists and the share is not already stopped, so repeated
        /// calls do nothing.
        /// </summary>
        public void Stop()
        {
            if (ScreenShareIntent != null && Status != ScreenShareStatus.Stoped)
            {
                Status = ScreenShareStatus.Stoped;
                ActivityContext.UnbindService(ServiceConnection);
                ActivityContext.StopService(ScreenShareIntent);
                ScreenShareIntent = null;
            }
        }

        internal void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // 101 is the request code that Start uses; all other results are ignored.
            if (requestCode != 101) return;

            if (resultCode == Result.Ok)
            {
                // On success this stores the integer value of Result.Ok, which is -1 on Android.
                StartScreenShareOptions.RequestResultCode = (int)resultCode;
                StartScreenShareOptions.RequestResultData = data;
                // 绑定服务
                if (ScreenShareIntent == null)
                {
                    // ToIntent packs the consent result and all options as extras for the service.
                    ScreenShareIntent = StartScreenShareOptions.ToIntent(ActivityContext, typeof(ScreenShareAndroidService));

                    // Ask for whitelist
                    if (!FcfrtAppBhUtils.IsIgnoringBatteryOptimizations(ActivityContext))
                    {
                        FcfrtAppBhUtils.RequestIgnoreBatteryOptimizations(ActivityContext);
                    }

                    // Start service
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        ActivityContext.StartForegroundService(ScreenShareIntent);
                    }
                    else
                    {
                        ActivityContext.StartService(ScreenShareIntent);
                    }
                }
            }
            else
            {
                // If the user refuses or cancels consent, the waiting state returns to Stoped and
                // no service is started.
                Status = ScreenShareStatus.Stoped;
            }
        }
    }

    /// <summary>
    /// Inherits Java.Lang.Object so Android can hold it as a binding callback, and it also
    /// implements IScreenShareBinder itself by forwarding calls to the connected binder.
    /// </summary>
    public class ScreenShareServiceConnection : Java.Lang.Object, IServiceConnection, IScreenShareBinder
    {
        public IScreenShareBinder ScreenShareBinder { get; set; }
        public Action OnServiceExit { get; set; }
        public Action OnServiceStarted { get; set; }

        public void ChangeFullScreenStatus(int status)
        {
            // Nothing happens while no service is connected or the binder is not an
            // IScreenShareBinder.
            if (ScreenShareBinder != null)
            {
                ScreenShareBinder.ChangeFullScreenStatus(status);
            }
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // If the binder is not an IScreenShareBinder, `as` gives null, but OnServiceStarted
            // still runs.
            ScreenShareBinder = service as IScreenShareBinder;
            OnServiceStarted?.Invoke();
        }

        /// <summary>
        /// Android calls this when the bound service's process dies or crashes, not on a normal
        /// UnbindService.
        /// </summary>
        public void OnServiceDisconnected(ComponentName name)
        {
            ScreenShareBinder = null;
            OnServiceExit?.Invoke();
        }
    }
}
