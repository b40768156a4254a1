/*
 * Runs the app's one-time startup under MvvmCross. It registers services, installs the
 * access-token refresh handler, sets up the miniapp runtime and URI modules, and initializes the
 * local database. It then restores debug mode, loads or creates the user profile and unpacks
 * bundled miniapp packages when the app version changes, before handing the choice of first page
 * to AppStart. The steps run in a fixed order because later ones resolve services that earlier
 * ones register, and async calls are blocked on so all of it finishes inside Initialize.
 */
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.ApiClient;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.ViewModels;
using Tallara.Mobile.WisdomClassroom.ClientApi;
using Tallara.Mobile.WisdomClassroom.ClientApi.User;
using Tallara.Mobile.WisdomClassroom.Pages;
using Tallara.Mobile.WisdomClassroom.Pages.Account;
using Tallara.Mobile.WisdomClassroom.Services;
using Tallara.MiniApp;
using Tallara.MiniApp.Runtime;
using Tallara.MiniApp.Services;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Reflection;
using Xamarin.Essentials;

namespace Tallara.Mobile.WisdomClassroom
{
    public class MobileApplication : MvxApplication
    {
        /// <summary>
        /// Key under which user data storage remembers the app version the bundled miniapps were
        /// last installed for; nameof makes the key text equal to the constant's name.
        /// </summary>
        private const string InitMiniAppVersion = nameof(InitMiniAppVersion);

        /// <summary>
        /// The user info load and save below are waited on synchronously, so all startup work
        /// completes before Initialize returns.
        /// </summary>
        public override void Initialize()
        {
            // MvvmCross scan: every creatable class of this assembly whose name ends in Service is
            // registered against its interfaces as a singleton that is built on first resolve.
            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            InitializeAuthenticationService();

            InitMiniApp();

            RegisterUriResolveModules();

            // Initializes the local database at the environment's database root; this runs before
            // RegisterServices, which resolves LocalDbContext.
            LocalDbBootstrapper.Initialize(DependencyResolver.Resolve<IEnvironmentService>().AppDatabaseRootPath);

            InitDebugger();

            // Must come before InstallDefaultMiniappPackage, which resolves the
            // IUserDataStorageService registered here.
            RegisterServices();

            // When no saved profile is found, a blank one is created and saved at once, so later
            // launches load it.
            var userInfo = UserInfoModel.LoadAsync().GetAwaiter().GetResult();
            if (userInfo == null)
            {
                userInfo = new UserInfoModel();
                userInfo.SaveAsync().GetAwaiter().GetResult();
            }
            // Registered as a fixed instance, so every IUserInfoModel resolve, including the token
            // refresh handler's, gets this same object.
            IocManager.Instance.IocContainer.RegisterSingleton<IUserInfoModel>(userInfo);

            InstallDefaultMiniappPackage();

            // AppStart then decides the first page when the app starts.
            RegisterCustomAppStart<AppStart>();
        }

        private void InitDebugger()
        {
            var secureStorageService = DependencyResolver.Resolve<ISecureStorageService>();
            var debugController = DependencyResolver.Resolve<IDebugController>();

            // This can only switch debug mode on, never off, and an absent setting leaves the
            // controller as it is. bool.Parse accepts only true/false text (case-insensitive) and
            // throws for anything else.
            var settingValue = secureStorageService.GetAsync(AppConsts.App_DebugModeSettingValue).GetAwaiter().GetResult();
            if (!string.IsNullOrEmpty(settingValue) && bool.Parse(settingValue))
            {
                debugController.SetMode(true);
            }
        }

        private void InitializeAuthenticationService()
        {
            // The refresh handler takes one of three paths. With no stored device token it opens
            // the login home page, and with a demo-mode token it returns without changing
            // anything. Otherwise it refreshes the route table and trades the device token plus
            // the device serial number for a new access token; on failure it clears the token, the
            // profile, all three stored keys and every open miniapp, then opens the login page.
            Tallara.Mobile.FrameworkBootstrapper.InitializeAuthenticationService(new AuthenticationHandlers
            {
                OnRefreshAccessToken = async (IAuthenticationService authService) =>
                {
                    var secureStorageService = DependencyResolver.Resolve<ISecureStorageService>();
                    var navigationService = DependencyResolver.Resolve<IMvxNavigationService>();

                    string deviceToken = await secureStorageService.GetAsync(AppConsts.StorageKey_PlatformDeviceToken);

                    if (string.IsNullOrEmpty(deviceToken))
                    {
                        await navigationService.Navigate<LoginHomeViewModel>();
                        return;
                    }

                    // Resolved before the demo check; it is the singleton registered in
                    // Initialize, and it is reloaded in place after a successful refresh.
                    var oldUserInfo = DependencyResolver.Resolve<IUserInfoModel>();

                    if (AppConsts.IsLocalDemoMode(deviceToken))
                    {
                        // 离线演示账户模式
                        return;
                    }

                    try
                    {
                        // Runs first; if it throws, control jumps to the catch below and no token
                        // refresh is tried.
                        await DependencyResolver.Resolve<ProxyRouteTableAppService>().RefreshRouteTableAsync();

                        // 使用设备令牌刷新访问令牌
                        var deviceSerialNumber = await secureStorageService.GetDeviceSerialNumberAsync();
                        var refreshPlatformAccessTokenOutput = await DependencyResolver.Resolve<ProxyPortalAppService>().RefreshAccessToken(deviceToken, deviceSerialNumber);
                        if (refreshPlatformAccessTokenOutput.Success) // 访问令牌刷新成功
                        {
                            // 设置新的访问令牌
                            authService.SetAccessToken(refreshPlatformAccessTokenOutput.UserAccessToken);
                            await oldUserInfo.ReloadUserInfoAsync();
                            return;
                        }

                        // 访问令牌刷新失败

                        authService.SetAccessToken(null);

                        // 清除用户信息
                        UserInfoModel.Clear();

                        // 清除保存在设备安全存储区的访问令牌
                        secureStorageService.Remove(AppConsts.StorageKey_PlatformAccessToken);

                        // 清除保存在设备安全存储区的设备令牌
                        secureStorageService.Remove(AppConsts.StorageKey_PlatformDeviceToken);

                        // 清除保存在设备安全存储区的 相关性代码 的同类代码
                        secureStorageService.Remove(AppConsts.StorageKey_PlatformCorrelativeCode);

                        // Each miniapp instance the manager returns is closed, so none stays open
                        // after the credentials are cleared.
                        foreach (var mpc in DependencyResolver.Resolve<IMiniappManager>().GetAll())
                        {
                            mpc.Close();
                        }

                        // 导航到登录页面
                        await DependencyResolver.Resolve<IMvxNavigationService>().Navigate<LoginViewModel>();
                    }
                    catch (Exception e)
                    {
                        // Any exception is only printed; the steps after the throwing call are
                        // skipped and nothing is retried.
                        System.Console.WriteLine(e.Message);
                    }
                }
            });
        }


        private void RegisterServices()
        {
            var en = DependencyResolver.Resolve<IEnvironmentService>();
            var authService = DependencyResolver.Resolve<IAuthenticationService>();
            var localDb = DependencyResolver.Resolve<LocalDbContext>();

            // One DocumentStorageService instance is both registered and handed to
            // FileTransferService, so both use the same object.
            var documentStorageService = new DocumentStorageService(localDb, en);
            IocManager.Instance.IocContainer.RegisterSingleton<IUserDataStorageService>(new UserDataStorageService(localDb));
            IocManager.Instance.IocContainer.RegisterSingleton<IDocumentStorageService>(documentStorageService);
            IocManager.Instance.IocContainer.RegisterSingleton<IFileTransferService>(new FileTransferService(en, documentStorageService));
        }

        private void RegisterUriResolveModules()
        {
            var uriResolveService = DependencyResolver.Resolve<IUriResolveService>();
            var pkgManager = DependencyResolver.Resolve<IMiniappPackageManager>();
            var mpcManager = DependencyResolver.Resolve<IMiniappManager>();

            // Modules are registered in a fixed order, the miniapp module first and then plain
            // HTTP and HTTPS, and all share the same package and miniapp managers.
            var miniappUriResolveModule = new MiniappUriResolveModule(pkgManager, mpcManager);

            uriResolveService.RegisterModule(miniappUriResolveModule);// 默认
            uriResolveService.RegisterModule(new WebHttpUriResolveModule(pkgManager, mpcManager));
            uriResolveService.RegisterModule(new WebHttpsUriResolveModule(pkgManager, mpcManager));
        }

        private void InitMiniApp()
        {
            var enService = DependencyResolver.Resolve<IEnvironmentService>();
            // Sets up the miniapp runtime under the app root path with the repository address
            // given here.
            MiniappModuleRegister.Initialize(enService.AppRootPath, "http://miniapp-repository.example");
        }

        private void InstallDefaultMiniappPackage()
        {
            var userDataStorageService = DependencyResolver.Resolve<IUserDataStorageService>();

            var miniAppVersion = userDataStorageService.Get(InitMiniAppVersion);

            // Installs run when no version is stored or the stored version differs from the
            // running app's; when the versions are equal, everything is skipped.
            if (string.IsNullOrEmpty(miniAppVersion) ||
                miniAppVersion != AppInfo.VersionString)
            {
                // Overwrite is on, so packages left by an earlier app version are replaced.
                bool isOverwrite = true;

                var asm = typeof(MobileApplication).Assembly;

                var folderDictionary = DependencyResolver.Resolve<IEnvironmentService>();

                // Each call names a package, the cache root to install into, this assembly and the
                // embedded zip resource that holds the package; eleven packages are installed in
                // all.
                MiniappModuleRegister.InstallAssemblyMiniappPackage("sociality-discussboard", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-sociality-discussboard.zip", isOverwrite);

                // 安装课中教学小应用
                MiniappModuleRegister.InstallAssemblyMiniappPackage("student-class-begin", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-student-class-begin.zip", isOverwrite);
                MiniappModuleRegister.InstallAssemblyMiniappPackage("student-class-grab-answer", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-student-class-grab-answer.zip", isOverwrite);
                MiniappModuleRegister.InstallAssemblyMiniappPackage("student-class-random-answer", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-student-class-random-answer.zip", isOverwrite);
                MiniappModuleRegister.InstallAssemblyMiniappPackage("student-class-group-chooser", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-student-class-group-chooser.zip", isOverwrite);
                MiniappModuleRegister.InstallAssemblyMiniappPackage("student-class-group-discussion", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-student-class-group-discussion.zip", isOverwrite);
                MiniappModuleRegister.InstallAssemblyMiniappPackage("student-class-material", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-student-class-material.zip", isOverwrite);
                MiniappModuleRegister.InstallAssemblyMiniappPackage("student-class-practice", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-student-class-practice.zip", isOverwrite);
                MiniappModuleRegister.InstallAssemblyMiniappPackage("student-class-scoring", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-student-class-scoring.zip", isOverwrite);
                MiniappModuleRegister.InstallAssemblyMiniappPackage("student-teaching-class", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-student-teaching-class.zip", isOverwrite);

                MiniappModuleRegister.InstallAssemblyMiniappPackage("teacher-class-begin", folderDictionary.AppCacheRootPath, asm, "Tallara.Mobile.WisdomClassroom.Files.miniapp-teacher-class-begin.zip", isOverwrite);

                // Recorded only after every install returns; if one throws, this line is skipped
                // and the next launch repeats all of them.
                userDataStorageService.Set(InitMiniAppVersion, AppInfo.VersionString);
            }
        }
    }
}
