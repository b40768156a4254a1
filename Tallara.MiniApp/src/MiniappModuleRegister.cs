/*
 * Sets up the mini-app module at startup and installs packages embedded in assemblies. Initialize
 * creates the folders and the SQLite database under the given root and builds the services in
 * dependency order. It registers each service in the shared container, then scans this assembly
 * for bridge event handlers. The launcher, classroom link and authentication services are resolved
 * during Initialize, so they must already be registered. InstallAssemblyMiniappPackage gets the
 * package manager from the container and so needs Initialize first.
 */
using Tallara.MiniApp.Management;
using Tallara.MiniApp.Runtime;
using Tallara.MiniApp.Services;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace Tallara.MiniApp
{
    public static class MiniappModuleRegister
    {
        public static void Initialize(string rootPath, string remoteMiniappServiceUrl)
        {
			// 初始化小程序路径
            var miniappRootPath = Path.Combine(rootPath, "miniapps");
            var miniappDownloadPath = Path.Combine(rootPath, "downloads");
            InitDir(miniappRootPath);
            InitDir(miniappDownloadPath);

			// 初始化sqlite数据库
            var dbFile = Path.Combine(rootPath, "miniapp.db3");
            // Existence is checked before the context is built, so tables are created only when
            // the file was absent at startup; an existing file, even an empty one, is used as it
            // is.
            bool isExist = File.Exists(dbFile);
            var context = new MiniappDbContext(dbFile);
            if (!isExist)
            {
                context.InitTables();
            }
            IocManager.Instance.IocContainer.RegisterSingleton(context);

			// 小程序包管理
            var packageManager = new MiniappPackageManager(context, miniappRootPath, miniappDownloadPath);
            // This one package manager instance is shared by the file server, the manager and the
            // update service below, so all of them use one root path and one database.
            IocManager.Instance.IocContainer.RegisterSingleton<IMiniappPackageManager>(packageManager);
			// 小程序包临时文件管理
            IocManager.Instance.IocContainer.RegisterSingleton<IMiniappTempFileManager>(new MiniappTempFileManager());


            IocManager.Instance.IocContainer.RegisterSingleton<IMiniappRuntimeFileServer>(new MiniappRuntimeFileServer(packageManager.MiniappRootPath));

            var handlerController = new BridgeEventHandlerController();
            IocManager.Instance.IocContainer.RegisterSingleton<IBridgeEventHandlerController>(handlerController);
            var launcher = IocManager.Instance.IocContainer.Resolve<IMiniappLauncher>();
            var classroomLinkService = IocManager.Instance.IocContainer.Resolve<IClassroomLinkService>();

            var miniappManager = new MiniappManager(launcher, packageManager, handlerController, classroomLinkService);
            IocManager.Instance.IocContainer.RegisterSingleton<IMiniappManager>(miniappManager);
            // One MiniappManager object is registered under three interfaces, so resolving any of
            // them returns the same instance and the same state.
            IocManager.Instance.IocContainer.RegisterSingleton<IMiniappNavigation>(miniappManager);
            IocManager.Instance.IocContainer.RegisterSingleton<IMiniappContextRegister>(miniappManager);

            IocManager.Instance.IocContainer.RegisterType<IClassroomLinkScopeService, ClassroomLinkScopeService>();
            IocManager.Instance.IocContainer.RegisterType<IScreenShareScopeService, ScreenShareScopeService>();
            IocManager.Instance.IocContainer.RegisterSingleton<IMiniappPackageUpdateService>(new MiniappPackageUpdateService(remoteMiniappServiceUrl, packageManager));

            var authService = IocManager.Instance.IocContainer.Resolve<IAuthenticationService>();
            var miniappAuthService = new MiniappAuthenticationService(classroomLinkService, authService);
            IocManager.Instance.IocContainer.RegisterSingleton<IMiniappAuthenticationService>(miniappAuthService);

            IocManager.Instance.IocContainer.RegisterSingleton<Runtime.MiniappHttpClient>(new Runtime.MiniappHttpClient(miniappAuthService));

            IocManager.Instance.IocContainer.RegisterSingleton<IClassroomInteractManagerService>(new ClassroomInteractManagerService());

            // Must come last, because it resolves the handler controller registered above from the
            // container.
            InitBridgeEventHandlers();
        }

        private static void InitDir(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        private static void InitBridgeEventHandlers()
        {
            var controller = IocManager.Instance.IocContainer.Resolve<IBridgeEventHandlerController>();
            var eventHandlerType = typeof(IBridgeEventHandler);
            // Only concrete types in this assembly whose names begin with "On" and that implement
            // IBridgeEventHandler are added; an implementing class with another name is skipped.
            // Activator.CreateInstance needs a public parameterless constructor on each.
            foreach (var handlerType in typeof(MiniappModuleRegister).Assembly.GetTypes().Where(m => m.Name.StartsWith("On") && !m.IsAbstract && !m.IsInterface && eventHandlerType.IsAssignableFrom(m)))
            {
                controller.AddHandler(Activator.CreateInstance(handlerType) as IBridgeEventHandler);
            }
        }


        // 安装程序插件
        public static void InstallAssemblyMiniappPackage(string appName, string downloadPath, Assembly assembly, string resourceName, bool isOverride = false)
        {
            var packageManager = IocManager.Instance.IocContainer.Resolve<IMiniappPackageManager>();
            // Looks up by name with a null version. If a package exists and isOverride is false,
            // nothing is installed.
            var miniapp = packageManager.Get(appName, null);

            if (miniapp != null && isOverride)
            {
                // Uninstalling and then clearing the variable makes the install branch below run,
                // replacing the existing package.
                packageManager.Uninstall(miniapp.Id);
                miniapp = null;
            }

            if (miniapp == null)
            {
                if (!Directory.Exists(downloadPath))
                {
                    Directory.CreateDirectory(downloadPath);
                }
                // The "N" format gives 32 hex digits with no dashes, so each install writes its
                // own file in the download folder.
                var filePath = Path.Combine(downloadPath, Guid.NewGuid().ToString("N") + ".zip");
                using (var stream = assembly.GetManifestResourceStream(resourceName))
                {
                    using (var fs = File.Open(filePath, FileMode.Create))
                    {
                        stream.CopyTo(fs);
                        fs.Close();
                    }
                }

                packageManager.Install(filePath);
                // The copied zip is needed only by Install, so it is deleted once installation
                // returns.
                File.Delete(filePath);
            }

        }
    }
}
