/*
 * Drives the Android head end to end through AppTestHost, starting a fresh device in each test and
 * checking what the splash and main activities leave behind. The tests cover the role the splash
 * takes from the package, the services registered in DependencyResolver, and the screen lock as
 * MainActivity is covered and resumed. They also open a mini-app page in a web view and check that
 * its bridge call reaches the head's screen lock service. Assertions read static state
 * (AndroidCodeConsts, the resolver), so each test depends on StartApp having just run.
 */
using System;
using System.IO;
using System.Linq;
using Android.StandIn;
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
    /// <summary>The Android head, started as the launcher starts it: a new device and data folder, then SplashActivity.</summary>
    public class DroidTests
    {
        /// <summary>
        /// Keeps only the device from what AppTestHost.Start returns; tests that need the mini-app
        /// side pass it back to AppTestHost helpers.
        /// </summary>
        private static AndroidDevice StartApp() => AppTestHost.Start().Device;

        [Fact]
        public void Launch_SplashSetsRoleFromPackageName_AndHandsOverToMainActivity()
        {
            var device = StartApp();

            // UserRoleMode is a static string written during the splash, so this check only means
            // something right after a start.
            Assert.Equal("STUDENT", AndroidCodeConsts.UserRoleMode);
            Assert.IsType<MainActivity>(device.TopActivity);
            // The splash must finish itself after handing over, so it is gone from the device's
            // activity list.
            Assert.DoesNotContain(device.Activities, a => a is SplashActivity);
            // CurrentPage is read through device.Invoke so it runs on the device's UI thread.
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
            // On this head the Wi-Fi service registered is the Android Q variant.
            Assert.IsType<WifiConnectForAndroidQ>(DependencyResolver.Resolve<IWifiNetworkService>());
            Assert.IsType<MiniappLauncher>(DependencyResolver.Resolve<IMiniappLauncher>());
            Assert.IsType<RemoteFileServiceForAndroid>(DependencyResolver.Resolve<IRemoteFileService>());
        }

        [Fact]
        public void PauseAndResume_ReleaseAndRestoreTheScreenLock()
        {
            var device = StartApp();
            var screenLock = DependencyResolver.Resolve<IScreenLockService>();
            // MainActivity holds the lock as soon as it is on top.
            Assert.True(screenLock.IsActivated);
            var file = Path.Combine(device.DataFolder, "note.txt");
            File.WriteAllText(file, "note");

            // The person opens a text file: its viewer covers MainActivity, which lets the screen go off.
            device.Invoke(() => DependencyResolver.Resolve<IFileViewerService>().Open(file));
            // RunUntil's result is asserted, so a condition that never holds fails the test
            // instead of passing silently.
            Assert.True(device.RunUntil(() => device.TopActivity is FileTextViewerActivity));
            Assert.False(screenLock.IsActivated);

            // Back to MainActivity: the lock comes back two seconds after resuming.
            device.PressBack();
            Assert.True(device.RunUntil(() => device.TopActivity is MainActivity));
            // The 5000 limit leaves room above the two-second delay before the lock returns.
            Assert.True(device.RunUntil(() => screenLock.IsActivated, 5000));
        }

        [Fact]
        public void MiniappUri_OpensMiniappActivity_PageLoadsAndBridgeCallsReachTheHead()
        {
            var device = StartApp();
            var screenLock = DependencyResolver.Resolve<IScreenLockService>();

            // OpenMiniapp returns the web view that shows the named mini-app.
            var webView = AppTestHost.OpenMiniapp(device, "student-class-material");
            Assert.StartsWith("lmapp://", webView.Url);
            Assert.Equal(200, webView.PageResponse.StatusCode);
            Assert.False(string.IsNullOrEmpty(webView.PageContent));

            // The page asks to keep the screen on (MainActivity, now covered, let it go off).
            Assert.False(screenLock.IsActivated);
            // Sends a bridge call named ScreenLock with a JSON argument and "7" as its last
            // argument; the reply is dynamic, so its success field is cast to bool.
            Assert.True((bool)MiniAppTests.Invoke(device, webView, "ScreenLock", "{\"action\":\"activate\"}", "7").success);
            Assert.True(screenLock.IsActivated);
        }
    }
}
