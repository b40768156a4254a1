using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.StandIn;
using ClassroomBox;
using Huawei.Hms.HmsScanKit;
using Newtonsoft.Json;
using Tallara.MiniApp.Droid;
using Tallara.MiniApp.Runtime;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.Droid;
using Tallara.Mobile.WisdomClassroom.Droid.Services;
using Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer;
using Tallara.Mobile.WisdomClassroom.Droid.Services.RemoteFile;
using Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare;
using Tallara.Mobile.WisdomClassroom.Droid.Services.WifiConnect;
using Tallara.Mobile.WisdomClassroom.Droid.Services.Evaluation;
using Tallara.Mobile.WisdomClassroom.Droid.Views;
using Tallara.Mobile.WisdomClassroom.Pages.Account;
using Xunit;

namespace WisdomClassroom.Tests
{
    /// <summary>The Android head (007), started as the launcher starts it: a new device and data folder, then SplashActivity.</summary>
    public class DroidTests
    {
        private static AndroidDevice StartApp()
        {
            var device = AndroidLauncher.Program.Start(Path.Combine(Path.GetTempPath(), "wisdomclassroom-droid-" + Guid.NewGuid().ToString("N")));
            Assert.True(device.RunUntil(() => AndroidLauncher.Program.CurrentPage() != null, 30000), "No page on screen.");
            device.RunUntilIdle();
            return device;
        }

        [Fact]
        public void Launch_SplashSetsRoleFromPackageName_AndHandsOverToMainActivity()
        {
            var device = StartApp();

            Assert.Equal("STUDENT", AndroidCodeConsts.UserRoleMode);
            Assert.IsType<MainActivity>(device.TopActivity);
            Assert.DoesNotContain(device.Activities, a => a is SplashActivity);
            Assert.IsType<LoginHomePage>(device.Invoke(AndroidLauncher.Program.CurrentPage));
        }

        [Fact]
        public void Start_RegistersTheHeadServices()
        {
            StartApp();

            Assert.IsType<ScreenLockService>(DependencyResolver.Resolve<IScreenLockService>());
            Assert.IsType<FileViewerService>(DependencyResolver.Resolve<IFileViewerService>());
            Assert.IsType<QrcodeReaderService>(DependencyResolver.Resolve<IQrcodeReaderService>());
            Assert.IsType<VoiceEvaluationService>(DependencyResolver.Resolve<IVoiceEvaluationService>());
            Assert.IsType<ScreenShareService>(DependencyResolver.Resolve<IScreenShareService>());
            Assert.IsType<WifiConnectForAndroidQ>(DependencyResolver.Resolve<IWifiNetworkService>());
            Assert.IsType<MiniappLauncher>(DependencyResolver.Resolve<IMiniappLauncher>());
            Assert.IsType<RemoteFileServiceForAndroid>(DependencyResolver.Resolve<IRemoteFileService>());
        }

        [Fact]
        public void PauseAndResume_ReleaseAndRestoreTheScreenLock()
        {
            var device = StartApp();
            var screenLock = DependencyResolver.Resolve<IScreenLockService>();
            Assert.True(screenLock.IsActivated);
            var file = Path.Combine(device.DataFolder, "note.txt");
            File.WriteAllText(file, "note");

            // The person opens a text file: its viewer covers MainActivity, which lets the screen go off.
            device.Invoke(() => DependencyResolver.Resolve<IFileViewerService>().Open(file));
            Assert.True(device.RunUntil(() => device.TopActivity is FileTextViewerActivity));
            Assert.False(screenLock.IsActivated);

            // Back to MainActivity: the lock comes back two seconds after resuming.
            device.PressBack();
            Assert.True(device.RunUntil(() => device.TopActivity is MainActivity));
            Assert.True(device.RunUntil(() => screenLock.IsActivated, 5000));
        }

        [Fact]
        public void QrScan_MainActivityHandsTheScannedCodeToTheReader()
        {
            var device = StartApp();
            string scanned = null;

            device.Invoke(() => DependencyResolver.Resolve<IQrcodeReaderService>().Scan(output => scanned = output.Result));
            Assert.True(device.RunUntil(() => device.TopActivity is ScanKitActivity || device.PermissionRequests.Any(r => !r.Answered)));
            foreach (var request in device.PermissionRequests.Where(r => !r.Answered))
            {
                device.AnswerPermissions(request, true);
            }
            Assert.True(device.RunUntil(() => device.TopActivity is ScanKitActivity));
            device.Invoke(() => ((ScanKitActivity)device.TopActivity).Scan("miniapp://student-class-material"));

            Assert.True(device.RunUntil(() => scanned != null));
            Assert.Equal("miniapp://student-class-material", scanned);
        }

        [Fact]
        public void MiniappUri_OpensMiniappActivity_PageLoadsAndBridgeCallsReachTheHead()
        {
            var device = StartApp();
            var screenLock = DependencyResolver.Resolve<IScreenLockService>();

            Assert.True(device.Invoke(() => DependencyResolver.Resolve<IUriResolveService>().Resolve("miniapp://student-class-material")));
            Assert.True(device.RunUntil(() => device.TopActivity is MiniappActivity));
            device.RunUntilIdle();
            var webView = device.Invoke(() => (Android.Webkit.WebView)device.TopActivity.FindViewById<Android.Widget.RelativeLayout>(Tallara.MiniApp.Droid.Resource.Id.miniappContainer).GetChildAt(0));
            Assert.StartsWith("lmapp://", webView.Url);
            Assert.Equal(200, webView.PageResponse.StatusCode);
            Assert.False(string.IsNullOrEmpty(webView.PageContent));

            // The page asks to keep the screen on (MainActivity, now covered, let it go off).
            Assert.False(screenLock.IsActivated);
            webView.CallJavascriptInterface("miniappJsBridge", "postInvokeAction",
                JsonConvert.SerializeObject(new { eventName = "ScreenLock", data = "{\"action\":\"activate\"}", callbackId = "7" }));

            Assert.True(device.RunUntil(() => webView.EvaluatedScripts.Any(s => s.Contains("receiveInvokeResult"))));
            var reply = webView.EvaluatedScripts.Single(s => s.Contains("receiveInvokeResult"));
            Assert.Contains("\"callbackId\":\"7\"", reply);
            Assert.Contains("\"success\":true", reply);
            Assert.True(screenLock.IsActivated);
        }

        [Fact]
        public async Task InstantMessages_GoThroughTheAndroidServiceBothWays()
        {
            await using var box = await ClassroomBoxServer.StartAsync();
            var device = StartApp();
            var messages = DependencyResolver.Resolve<IInstantMessageService>();
            var received = new BlockingCollection<InstantMessageContent>();
            messages.OnMessage = received.Add;

            var start = device.Invoke(() => messages.Start(new InstantMessageStartOptions { ServerIp = "127.0.0.1", Port = box.BrokerPort, UserClientId = "student-1" }));
            Assert.True(device.RunUntil(() => start.IsCompleted, 20000));
            device.RunUntilIdle();
            Assert.Equal(box.BrokerPort, start.Result.Port);

            await messages.Subscribe(new[] { "/CLASS1" });
            Assert.True(device.RunUntil(() => box.SubscribedTopics.Contains("/CLASS1")));
            await box.PublishAsync("/CLASS1", "hello");
            Assert.True(SpinWait.SpinUntil(() => received.Any(m => m.Type == "message" && m.Topic == "/CLASS1" && m.Content == "hello"), 10000));

            await messages.SendMessages(new InstantMessageContent { Topic = "/BOX", Content = "hi" });
            Assert.True(device.RunUntil(() => box.Received.Contains(new System.Collections.Generic.KeyValuePair<string, string>("/BOX", "hi"))));
            await messages.Stop();
        }
    }
}
