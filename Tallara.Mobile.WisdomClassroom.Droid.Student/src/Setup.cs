/*
 * The MvvmCross setup for the Android app adds the mini-app assembly to view lookup. CreateApp
 * initializes the framework, applies Android storage paths, configures Flurl HTTP and registers
 * platform services, all before the base app is created. The environment configuration collects
 * app-private, app-specific external and public storage paths at construction, choosing a branch
 * by OS version. Order matters: the framework must be initialized before anything is resolved from
 * DependencyResolver, and services must be registered before base.CreateApp builds the
 * application.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Android.Content;
using Android.OS;
using Flurl.Http;
using Flurl.Http.Configuration;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.Droid.Services;
using Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom;
using Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare;
using Tallara.Mobile.WisdomClassroom.Droid.Services.WifiConnect;
using Tallara.Mobile.WisdomClassroom.HttpApiClient;
using Tallara.Mobile.WisdomClassroom.Services;
using Tallara.MiniApp;
using Tallara.MiniApp.Droid;
using Tallara.MiniApp.Runtime;
using MvvmCross;
using MvvmCross.Forms.Platforms.Android.Core;
using MvvmCross.Platforms.Android;
using MvvmCross.ViewModels;
using Xamarin.Essentials;

using P_Activity = Android.App.Activity;


namespace Tallara.Mobile.WisdomClassroom.Droid
{
    public class Setup : MvxFormsAndroidSetup<MobileApplication, App>
    {
        public override IEnumerable<Assembly> GetViewAssemblies()
        {
            // Copies the base list so the mini-app module's assembly can be appended. Its views
            // can then be found alongside the app's own.
            var assemblies = new List<Assembly>(base.GetViewAssemblies());
            assemblies.Add(typeof(MiniappModuleRegister).Assembly);
            return assemblies;
        }

        protected override IMvxApplication CreateApp()
        {
            // 初始化框架
            FrameworkBootstrapper.Initialize();

            // 修改环境配置 - AndroidEnvironment（需在 FrameworkBootstrapper.Initialize() 方法之后注册）
            DependencyResolver.Resolve<IEnvironmentService>().ChangeConfig(new AndroidEnvironmentConfigration(ApplicationContext));

            // Http配置
            ConfigureFlurlHttp();

            // 注册平台服务
            Mvx.IoCProvider.RegisterSingleton<IUserRoleGetter>(new UserRoleGetter());
            Mvx.IoCProvider.RegisterSingleton<IInstantMessageService>(new Services.InstantMessage.InstantMessageService());

            // Devices newer than Android 9 (API 28) get the Android Q Wi-Fi implementation.
            // Android 9 and earlier get the other one.
            if (Build.VERSION.SdkInt > BuildVersionCodes.P)
            {
                Mvx.IoCProvider.RegisterSingleton<IWifiNetworkService>(new WifiConnectForAndroidQ());
            }
            else
            {
                Mvx.IoCProvider.RegisterSingleton<IWifiNetworkService>(new WifiConnectForOther());
            }

            // Registers two classroom link strategies, under the keys "manual" and "auto", in the
            // wrapper resolved from the container.
            var classroomLinkServiceWarpper = DependencyResolver.Resolve<IClassroomLinkServiceWarpper>();
            classroomLinkServiceWarpper.Register("manual", new ClassroomLinkServiceForManual());
            classroomLinkServiceWarpper.Register("auto", new ClassroomLinkServiceInSide());

            // One launcher instance serves both launcher interfaces. The result callback that
            // MainActivity sets through IActivityResultMiniappLauncher therefore reaches the same
            // object that launches mini-apps.
            var miniappLauncher = new MiniappLauncher(ApplicationContext);
            Mvx.IoCProvider.RegisterSingleton<IMiniappLauncher>(miniappLauncher);
            Mvx.IoCProvider.RegisterSingleton<IActivityResultMiniappLauncher>(miniappLauncher);

            Mvx.IoCProvider.RegisterSingleton<IRemoteFileService>(new Tallara.Mobile.WisdomClassroom.Droid.Services.RemoteFile.RemoteFileServiceForAndroid());

            // 监听界面生命周期
            DependencyResolver.Resolve<IMvxAndroidActivityLifetimeListener>().ActivityChanged += Setup_ActivityChanged;

            // 获取用户协议方法
            AppConsts.ReadUserAgreementContent = () =>
            {
                // The delegate is only stored here. Each call opens the asset through whichever
                // activity is on top at that moment and reads the whole file as text.
                using (var stream = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity.Assets.Open("UserAgreement.html"))
                using (var sr = new StreamReader(stream))
                {
                    return sr.ReadToEnd();
                }
            };
            return base.CreateApp();
        }

        private void Setup_ActivityChanged(object sender, MvvmCross.Platforms.Android.Views.MvxActivityEventArgs e)
        {

        }

        /// <summary>
        /// FlurlHttp 配置
        /// </summary>
        private void ConfigureFlurlHttp()
        {
            // Flurl uses this factory to create HTTP clients for requests made under the global
            // settings.
            var httpFactory = new ModernHttpClientFactory();
            FlurlHttp.Configure(c =>
            {
                // Applies to the global Flurl settings, so every request using them times out
                // after 100 seconds, the same as the library default.
                c.Timeout = TimeSpan.FromSeconds(100);
                c.HttpClientFactory = httpFactory;
                c.OnError = (error) =>
                {
                };
            });
            // This is a process-wide .NET callback. A server certificate is accepted only when the
            // SSL policy reports no errors, so a name mismatch or an untrusted chain fails the
            // connection.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback((a, b, c, d) => { return d == SslPolicyErrors.None; });
        }
    }


    /// <summary>
    /// Collects storage paths once, at construction. The setters are private, so the values stay
    /// fixed for the object's lifetime.
    /// </summary>
    public class AndroidEnvironmentConfigration : IEnvironmentConfigration
    {
        public AndroidEnvironmentConfigration(Context context)
        {
            InitConfig(context);
        }

        private void InitConfig(Context context)
        {
            // The app root and the database root share the app data directory, while the cache
            // uses the separate cache directory.
            AppRootPath = FileSystem.AppDataDirectory;
            AppDatabaseRootPath = FileSystem.AppDataDirectory;
            AppCacheRootPath = FileSystem.CacheDirectory;

            // If an app-specific external directory is unavailable, the null-conditional access
            // leaves that path null.
            ExternalDocumentsPath = context.GetExternalFilesDir(Android.OS.Environment.DirectoryDocuments)?.AbsolutePath;
            ExternalDownloadsPath = context.GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads)?.AbsolutePath;
            ExternalCacheRootPath = context.ExternalCacheDir?.AbsolutePath;

            // API 29 (Android Q) and newer take the SDK29 branch; older versions take the other
            // branch.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
            {
                InitConfigSDK29(context);
            }
            else
            {
                InitConfigForOther(context);
            }
        }

        private void InitConfigSDK29(Context context)
        {
            // Public paths are filled only when external storage is mounted; otherwise all three
            // public properties stay null.
            if (Android.OS.Environment.ExternalStorageState.Equals(Android.OS.Environment.MediaMounted))
            {
                PublicDCIMPath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDcim)?.AbsolutePath;
                PublicDocumentsPath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments)?.AbsolutePath;
                PublicDownloadsPath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads)?.AbsolutePath;
            }
        }

        [Obsolete]
        private void InitConfigForOther(Context context)
        {
            // The same rule applies here: if storage is not mounted, the public paths stay null.
            if (Android.OS.Environment.ExternalStorageState.Equals(Android.OS.Environment.MediaMounted))
            {
                PublicDCIMPath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDcim)?.AbsolutePath;
                PublicDocumentsPath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments)?.AbsolutePath;
                PublicDownloadsPath = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads)?.AbsolutePath;
            }
        }


        public string AppRootPath { get; private set; }

        public string AppDatabaseRootPath { get; private set; }

        public string AppCacheRootPath { get; private set; }

        public string ExternalDocumentsPath { get; private set; }

        public string ExternalDownloadsPath { get; private set; }

        public string ExternalCacheRootPath { get; private set; }

        public string PublicDCIMPath { get; private set; }

        public string PublicDocumentsPath { get; private set; }

        public string PublicDownloadsPath { get; private set; }
    }
}
