/*
 * Wires the app's services into the shared IocManager container in two phases. Initialize
 * registers the platform and utility services, and InitializeAuthenticationService, called
 * separately with the caller's handlers, registers the authentication service, the API client
 * built on it, and each proxy app-service type found by reflection. Singletons are created here as
 * single instances, while RegisterType entries leave creation to the container. The proxy scan
 * covers only assemblies already loaded into the current AppDomain when it runs.
 */
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.ApiClient;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Core.ObjectMapping;
using Tallara.Mobile.Services;
using Tallara.Mobile.ViewModels;
using System;
using System.Linq;
using System.Reflection;

namespace Tallara.Mobile
{
    public static class FrameworkBootstrapper
    {
        public static void Initialize()
        {
            RegisterServices();
        }

        /// <summary>
        /// Returns the same AuthenticationService instance that is registered as the
        /// IAuthenticationService singleton, so the caller can keep it without resolving it.
        /// </summary>
        public static IAuthenticationService InitializeAuthenticationService(AuthenticationHandlers authenticationHandlers)
        {
            return RegisterApiClientProxyServices(authenticationHandlers);
        }

        private static void RegisterServices()
        {
            // environmentService is kept in a local because one instance is both registered and
            // handed to RouteTableService, so the route table and anyone resolving
            // IEnvironmentService share the same object.
            var environmentService = new EnvironmentService();
            var requestPermissionService = new RequestPermissionService();

            IocManager.Instance.IocContainer.RegisterSingleton<IDebugController>(new DebugController());
            IocManager.Instance.IocContainer.RegisterSingleton<IEnvironmentService>(environmentService);
            IocManager.Instance.IocContainer.RegisterSingleton<IRequestPermissionService>(requestPermissionService);
            IocManager.Instance.IocContainer.RegisterSingleton<IRouteTableService>(new RouteTableService(environmentService));
            IocManager.Instance.IocContainer.RegisterSingleton<IObjectMapper>(new AutoMapperObjectMapper());
            IocManager.Instance.IocContainer.RegisterSingleton<IUserDialogService>(new UserDialogService());
            IocManager.Instance.IocContainer.RegisterSingleton<ISecureStorageService>(new SecureStorageService());
            IocManager.Instance.IocContainer.RegisterSingleton<IUriResolveService>(new UriResolveService());
            IocManager.Instance.IocContainer.RegisterSingleton<ISystemInfoService>(new SystemInfoService());
            IocManager.Instance.IocContainer.RegisterSingleton<IAudioFormatReaderService>(new AudioFormatReaderService());
            IocManager.Instance.IocContainer.RegisterSingleton<ILocalFileOpener>(new LocalFileOpener());

            // One wrapper instance is registered under both interfaces, so code that resolves
            // IClassroomLinkService and code that calls Register or Use through
            // IClassroomLinkServiceWarpper act on the same object and the same current service.
            var classroomLinkService = new ClassroomLinkServiceWarpper();
            IocManager.Instance.IocContainer.RegisterSingleton<IClassroomLinkServiceWarpper>(classroomLinkService);
            IocManager.Instance.IocContainer.RegisterSingleton<IClassroomLinkService>(classroomLinkService);

            // These are registered by type, so the container builds them; AudioRecorderService,
            // for example, takes IEnvironmentService and IRequestPermissionService, which are
            // registered as singletons above.
            IocManager.Instance.IocContainer.RegisterType<ICancellationTokenService, CancellationTokenService>();
            IocManager.Instance.IocContainer.RegisterType<IAudioRecorderService, AudioRecorderService>();
            IocManager.Instance.IocContainer.RegisterType<IAudioPlayerService, AudioPlayerService>();
            IocManager.Instance.IocContainer.RegisterType<IRandomNameGenerater, RandomNameGenerater>();
        }

        private static IAuthenticationService RegisterApiClientProxyServices(AuthenticationHandlers authenticationHandlers)
        {
            // The API client is given the very instance that is registered, so authentication
            // state seen through IAuthenticationService and through AppServiceApiClient is shared.
            var authenticationService = new AuthenticationService(authenticationHandlers);
            IocManager.Instance.IocContainer.RegisterSingleton<IAuthenticationService>(authenticationService);
            IocManager.Instance.IocContainer.RegisterSingleton<AppServiceApiClient>(
                new AppServiceApiClient(authenticationService));

            // Only assemblies whose full name starts with "Tallara.Mobile" and that are already
            // loaded at this call are scanned.
            var assemblies = AppDomain.CurrentDomain.GetAssemblies()
                .Where(m => m.FullName.StartsWith("Tallara.Mobile")).ToList();

            foreach (var assembly in assemblies)
            {
                foreach (var type in assembly.GetTypes())
                {
                    // A type matches when its simple name both starts with "Proxy" and ends with
                    // "AppService", e.g. ProxyLessonAppService; it is registered against itself,
                    // so consumers resolve the concrete proxy type, not an interface.
                    if (type.Name.StartsWith("Proxy")
                        && type.Name.EndsWith("AppService"))
                    {
                        IocManager.Instance.IocContainer.RegisterType(type, type);
                    }
                }
            }

            return authenticationService;
        }
    }
}
