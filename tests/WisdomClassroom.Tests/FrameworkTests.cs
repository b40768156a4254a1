/*
 * Checks the shared framework services that FrameworkBootstrapper.Initialize registers in one
 * MvvmCross container, through DependencyResolver as the app reaches them. xUnit builds a new
 * instance per test, so the constructor calls Initialize before every test. The app data folder is
 * created and given to Xamarin.Essentials only once per process, through a Lazy. Static state such
 * as the container and stored values is shared between tests, and the authentication tests
 * register their own service with InitializeAuthenticationService each time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Threading.Tasks;
using MvvmCross;
using NAudio.Wave;
using Tallara.Mobile;
using Tallara.Mobile.Core.ApiClient;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Xunit;

namespace WisdomClassroom.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Lazy runs this factory on the first Value only, so Platform.Init gets one unique temp
        /// folder however many test instances are built.
        /// </summary>
        private static readonly Lazy<string> AppDataFolder = new Lazy<string>(() =>
        {
            // The N-format Guid gives a dash-free folder name that differs on every run.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wisdomclassroom-framework-" + Guid.NewGuid().ToString("N"))).FullName;
            // The test plays the Android host: it gives the app its data folder.
            Xamarin.Essentials.Platform.Init(folder);
            return folder;
        });

        public FrameworkTests()
        {
            // Reading Value first makes sure the data folder is set before Initialize runs.
            _ = AppDataFolder.Value;
            FrameworkBootstrapper.Initialize();
        }

        [Fact]
        public void Initialize_RegistersServicesInTheOneMvxContainer()
        {
            // MvvmCross's provider and IocManager's container must be one object, so a service
            // resolved either way is the same instance.
            Assert.Same(Mvx.IoCProvider, IocManager.Instance.IocContainer);
            Assert.Same(Mvx.IoCProvider.Resolve<IRouteTableService>(), DependencyResolver.Resolve<IRouteTableService>());
            // One object is registered under both interfaces; the link wrapper test relies on
            // this, since calls on IClassroomLinkService reach the providers registered on the
            // wrapper.
            Assert.Same(DependencyResolver.Resolve<IClassroomLinkService>(), DependencyResolver.Resolve<IClassroomLinkServiceWarpper>());

            // Registered by type: a new recorder each time, built by constructor injection.
            var recorder = DependencyResolver.Resolve<IAudioRecorderService>();
            Assert.IsType<AudioRecorderService>(recorder);
            Assert.NotSame(recorder, DependencyResolver.Resolve<IAudioRecorderService>());
        }

        [Fact]
        public void InitializeAuthenticationService_RegistersProxyAppServices()
        {
            // Building the dynamic type first loads its assembly before the bootstrapper looks for
            // proxies.
            var proxyType = TestProxyType.Value;

            FrameworkBootstrapper.InitializeAuthenticationService(new AuthenticationHandlers());

            // Resolving by the runtime Type shows the proxy was registered as its own concrete
            // type.
            Assert.IsType(proxyType, Mvx.IoCProvider.Resolve(proxyType));
        }

        [Fact]
        public void RouteTable_GetUpdateAndPersist()
        {
            var routeTable = DependencyResolver.Resolve<IRouteTableService>();
            // With no block name the entry goes to the default block; the next update writes to a
            // block named Mapping.
            routeTable.Update(new Dictionary<string, string> { { "user_portal", "http://127.0.0.1:1/portal" } });
            routeTable.Update(new Dictionary<string, string> { { "app", "http://127.0.0.1:1/app" } }, "Mapping");

            Assert.Equal("http://127.0.0.1:1/portal", routeTable.Get("user_portal"));
            // Get with no block name does not see entries stored in the Mapping block.
            Assert.Null(routeTable.Get("app"));

            // A new service reads the blocks back from the app's database folder.
            var reloaded = new RouteTableService(DependencyResolver.Resolve<IEnvironmentService>());
            Assert.Equal("http://127.0.0.1:1/portal", reloaded.Get("user_portal"));
            // Written under Mapping and read as mapping, so block names match regardless of case;
            // the values came back from storage, not from the first instance.
            Assert.Equal("http://127.0.0.1:1/app", reloaded.Get("app", "mapping"));
        }

        [Fact]
        public async Task SecureStorage_SetGetRemove()
        {
            var storage = DependencyResolver.Resolve<ISecureStorageService>();
            await storage.SetAsync("framework-test-key", "v1");

            // A second SecureStorageService instance reads the same value, so storage is not held
            // per instance.
            Assert.Equal("v1", await new SecureStorageService().GetAsync("framework-test-key"));
            // Remove returns true for an existing key; after it, both the old and a new instance
            // read null.
            Assert.True(storage.Remove("framework-test-key"));
            Assert.Null(await storage.GetAsync("framework-test-key"));
            Assert.Null(await new SecureStorageService().GetAsync("framework-test-key"));
        }

        [Fact]
        public void UriResolve_PicksTheModuleThatCanResolve()
        {
            var service = DependencyResolver.Resolve<IUriResolveService>();
            var refusing = new TestUriModule("miniapp", false);
            var accepting = new TestUriModule("MiniApp", true);
            service.RegisterModule(refusing);
            service.RegisterModule(accepting);

            // Both schemes match; refusing declines in CanResolve and is never resolved, so
            // accepting receives the parsed Uri.
            Assert.True(service.Resolve("miniapp://student-class-begin/"));
            Assert.Equal(new Uri("miniapp://student-class-begin/"), accepting.Resolved);
            Assert.Null(refusing.Resolved);

            // A string with no scheme and a scheme no module registers both give false rather than
            // an exception.
            Assert.False(service.Resolve("student-class-begin"));
            Assert.False(service.Resolve("other://x"));
        }

        [Fact]
        public async Task AuthenticationService_CallsItsRefreshHandler()
        {
            // The handler gets the service itself and stores the new token on it; IsAuthenticated
            // then follows from a token being present.
            var authenticationService = FrameworkBootstrapper.InitializeAuthenticationService(new AuthenticationHandlers
            {
                OnRefreshAccessToken = service =>
                {
                    service.SetAccessToken("refreshed");
                    return Task.CompletedTask;
                }
            });
            // InitializeAuthenticationService returns the service it registers as
            // IAuthenticationService.
            Assert.Same(authenticationService, DependencyResolver.Resolve<IAuthenticationService>());
            Assert.False(authenticationService.IsAuthenticated);

            await DependencyResolver.Resolve<IAuthenticationService>().RefreshAccessToken();

            Assert.True(authenticationService.IsAuthenticated);
            Assert.Equal("refreshed", authenticationService.GetAccessToken());
        }

        [Fact]
        public async Task ApiClient_SendsTokenCookieAndDecodesJson()
        {
            var authenticationService = FrameworkBootstrapper.InitializeAuthenticationService(new AuthenticationHandlers());
            var apiClient = DependencyResolver.Resolve<AppServiceApiClient>();
            string lastCookie = null;
            // The handler runs for every request; lastCookie keeps the Cookie header of the latest
            // one, or null when none was sent.
            using (var server = new MiniAppTests.LocalServer(request =>
            {
                lastCookie = request.Headers["Cookie"];
                return (200, "application/json", Encoding.UTF8.GetBytes("{\"user_portal\":\"http://127.0.0.1/portal\"}"));
            }))
            {
                authenticationService.SetAccessToken("abc123");
                var table = await apiClient.GetAsync<Dictionary<string, string>>(server.Url + "routetable");

                Assert.Equal("http://127.0.0.1/portal", table["user_portal"]);
                // The access token is sent as a cookie named TOKEN.
                Assert.Equal("TOKEN=abc123", lastCookie);

                // Without a token no cookie goes out, so the request does not count as signed in.
                authenticationService.SetAccessToken(null);
                // The non-generic GetAsync is called only for its request; the body is not
                // checked.
                await apiClient.GetAsync(server.Url + "routetable");
                Assert.Null(lastCookie);
            }
        }

        [Fact]
        public void AudioFormatReader_ReadsTheWavHeader()
        {
            var file = Path.Combine(AppDataFolder.Value, "format-test.wav");
            // 8000 Hz, 16-bit, 2 channels: the 400 zero bytes are 100 frames of 4 bytes each.
            using (var writer = new WaveFileWriter(file, new WaveFormat(8000, 16, 2)))
            {
                writer.Write(new byte[400], 0, 400);
            }

            var info = DependencyResolver.Resolve<IAudioFormatReaderService>().GetAudioInfo(file);

            Assert.Equal("wav", info.AudioType);
            Assert.Equal(8000u, info.SampleRate);
            Assert.Equal(2, info.Channel);
            // SampleBytes is 2, the size of one 16-bit sample in one channel, not the 4-byte
            // frame.
            Assert.Equal(2, info.SampleBytes);
        }

        [Fact]
        public void CancellationTokens_FoundByIdAndTaskId()
        {
            var service = DependencyResolver.Resolve<ICancellationTokenService>();
            var first = service.Create();
            first.UserTaskId = "task-1";
            var second = service.Create();

            // Get finds a handle by its Id or by its UserTaskId.
            Assert.Same(first, service.Get("task-1"));
            Assert.Same(second, service.Get(second.Id));

            first.Dispose();
            // Disposing a handle removes it from the service.
            Assert.Null(service.Get(first.Id));

            service.Dispose();
            // Disposing the service cancels only the handles it still holds; the first, removed
            // earlier, stays uncancelled.
            Assert.True(second.Get().IsCancellationRequested);
            Assert.False(first.Get().IsCancellationRequested);
        }

        [Fact]
        public void ClassroomLinkWrapper_SwitchesProvidersAndDisposesThem()
        {
            var wrapper = DependencyResolver.Resolve<IClassroomLinkServiceWarpper>();
            var link = DependencyResolver.Resolve<IClassroomLinkService>();
            var manual = new TestLinkService();
            var auto = new TestLinkService();
            ClassroomLinkStatusInfo reported = null;
            // The callback is set on the wrapper, which passes it on to the provider in use.
            link.StatusChanged = status => reported = status;

            wrapper.Register("manual", manual);
            wrapper.Register("auto", auto);
            link.StopLink();
            // Before any Use call, the first registered provider is the active one.
            Assert.Equal(1, manual.StopCount);

            // Provider names match regardless of case: registered as auto, chosen as AUTO.
            wrapper.Use("AUTO");
            link.StopLink();
            Assert.Equal(1, auto.StopCount);
            // Switching takes the callback off the old provider and gives it to the new one, so
            // only the active provider reports status.
            Assert.Null(manual.StatusChanged);
            var status = new ClassroomLinkStatusInfo();
            auto.StatusChanged(status);
            Assert.Same(status, reported);

            // Disposing the wrapper disposes every registered provider, active or not.
            link.Dispose();
            Assert.True(manual.Disposed);
            Assert.True(auto.Disposed);
        }

        /// <summary>
        /// Emits an empty public class deriving from ProxyAppServiceBase, with a default
        /// constructor, into an assembly whose name starts with Tallara.Mobile; Lazy keeps it to
        /// one emitted type per process.
        /// </summary>
        private static readonly Lazy<Type> TestProxyType = new Lazy<Type>(() =>
        {
            // The bootstrapper looks for proxies in loaded Tallara.Mobile assemblies only.
            var assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("Tallara.Mobile.FrameworkTestProxies"), AssemblyBuilderAccess.Run);
            var type = assembly.DefineDynamicModule("Tallara.Mobile.FrameworkTestProxies")
                .DefineType("ProxyFrameworkTestAppService", TypeAttributes.Public | TypeAttributes.Class, typeof(ProxyAppServiceBase));
            type.DefineDefaultConstructor(MethodAttributes.Public);
            return type.CreateType();
        });

        /// <summary>
        /// A module whose CanResolve gives a fixed answer; Resolved keeps the last Uri passed to
        /// Resolve.
        /// </summary>
        private class TestUriModule : IUriResolveModule
        {
            private readonly bool Accepts;

            public TestUriModule(string scheme, bool accepts)
            {
                Scheme = scheme;
                Accepts = accepts;
            }

            public string Scheme { get; }

            public Uri Resolved { get; private set; }

            public bool CanResolve(Uri uri) => Accepts;

            public void Resolve(Uri uri) => Resolved = uri;
        }

        /// <summary>
        /// A link provider that counts StopLink calls and records Dispose; all other members do
        /// nothing or return null.
        /// </summary>
        private class TestLinkService : IClassroomLinkService
        {
            public int StopCount { get; private set; }

            public bool Disposed { get; private set; }

            public Action<string> OnAppMessageReceive { get; set; }

            public Action<ClassroomLinkStatusInfo> StatusChanged { get; set; }

            public void StopLink() => StopCount++;

            public void Dispose() => Disposed = true;

            public void Init() { }

            public string GetAccessToken() => null;

            public void SetAccessToken(string token = null) { }

            public ClassroomLinkStatusInfo GetStatus() => null;

            public void StartLink(ClassroomLinkOption option) { }

            public void Subscribe(IEnumerable<string> topics) { }

            public void Unsubscribe(IEnumerable<string> topics) { }

            public ClassroomLinkOption TryRestore() => null;

            public void JoinLesson(ClassroomInteractOption option) { }

            public void LeaveLesson() { }
        }
    }
}
