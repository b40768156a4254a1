/*
 * The main Android activity builds and registers platform services bound to itself, asks for the
 * draw-over-other-apps permission, and routes activity results back to the services that started
 * the requests. OnCreate registers services in the IoC container and turns the screen lock on.
 * OnPause turns the lock off, and OnResume turns it back on after a delay if it was active before.
 * OnActivityResult passes results to the screen-share or QR code service by request code, using
 * the same instances that were registered, so results reach whoever resolved those services.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Huawei.Hms.Ml.Scan;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.Droid.Services;
using Tallara.Mobile.WisdomClassroom.Droid.Services.Evaluation;
using Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare;
using Tallara.Mobile.WisdomClassroom.Pages;
using Tallara.MiniApp;
using Tallara.MiniApp.Droid;
using Tallara.MiniApp.Runtime;
using Tallara.MiniApp.Services;
using MvvmCross;
using MvvmCross.Forms.Platforms.Android.Views;
using System;
using System.Xml.Serialization;
using Xamarin.Essentials;

using P_Context = Android.Content.Context;

namespace Tallara.Mobile.WisdomClassroom.Droid
{
    [Activity(Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : MvxFormsAppCompatActivity<MainViewModel>
    {
        public const string TAG = "WisdomClassroom";

        /// <summary>
        /// Created in OnCreate, so OnPause and OnResume rely on OnCreate having run first.
        /// </summary>
        private ScreenLockService CurrentScreenLockService;
        /// <summary>
        /// Records whether the lock was on when the activity paused, so OnResume only restores a
        /// lock that was active before.
        /// </summary>
        private bool LastScreenLockIsActivated = false;

        /// <summary>
        /// 请求Activity处理结果的截屏服务
        /// </summary>
        private IScreenShareService RequestActivityResultScreenShareService;

        /// <summary>
        /// The same instance is registered as IQrcodeReaderService, so scan results set in
        /// OnActivityResult reach every holder of that service.
        /// </summary>
        private QrcodeReaderService RequestQrcodeReaderService;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Stores the supported ABIs as one comma-separated string, for example
            // "arm64-v8a,armeabi-v7a".
            SystemInfoService.CpuAbi = string.Join(",", Build.SupportedAbis);

            // The services below need this activity; the screen stays on while the app is in front.
            CurrentScreenLockService = new ScreenLockService(this);
            Mvx.IoCProvider.RegisterSingleton<IScreenLockService>(CurrentScreenLockService);
            var fileViewerService = new FileViewerService();
            // One FileViewerService instance is registered under two interfaces, so both resolve
            // to the same object.
            Mvx.IoCProvider.RegisterSingleton<IFileViewerService>(fileViewerService);
            Mvx.IoCProvider.RegisterSingleton<ILocalFileOpener>(fileViewerService);
            RegisterRequestActivityResultServices();
            TallaraConsole.Init(new Services.DebugViewer.DebugViewerService(this));
            // Results of requests started over a mini-app activity come back here too.
            DependencyResolver.Resolve<IActivityResultMiniappLauncher>().SetActivityResultCallback(OnActivityResult);
            ActivateScreenLockOnUiThread();
        }

        protected override void OnStart()
        {
            base.OnStart();
            // The check runs on every start, not only on creation. Returning from the settings
            // screen therefore re-runs it and shows the dialog again while the permission is still
            // missing.
            var canDrawOverlays = Settings.CanDrawOverlays(this);
            TallaraConsole.WriteLine("Android 浮窗权限检查 CanDrawOverlays = {0}", canDrawOverlays);

            if (!canDrawOverlays)
            {
                FloatDialogPermission dialog = new FloatDialogPermission(this);
                dialog.CancelCallback = () =>
                {
                    dialog.Dismiss();
                    this.Finish();
                };
                dialog.OpenSettingCallback = () =>
                {
                    dialog.Dismiss();
                    // Opens the system overlay-permission screen for this package. Its result
                    // returns with request code 0, which matches no case in OnActivityResult, so
                    // only the base handler receives it.
                    this.StartActivityForResult(new Intent(Settings.ActionManageOverlayPermission, Android.Net.Uri.Parse("package:" + this.PackageName)), 0);
                };
                dialog.Show();
            }
        }

        protected override void OnPause()
        {
            // Saved before the lock is turned off, so OnResume knows whether to turn it back on.
            this.LastScreenLockIsActivated = CurrentScreenLockService.IsActivated;
            if (CurrentScreenLockService.IsActivated)
            {
                CurrentScreenLockService.Unactivate();
            }
            TallaraConsole.WriteLine("Android Page OnPause!");
            base.OnPause();
        }

        protected override void OnResume()
        {
            AndroidCurrentTopActivity.Current = this;
            if (LastScreenLockIsActivated)
            {
                // Re-activation waits 2000 ms and is then run on the UI thread.
                new Handler().PostDelayed(() =>
                {
                    this.RunOnUiThread(() =>
                    {
                        CurrentScreenLockService.Activate();
                    });
                }, 2000);
            }
            TallaraConsole.WriteLine("Android Page OnResume!");
            base.OnResume();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Passes permission results to Xamarin.Essentials so its pending permission requests
            // can complete, and then to the base handler.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            switch (requestCode)
            {
                // Request code 101 goes to the screen-share service. If the stored instance is not
                // a ScreenShareService, the cast yields null and the call is skipped.
                case 101:
                    (RequestActivityResultScreenShareService as ScreenShareService)?.OnActivityResult(requestCode, resultCode, data);
                    break;
                case 102:
                    // A null intent or a missing SCAN_RESULT extra is reported as a null scan
                    // result. For request code 102, the QR code service therefore receives an
                    // answer either way.
                    if (data != null && data.GetParcelableExtra("SCAN_RESULT") != null)
                    {
                        var hmsScanResult = data.GetParcelableExtra("SCAN_RESULT") as HmsScan;

                        RequestQrcodeReaderService.SetScanResult(hmsScanResult);
                    }
                    else
                    {
                        RequestQrcodeReaderService.SetScanResult(null);
                    }
                    break;
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }


        private void RegisterRequestActivityResultServices()
        {
            RequestActivityResultScreenShareService = new ScreenShareService(this);
            RequestQrcodeReaderService = new QrcodeReaderService();

            Mvx.IoCProvider.RegisterSingleton<ICrossPlatformFileProvider>(new CrossPlatformFileProvider(this));
            Mvx.IoCProvider.RegisterSingleton<IScreenShareService>(RequestActivityResultScreenShareService);
            Mvx.IoCProvider.RegisterSingleton<IQrcodeReaderService>(RequestQrcodeReaderService);
            Mvx.IoCProvider.RegisterSingleton<IVoiceEvaluationService>(new VoiceEvaluationService(this));
        }

        private void RegisterUriResolveModules()
        {
            // Adds mini-app, HTTP and HTTPS URI modules to the shared resolver, each built over
            // the same package manager and launcher.
            var uriResolver = DependencyResolver.Resolve<IUriResolveService>();
            var manager = DependencyResolver.Resolve<IMiniappPackageManager>();
            var launcher = DependencyResolver.Resolve<IMiniappManager>();

            uriResolver.RegisterModule(new MiniappUriResolveModule(manager, launcher));
            uriResolver.RegisterModule(new WebHttpUriResolveModule(manager, launcher));
            uriResolver.RegisterModule(new WebHttpsUriResolveModule(manager, launcher));
        }

        private void ActivateScreenLockOnUiThread()
        {
            // Activation is queued to run on the UI thread even when called from OnCreate.
            this.RunOnUiThread(() =>
            {
                CurrentScreenLockService.Activate();
            });
        }
    }
}
