using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.StandIn;
using Android.Webkit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SchoolPlatform;
using Tallara.MiniApp;
using Tallara.MiniApp.Droid;
using Tallara.MiniApp.Runtime;
using Tallara.MiniApp.Services;
using Tallara.Mobile;
using Tallara.Mobile.Core.ApiClient;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom;
using Tallara.Mobile.WisdomClassroom.Pages.Home;
using Xunit;

namespace WisdomClassroom.Tests
{
    public class MiniAppTests
    {
        /// <summary>
        /// Manifest resource name of the demo package zip embedded in this test assembly;
        /// InstallDemo reads it from that assembly.
        /// </summary>
        private const string DemoResource = "WisdomClassroom.Tests.MiniApp.miniapp-demo.zip";

        /// <summary>
        /// Starts the framework and the mini-app module the way the app does (Setup, then
        /// MobileApplication.InitMiniApp) on a fresh data folder given by the test as the host.
        /// </summary>
        private static IEnvironmentService Start(string repositoryUrl = "http://127.0.0.1:1")
        {
            // A new folder named with a GUID (32 hex digits, "N" format) gives every start its own
            // data, so no test sees another's packages.
            Xamarin.Essentials.Platform.Init(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "wisdomclassroom-miniapp-" + Guid.NewGuid().ToString("N"))).FullName);
            FrameworkBootstrapper.Initialize();
            FrameworkBootstrapper.InitializeAuthenticationService(new AuthenticationHandlers());
            // The launcher is registered as a singleton before the module is initialized.
            IocManager.Instance.IocContainer.RegisterSingleton<IMiniappLauncher>(new MiniappLauncher(null));
            var env = DependencyResolver.Resolve<IEnvironmentService>();
            // The repository defaults to port 1 on loopback; only the update test passes the
            // address of a running repository.
            MiniappModuleRegister.Initialize(env.AppRootPath, repositoryUrl);
            return env;
        }

        private static void InstallDemo(IEnvironmentService env, bool isOverride)
        {
            // isOverride is passed through unchanged; every caller in this file passes true.
            MiniappModuleRegister.InstallAssemblyMiniappPackage("demo", env.AppCacheRootPath, typeof(MiniAppTests).Assembly, DemoResource, isOverride);
        }

        /// <summary>Writes a package zip (app.json, index.html, icon.png) into the folder.</summary>
        internal static string MakePackage(string folder, string name, string version)
        {
            // The zip is named name-version.zip, so packages with the same name but different
            // versions can sit in one folder.
            var zip = Path.Combine(Directory.CreateDirectory(folder).FullName, $"{name}-{version}.zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                using (var writer = new StreamWriter(archive.CreateEntry("app.json").Open()))
                {
                    // The minimal app.json: the "index" launch path points to index.html and the
                    // icon to icon.png, both written below as empty entries.
                    writer.Write(JsonConvert.SerializeObject(new
                    {
                        Name = name, Version = version, Icon = "icon.png", Main = "index",
                        LaunchPaths = new Dictionary<string, string> { { "index", "index.html" } }
                    }));
                }
                archive.CreateEntry("index.html");
                archive.CreateEntry("icon.png");
            }
            return zip;
        }

        [Fact]
        public void InstallAssemblyPackage_WritesRowAndFiles_SecondInstallReplaces()
        {
            var env = Start();
            var packageManager = DependencyResolver.Resolve<IMiniappPackageManager>();

            InstallDemo(env, true);
            // Looked up as "Demo" while installed as "demo", yet found: the lookup ignores case.
            var first = packageManager.Get("Demo");
            Assert.Equal("demo", first.Name);
            Assert.Equal("1.0.0", first.Version);
            Assert.True(File.Exists(Path.Combine(first.SavePath, "index.html")));
            Assert.Equal(Path.Combine(first.SavePath, "icon.png"), first.Icon);

            InstallDemo(env, true);
            var second = Assert.Single(packageManager.GetAll());
            // A reinstall gets a new save folder, and the next assertion checks that the old one
            // is deleted.
            Assert.NotEqual(first.SavePath, second.SavePath);
            Assert.False(Directory.Exists(first.SavePath));
            Assert.True(File.Exists(Path.Combine(second.SavePath, "app.json")));

            packageManager.Uninstall(second.Id);
            // Uninstalling removes the row and, as the next line checks, the folder.
            Assert.Null(packageManager.Get("demo"));
            Assert.False(Directory.Exists(second.SavePath));

            // Without a version asked for, the highest version is found: 10.0 above 9.0.
            var folder = Path.Combine(env.AppCacheRootPath, "versions");
            packageManager.Install(MakePackage(folder, "demo", "10.0"));
            packageManager.Install(MakePackage(folder, "demo", "9.0"));
            // As strings, "9.0" would sort above "10.0" ('9' > '1'), so this checks that versions
            // are compared as numbers.
            Assert.Equal("10.0", packageManager.Get("demo").Version);
        }

        /// <summary>
        /// Starts the app as the Android launcher does, with a student signed in (the offline demo account, as an
        /// earlier session left it), installs the demo package, opens miniapp://demo as a tap on its link would and
        /// returns the mini-app's web view (in MiniappActivity) once its page is loaded.
        /// </summary>
        private static (AndroidDevice device, WebView webView, string subPath) OpenDemo()
        {
            // Uses the same storage key and local demo token that AndroidServicesTests writes as
            // literals.
            var app = AppTestHost.Start(secureStorage: new Dictionary<string, string> { { AppConsts.StorageKey_PlatformDeviceToken, "LocalDemo_DeviceToken_1" } });
            app.WaitFor<HomePage>();
            var device = app.Device;
            InstallDemo(DependencyResolver.Resolve<IEnvironmentService>(), true);

            var webView = AppTestHost.OpenMiniapp(device, "demo");
            return (device, webView, DependencyResolver.Resolve<IMiniappPackageManager>().Get("demo").SubPathName);
        }

        [Fact]
        public void UriModule_OpensInstalledMiniapp_RefusesUnknown()
        {
            var (device, webView, subPath) = OpenDemo();

            Assert.Equal($"lmapp://{subPath}/index.html", webView.Url);
            Assert.Contains("demo", webView.PageContent);
            // Resolved on the device's thread; an uninstalled name gives false.
            Assert.False(device.Invoke(() => DependencyResolver.Resolve<IUriResolveService>().Resolve("miniapp://unknown-app")));
        }

        [Fact]
        public void UrlScheme_ServesPackageFileWithMimeType_RefusesPathLeavingPackage()
        {
            var (device, webView, subPath) = OpenDemo();
            Assert.Equal("text/html", webView.PageResponse.MimeType);

            webView.LoadUrl($"lmapp://{subPath}/lmbridge.js");
            device.RunUntilIdle();
            // lmbridge.js is served under the package's path as well.
            Assert.Contains("postInvokeAction", webView.PageContent);

            // Climbing out with ../.. toward the module's database gets 404, so no file outside
            // the package is served.
            webView.LoadUrl($"lmapp://{subPath}/../../miniapp.db3");
            device.RunUntilIdle();
            Assert.Equal(404, webView.PageResponse.StatusCode);
        }

        /// <summary>The page calls the bridge (as lmbridge.js does; no event: a call made before) and waits for the reply evaluated in the web view.</summary>
        internal static dynamic Invoke(AndroidDevice device, WebView webView, string eventName, object data, string callbackId)
        {
            // A null event sends nothing and only waits for the reply to an earlier call with that
            // id.
            if (eventName != null)
            {
                // Unlike Call in AndroidServicesTests, null stays null here instead of becoming
                // the text "null"; strings go as they are and other objects are serialized.
                webView.CallJavascriptInterface("miniappJsBridge", "postInvokeAction",
                    JsonConvert.SerializeObject(new { eventName, data = data == null || data is string ? data : JsonConvert.SerializeObject(data), callbackId }));
            }
            string script = null;
            // The id must be the first property of the result, as
            // receiveInvokeResult({"callbackId":"c1" is searched for; it waits up to 30 s.
            Assert.True(device.RunUntil(() => (script = webView.EvaluatedScripts.FirstOrDefault(m => m.Contains($"receiveInvokeResult({{\"callbackId\":\"{callbackId}\""))) != null, 30000));
            var json = script.Substring(script.IndexOf("receiveInvokeResult(") + "receiveInvokeResult(".Length);
            // Takes the text between "receiveInvokeResult(" and "); }": for
            // ...receiveInvokeResult({"callbackId":"c1","success":true}); } the result is
            // {"callbackId":"c1","success":true}, parsed into a dynamic JSON object.
            return JsonConvert.DeserializeObject(json.Substring(0, json.IndexOf("); }")));
        }

        [Fact]
        public void Bridge_KnownEventReachesHandlerAndReplies_UnknownUnanswered()
        {
            var (device, webView, _) = OpenDemo();

            var reply = Invoke(device, webView, "MiniappControlLock", null, "c1");
            Assert.True((bool)reply.success);
            // The lock handler changes the mini-app's context inside the activity.
            Assert.True(((MiniappActivity)device.TopActivity).MiniappContext.IsLocked);

            // An unknown event gets no answer; the next call is answered with the calling mini-app's own info.
            webView.CallJavascriptInterface("miniappJsBridge", "postInvokeAction", JsonConvert.SerializeObject(new { eventName = "NoSuchEvent", data = "{}", callbackId = "c2" }));
            reply = Invoke(device, webView, "GetMiniappInfo", null, "c3");
            Assert.Equal("demo", (string)reply.dataContent.name);
            // The reply carries the id of the running mini-app's context.
            Assert.Equal(((MiniappActivity)device.TopActivity).MiniappContext.Id, (Guid)reply.dataContent.id);
            Assert.DoesNotContain(webView.EvaluatedScripts, s => s.Contains("\"callbackId\":\"c2\""));
        }

        [Fact]
        public void HttpRequestHandler_SendsPageHeaders_RelaysStatusHeadersAndBody()
        {
            var (device, webView, _) = OpenDemo();
            // No classroom link is up, so mini-app requests carry the platform token of the signed-in user.
            DependencyResolver.Resolve<IAuthenticationService>().SetAccessToken("platform-token");
            using var server = new LocalServer(request =>
                request.Headers["Cookie"] == "TOKEN=platform-token" && request.Headers["X-Page"] == "quiz-3" && request.Url.Query == "?q=1"
                    ? (201, "text/plain", Encoding.UTF8.GetBytes("created"))
                    : (400, "text/plain", Encoding.UTF8.GetBytes("bad")));

            // queryParameters { q = 1 } becomes ?q=1, and the lower-case method "get" is accepted.
            var reply = Invoke(device, webView, "HttpRequest", new { url = server.Url + "items", method = "get", queryParameters = new { q = 1 }, header = new Dictionary<string, string> { ["X-Page"] = "quiz-3" } }, "h1");

            Assert.True((bool)reply.success);
            Assert.Equal(201, (int)reply.dataContent.statusCode);
            Assert.Equal("created", (string)reply.dataContent.data);
            // Header names are case-insensitive; the reply writes them camel-cased.
            Assert.Contains(((JObject)reply.dataContent.header).Properties(), p => p.Name.Equals("X-Test", StringComparison.OrdinalIgnoreCase) && (string)p.Value == "yes");
        }

        [Fact]
        public void FileTransfer_CancelTaskById_StopsTheDownload()
        {
            var (device, webView, _) = OpenDemo();
            using var release = new ManualResetEventSlim();
            // The server holds the download until the test ends.
            using var server = new LocalServer(request => (release.Wait(60000) ? 200 : 504, "text/plain", new byte[1]));

            // Posted without waiting, so the download is still held by the server when the cancel
            // for task "t1" arrives.
            webView.CallJavascriptInterface("miniappJsBridge", "postInvokeAction",
                JsonConvert.SerializeObject(new { eventName = "FileTransferDownload", data = JsonConvert.SerializeObject(new { url = server.Url + "a.txt", isTempFile = true, taskId = "t1" }), callbackId = "d1" }));
            // The task id is sent as plain string data.
            var cancel = Invoke(device, webView, "FileTransferCancelTask", "t1", "x1");
            var download = Invoke(device, webView, null, null, "d1");
            // Releases the held server thread only after both replies have been read.
            release.Set();

            Assert.True((bool)cancel.success);
            // A cancelled download answers success false.
            Assert.False((bool)download.success);
        }

        [Fact]
        public async Task UpdateService_InstallsNewerVersion_KeepsEqualOne_AndTheOldOneWhenTheNewFails()
        {
            // The repository (stand-in on 127.0.0.1) lists keep 1.0.0, newer 2.0.0 and lost 2.0.0.
            var repositoryFolder = Path.Combine(Path.GetTempPath(), "miniapp-repository-" + Guid.NewGuid().ToString("N"));
            MakePackage(repositoryFolder, "keep", "1.0.0");
            MakePackage(repositoryFolder, "newer", "2.0.0");
            // Only lost's path is kept, so it can be deleted before the update.
            var lost = MakePackage(repositoryFolder, "lost", "2.0.0");
            await using var repository = await SchoolPlatformServer.StartAsync(new SchoolPlatformData { MiniappFolder = repositoryFolder });
            Start(repository.BaseAddress);
            var packageManager = DependencyResolver.Resolve<IMiniappPackageManager>();
            var installed = Path.Combine(Path.GetTempPath(), "miniapp-installed-" + Guid.NewGuid().ToString("N"));
            packageManager.Install(MakePackage(installed, "keep", "1.0.0"));
            packageManager.Install(MakePackage(installed, "newer", "1.0.0"));
            // All three are installed at 1.0.0, below or equal to the repository's versions.
            packageManager.Install(MakePackage(installed, "lost", "1.0.0"));
            var kept = packageManager.Get("keep");

            var updateService = DependencyResolver.Resolve<IMiniappPackageUpdateService>();
            var updates = (await updateService.CheckAsync()).ToList();
            // keep is equal (1.0.0) and not listed; the names are sorted because the order of the
            // list is not fixed.
            Assert.Equal(new[] { "lost", "newer" }, updates.Select(m => m.Name).OrderBy(n => n));
            // The lost package goes from the repository before it is fetched.
            File.Delete(lost);
            updateService.Update(updates);

            // Single(): the update replaces newer's row and does not add a second one.
            Assert.Equal("2.0.0", Assert.Single(packageManager.GetAll(), m => m.Name == "newer").Version);
            // The same save path shows keep was not reinstalled.
            Assert.Equal(kept.SavePath, packageManager.Get("keep").SavePath);
            // The failed fetch leaves lost's old version installed as its only row.
            Assert.Equal("1.0.0", Assert.Single(packageManager.GetAll(), m => m.Name == "lost").Version);
        }

        /// <summary>An HTTP server on 127.0.0.1 answering each request with the given status, type and body.</summary>
        internal sealed class LocalServer : IDisposable
        {
            private readonly HttpListener Listener = new HttpListener();

            public LocalServer(Func<HttpListenerRequest, (int status, string type, byte[] body)> answer)
            {
                // Borrows a free port from ClosedPort; HttpListener prefixes must end with '/',
                // which the URL does.
                Url = $"http://127.0.0.1:{AndroidServicesTests.ClosedPort()}/";
                Listener.Prefixes.Add(Url);
                Listener.Start();
                Task.Run(async () =>
                {
                    // Serves one request at a time, each answered in full before the next is
                    // accepted.
                    while (Listener.IsListening)
                    {
                        var http = await Listener.GetContextAsync();
                        var (status, type, body) = answer(http.Request);
                        http.Response.StatusCode = status;
                        http.Response.ContentType = type;
                        // Added to every response; the HTTP test looks for it in the relayed
                        // headers.
                        http.Response.Headers["X-Test"] = "yes";
                        http.Response.OutputStream.Write(body, 0, body.Length);
                        // Close sends the response and ends it, so the client gets the whole body.
                        http.Response.Close();
                    }
                });
            }

            public string Url { get; }

            /// <summary>
            /// Closing the listener ends the IsListening loop.
            /// </summary>
            public void Dispose() => Listener.Close();
        }
    }
}
