using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.OS;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Core.MiddleWare;
using Tallara.Mobile.Services;
using System;
using System.IO;
using System.Linq;
using Xamarin.Essentials;
using IOFile = System.IO.File;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare
{
    public class ScreenShareServiceForAndroidX : Mobile.Services.IScreenShareService
    {
        private Activity ActivityContext;
        private ScreenShareStatus CurrentScreenShareStatus;
        /// <summary>
        /// Because it listens on the same action this class sends on, any START or STOP message
        /// that reaches it falls to the default case and is ignored.
        /// </summary>
        private ScreenShareHostMessageReceiver MessageReceiver;
        /// <summary>
        /// The last options given to Start, sent again when the other app asks with QUERY.
        /// </summary>
        private Mobile.Services.ScreenShareOptions CurrentScreenShareOptions;
        /// <summary>
        /// The same name is used for the asset that is read and for the copy written to the cache
        /// directory.
        /// </summary>
        private const string ScreenShareAppFileName = "tallara_screen_share.apk";
        /// <summary>
        /// Compared exactly with Build.Manufacturer, so the match is case-sensitive.
        /// </summary>
        public static string[] UseManufacturers = new string[] { "HUAWEI" };

        public static bool HasUse()
        {
            // Both conditions must hold: API level 29 (Q) or higher, and a listed manufacturer.
            return Build.VERSION.SdkInt >= BuildVersionCodes.Q
                && UseManufacturers.Contains(Build.Manufacturer);
        }

        public ScreenShareServiceForAndroidX(Activity activityContext)
        {
            ActivityContext = activityContext;
            MessageReceiver = new ScreenShareHostMessageReceiver()
            {
                OnScreenShareStatusChange = (newStatus) =>
                {
                    // Any value other than "STARTED", including a missing extra (null), counts as
                    // stopped.
                    switch (newStatus)
                    {
                        case "STARTED":
                            CurrentScreenShareStatus = ScreenShareStatus.Started;
                            break;
                        case "STOPED":
                            CurrentScreenShareStatus = ScreenShareStatus.Stoped;
                            break;
                        default:
                            CurrentScreenShareStatus = ScreenShareStatus.Stoped;
                            break;
                    }
                },
                OnScreenShareQuery = () =>
                {
                    // A query is answered only while a share is not stopped, by broadcasting START
                    // with the last options.
                    if (CurrentScreenShareStatus != ScreenShareStatus.Stoped)
                    {
                        NotifyStart(CurrentScreenShareOptions);
                    }
                }
            };
            ActivityContext.RegisterNotExportedReceiver(MessageReceiver, new IntentFilter(ScreenShareHostMessageReceiver.Action));
        }

        public void Dispose()
        {
            // The null check makes a second Dispose do nothing.
            if (ActivityContext != null)
            {
                ActivityContext.UnregisterReceiver(MessageReceiver);
                ActivityContext = null;
            }
        }

        public ScreenShareStatus GetStatus()
        {
            return CurrentScreenShareStatus;
        }

        /// <summary>
        /// These extra keys must match what the other app reads from START messages.
        /// </summary>
        private void SetIntentStartOptions(Intent intent, Mobile.Services.ScreenShareOptions options)
        {
            intent.PutExtra("ServerName", options.ReceiveName);
            intent.PutExtra("Ip", options.ReceiveIp);
            intent.PutExtra("Port", options.ReceivePort);
            intent.PutExtra("ClientName", options.ClientName);
        }

        /// <summary>
        /// Runs whatever the current status is; like the other implementations, it overwrites the
        /// caller's ClientName with the stored platform code.
        /// </summary>
        public async void Start(Mobile.Services.ScreenShareOptions options)
        {
            // 获取平台号
            var platformCorrelativeCode = await DependencyResolver.Resolve<ISecureStorageService>().GetAsync("PlatformCorrelativeCode");
            options.ClientName = platformCorrelativeCode;
            CurrentScreenShareOptions = options;

            // 启动服务
            var url = $"tallara://screenshare?server={options.ReceiveName}&ip={options.ReceiveIp}&port={options.ReceivePort}&client={options.ClientName}";
            var canOpen = await Launcher.CanOpenAsync(url);
            if (canOpen)
            {
                await Launcher.OpenAsync(url);
                // START is broadcast after the app opens, and the status stays Waitting until a
                // STATUS message reports the result.
                NotifyStart(options);
                CurrentScreenShareStatus = ScreenShareStatus.Waitting;
            }
            else
            {
                // Confirming copies and installs the bundled APK; cancelling marks the share
                // stopped and shows a short toast.
                UserDialogs.Instance.Confirm(new ConfirmConfig()
                {
                    Message = "您设备需要先安装Lindge投屏App才能发起投屏，安装文件已为您准备好，点击“安装”完成即可开始投屏。",
                    OkText = "安装",
                    CancelText = "取消投屏",
                    Title = "提示",
                    OnAction = (c) =>
                    {
                        if (c)
                        {
                            // Exceptions from copying the asset or starting the installer are
                            // caught here and shown as a toast.
                            try
                            {
                                CurrentScreenShareStatus = ScreenShareStatus.Waitting;
                                InstallScreenApp();
                            }
                            catch (Exception)
                            {
                                Android.Widget.Toast.MakeText(ActivityContext, "安装投屏应用失败", Android.Widget.ToastLength.Long).Show();
                            }
                        }
                        else
                        {
                            CurrentScreenShareStatus = ScreenShareStatus.Stoped;
                            Android.Widget.Toast.MakeText(ActivityContext, "已取消", Android.Widget.ToastLength.Short).Show();
                        }
                    }
                });
            }
        }

        /// <summary>
        /// STOP is broadcast whatever the current status, and the local status becomes Stoped
        /// without waiting for a reply.
        /// </summary>
        public void Stop()
        {
            NotifyStop();
            CurrentScreenShareStatus = ScreenShareStatus.Stoped;
        }

        private void InstallScreenApp()
        {
            // 存储文件
            var filePackage = Path.Combine(FileSystem.CacheDirectory, ScreenShareAppFileName);
            // FileMode.Create truncates any earlier copy, so every install attempt rewrites the
            // whole file.
            using (var fileStream = IOFile.Open(filePackage, FileMode.Create))
            using (Stream appPackageStream = ActivityContext.Resources.Assets.Open(ScreenShareAppFileName))
            {
                appPackageStream.CopyTo(fileStream);
            }

            // 安装APK文件
            var file = new Java.IO.File(filePackage);

            var install = new Intent();
            install.SetAction(Intent.ActionView);
            install.AddCategory(Intent.CategoryDefault);
            install.SetFlags(ActivityFlags.NewTask);

            // The authority must match a FileProvider declared in the app manifest whose paths
            // include the cache directory, or GetUriForFile throws.
            var authority = ActivityContext.PackageName + ".fileprovider";
            Android.Net.Uri contentUri = AndroidX.Core.Content.FileProvider.GetUriForFile(ActivityContext, authority, file);
            // Without this read grant, the package installer could not open the content URI.
            install.AddFlags(ActivityFlags.GrantReadUriPermission);
            install.SetDataAndType(contentUri, "application/vnd.android.package-archive");

            ActivityContext.StartActivity(install);
        }

        private void NotifyStart(Mobile.Services.ScreenShareOptions options)
        {
            var startIntent = new Intent(ScreenShareHostMessageReceiver.Action);
            startIntent.PutExtra("MSGTYPE", "START");
            SetIntentStartOptions(startIntent, options);
            ActivityContext.SendBroadcast(startIntent);
        }

        private void NotifyStop()
        {
            var stopIntent = new Intent(ScreenShareHostMessageReceiver.Action);
            stopIntent.PutExtra("MSGTYPE", "STOP");
            ActivityContext.SendBroadcast(stopIntent);
        }
    }

    public class ScreenShareHostMessageReceiver : BroadcastReceiver
    {
        public const string Action = "com.tallara.wisdomclassroom.ScreenShare.ACTION";

        public Action<string> OnScreenShareStatusChange { get; set; }
        public Action OnScreenShareQuery { get; set; }

        public override void OnReceive(Context context, Intent intent)
        {
            // Intents with any other action are ignored.
            if (intent.Action.Equals(Action))
            {
                var msgType = intent.GetStringExtra("MSGTYPE");
                // Unknown or missing MSGTYPE values do nothing.
                switch (msgType)
                {
                    case "STATUS":
                        OnScreenShareStatusChange?.Invoke(intent.GetStringExtra("STATUS"));
                        break;
                    case "QUERY":
                        OnScreenShareQuery?.Invoke();
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
