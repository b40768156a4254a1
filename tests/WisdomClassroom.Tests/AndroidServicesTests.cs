using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.StandIn;
using Android.Webkit;
using Android.Widget;
using Com.Pelvimex.Project.Sender;
using Com.XS.Impl;
using Huawei.Hms.HmsScanKit;
using Newtonsoft.Json;
using Org.Json;
using Tallara.MiniApp.Droid;
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.Droid;
using Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer;
using Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare;
using Tallara.Mobile.WisdomClassroom.Droid.Services.WifiConnect;
using Xunit;
using R = Tallara.Mobile.WisdomClassroom.Droid.Student.Resource;

namespace WisdomClassroom.Tests
{
    /// <summary>
    /// The head's other Android services, from the launcher start through the app's own code to the stand-in
    /// device and SDKs, and from a mini-app's bridge call where a handler exists. The test acts as the person and as
    /// the Java SDKs (their answers and listener callbacks).
    /// </summary>
    public class AndroidServicesTests
    {
        /// <summary>
        /// Java class path given to Device.AnswerJavaCall to set what the casting sender's calls
        /// return; the tests only set its init answer.
        /// </summary>
        const string Sender = "com/pelvimex/project/sender/AllaNexSender";

        /// <summary>
        /// Set by Start, so every helper below needs Start to have run first.
        /// </summary>
        AndroidDevice Device;
        /// <summary>
        /// Set by OpenMiniapp; Call, Reply and Answered use it, so they need a mini-app to be open.
        /// </summary>
        WebView Page;
        /// <summary>
        /// Counter behind Call's callback ids: "1", then "2", and so on. xUnit makes a new instance
        /// for each test, so every test starts again at "1".
        /// </summary>
        int lastCallbackId;

        /// <summary>The app as the launcher starts it, for a student who signed in before (the local demo account).</summary>
        void Start(Action<AndroidDevice> phone = null)
        {
            // The secure-storage entry gives the app a stored device token, so it starts signed
            // in; the optional phone action is passed through to AppTestHost.Start unchanged.
            Device = AppTestHost.Start(secureStorage: new System.Collections.Generic.Dictionary<string, string> { { "PlatformDeviceToken", "LocalDemo_DeviceToken_1" } }, phone: phone).Device;
        }

        /// <summary>Opens the installed demo mini-app, as its miniapp:// link does.</summary>
        void OpenMiniapp() => Page = AppTestHost.OpenMiniapp(Device, "student-class-material");

        /// <summary>The page calls the bridge (from the WebView's bridge thread); returns the callback id.</summary>
        string Call(string eventName, object data)
        {
            // Pre-increment, so a test's first call gets "1", which matches the quoted id that
            // Answered looks for.
            var callbackId = (++lastCallbackId).ToString();
            // The bridge's data field is always a string: a string argument is sent as it is (for
            // example ""), and anything else is serialized first, so new { Ssid = "Class1" }
            // travels as the JSON text {"Ssid":"Class1"} inside the message.
            var message = JsonConvert.SerializeObject(new { eventName, data = data as string ?? JsonConvert.SerializeObject(data), callbackId });
            // Runs off the test thread, as a WebView's bridge thread would, so Call returns at
            // once and the reply is collected later by Reply or Answered.
            Task.Run(() => Page.CallJavascriptInterface("miniappJsBridge", "postInvokeAction", message));
            return callbackId;
        }

        string Reply(string callbackId, int timeoutMillis = 10000)
        {
            string reply = null;
            // The predicate stores the match in reply while the device runs; if nothing answers
            // within timeoutMillis (10 s by default), the assertion fails and names the call.
            Assert.True(Device.RunUntil(() => (reply = Answered(callbackId)) != null, timeoutMillis), "No answer to call " + callbackId);
            return reply;
        }

        /// <summary>
        /// Matches the id with its quotes, "callbackId":"1", so call 1 never picks up the answer to
        /// call 11; returns null while no answer exists, which test 4 uses to show a call that was
        /// never answered.
        /// </summary>
        string Answered(string callbackId) =>
            Page.EvaluatedScripts.FirstOrDefault(s => s.Contains("receiveInvokeResult") && s.Contains($"\"callbackId\":\"{callbackId}\""));

        ActivityRequest Requested(Func<ActivityRequest, bool> which)
        {
            ActivityRequest request = null;
            // Only unanswered requests count, so when the same request code comes up again (101 in
            // the screen-share tests) the newest request is found and the ones answered earlier
            // are skipped.
            Assert.True(Device.RunUntil(() => (request = Device.ActivityRequests.FirstOrDefault(r => !r.Answered && which(r))) != null));
            return request;
        }

        PermissionRequest Prompt()
        {
            PermissionRequest prompt = null;
            // Takes the first permission prompt not yet answered, whatever it asks for; callers
            // check its permissions themselves.
            Assert.True(Device.RunUntil(() => (prompt = Device.PermissionRequests.FirstOrDefault(r => !r.Answered)) != null));
            return prompt;
        }

        /// <summary>
        /// Reads the posted notifications on the device's thread and gives null when no
        /// notification with that id is posted; the screen-share tests use id 10000.
        /// </summary>
        Notification Shown(int id) => Device.Invoke(() => Device.Notifications.Posted.TryGetValue(id, out var n) ? n : null);

        static T Resolve<T>() where T : class => DependencyResolver.Resolve<T>();

        [Fact]
        public void ScreenShare_FromAMiniapp_CastsUntilStoppedOnTheNotificationsPage()
        {
            Start();
            OpenMiniapp();
            // Makes the sender's init return true before the start; test 2 shows that without this
            // answer the service ends.
            Device.AnswerJavaCall(Sender, "init", true);

            // The bridge answers success before the capture request with code 101 is settled;
            // answering that request Ok, with an empty Intent, is what lets the cast reach
            // Started.
            Assert.Contains("\"success\":true", Reply(Call("ScreenShareStart", new { ReceiveName = "Board", ReceiveIp = "127.0.0.1", ReceivePort = 8300 })));
            Device.AnswerActivity(Requested(r => r.RequestCode == 101), Result.Ok, new Intent());

            var share = Resolve<IScreenShareService>();
            Assert.True(Device.RunUntil(() => share.GetStatus() == ScreenShareStatus.Started));
            // The receiver's IP and port from the bridge call become the first two arguments of
            // createCtrlSession.
            Assert.Equal(new object[] { "127.0.0.1", 8300 }, Device.JavaCalls.Single(c => c.Method == "createCtrlSession").Args.Take(2));
            Assert.Equal("投屏服务（运行中）", Shown(10000).Title);
            Assert.Equal("屏幕投送到 Board", Shown(10000).Text);

            // The person taps the notification: the status page, whose button stops the cast.
            Device.Invoke(Shown(10000).ContentIntent.Send);
            Assert.True(Device.RunUntil(() => Device.TopActivity is ScreenSharedStatusActivity));
            Device.Invoke(() => Device.TopActivity.FindViewById<Button>(R.Id.StopScreenShared).PerformClick());
            // Both conditions must hold: the notification has switched to its stopped title and
            // the status page has closed.
            Assert.True(Device.RunUntil(() => Shown(10000).Title == "投屏服务（已停止）" && !(Device.TopActivity is ScreenSharedStatusActivity)));
            Assert.Contains(Device.JavaCalls, c => c.Method == "destroyCtrlSession");
            // Once stopped, the bridge reports the status as "Stop".
            Assert.Contains("\"dataContent\":\"Stop\"", Reply(Call("ScreenShareGetStatus", "")));
        }

        [Fact]
        public void ScreenShare_SenderNotStarting_CaptureRefused_ReceiverRejecting_BackToStopped()
        {
            Start();
            var share = Resolve<IScreenShareService>();
            var options = new ScreenShareOptions { ReceiveIp = "127.0.0.1", ReceivePort = 8300 };

            // The casting SDK does not start (its default answer): the service says so and ends.
            Device.Invoke(() => share.Start(options));
            Device.AnswerActivity(Requested(r => r.RequestCode == 101), Result.Ok, new Intent());
            // Waits both for init to have been tried and for the service to be gone, so the check
            // cannot pass before the start attempt.
            Assert.True(Device.RunUntil(() => Device.JavaCalls.Any(c => c.Method == "init") && !Device.RunningServices.Any(s => s is ScreenShareAndroidService)));
            Assert.Equal(ScreenShareStatus.Stoped, share.GetStatus());
            Assert.Equal("投屏服务（已停止）", Shown(10000).Title);

            Device.AnswerJavaCall(Sender, "init", true);
            Device.Invoke(() => share.Start(options));
            // Refusing the capture request (Canceled, no Intent) stops the start without running
            // the service.
            Device.AnswerActivity(Requested(r => r.RequestCode == 101), Result.Canceled);
            Assert.True(Device.RunUntil(() => share.GetStatus() == ScreenShareStatus.Stoped));
            Assert.DoesNotContain(Device.RunningServices, s => s is ScreenShareAndroidService);

            // Allowed, but the receiver rejects the session: the SDK tells the service's listener.
            Device.Invoke(() => share.Start(options));
            Device.AnswerActivity(Requested(r => r.RequestCode == 101), Result.Ok, new Intent());
            Assert.True(Device.RunUntil(() => share.GetStatus() == ScreenShareStatus.Started));
            // The service passes its listener as the second argument of the sender's init; the
            // last init is taken because this test calls init three times.
            var listener = (IBJCastSenderListener)Device.JavaCalls.Last(c => c.Method == "init").Args[1];
            // Fired from the test thread, as the SDK would fire it from its own thread.
            listener.OnCreateCtrlSessionFailed(-14);
            // The rejection both stops the service and changes the notification text.
            Assert.True(Device.RunUntil(() => share.GetStatus() == ScreenShareStatus.Stoped && Shown(10000).Text == "接收端拒绝连接"));
            Assert.True(Device.RunUntil(() => !Device.RunningServices.Any(s => s is ScreenShareAndroidService)));
        }

        [Fact]
        public void VoiceEvaluation_FromAMiniapp_QueuedRequestsAnsweredInTurn()
        {
            Start();
            OpenMiniapp();
            // Both files hold only the 44-byte header from Wav, which is enough for the service to
            // read the audio format.
            string first = Path.Combine(Device.DataFolder, "first.wav"), second = Path.Combine(Device.DataFolder, "second.wav");
            File.WriteAllBytes(first, Wav());
            File.WriteAllBytes(second, Wav());

            var a = Call("VoiceEvaluationStartEval", new { EvalParam = "{\"coreType\":\"en.sent.score\",\"refText\":\"good morning\"}", ProvideType = "Cloud", VoiceFilePath = first });
            // Waits until the first file is handed to the SDK before the second call is made, so
            // the two calls arrive in a known order.
            Assert.True(Device.RunUntil(() => Device.JavaCalls.Any(c => c.Method == "startWithPCM")));
            var b = Call("VoiceEvaluationStartEval", new { EvalParam = "{\"coreType\":\"en.word.score\",\"refText\":\"good\"}", ProvideType = "Native", VoiceFilePath = second });
            // After the device goes idle, only the first file has reached startWithPCM, so the
            // second call is queued and not sent.
            Device.RunUntilIdle();
            Assert.Equal(new object[] { first }, Device.JavaCalls.Where(c => c.Method == "startWithPCM").Select(c => c.Args[0]));
            // The audio block matches the Wav header: 16000 Hz, 1 channel and 2 bytes per sample
            // (16 bits).
            Assert.Contains("\"audio\":{\"audioType\":\"wav\",\"sampleRate\":16000,\"channel\":1,\"sampleBytes\":2}", Device.JavaCalls.First(c => c.Method == "buildStartJson").Args[1].ToString());

            // Acting as the SDK: the first file's result, then its end; the queue moves on to the second, which fails.
            var sdk = (IResultListener)Device.JavaCalls.Single(c => c.Method == "setListener").Args[0];
            sdk.OnResult(new JSONObject("{\"overall\":87}"));
            // End code 0 completes the first evaluation with the result given just before; only
            // then does the queue move on.
            sdk.OnEnd(0, "");
            Assert.Contains("overall", Reply(a));
            Assert.True(Device.RunUntil(() => second.Equals(Device.JavaCalls.Last(c => c.Method == "startWithPCM").Args[0])));
            // A non-zero end code fails the second evaluation, and its message is carried into the
            // failed reply.
            sdk.OnEnd(16385, "no voice");
            Assert.Contains("\"success\":false", Reply(b));
            Assert.Contains("no voice", Reply(b));
        }

        [Fact]
        public void QrScan_FromAMiniapp_CameraRefused_ScannerClosed_CodeScanned()
        {
            Start();
            OpenMiniapp();

            var refused = Call("QrcodeReaderScan", "");
            // The first scan asks for the camera at run time.
            var prompt = Prompt();
            Assert.Equal(new[] { Android.Manifest.Permission.Camera }, prompt.Permissions);
            Device.AnswerPermissions(prompt, false);
            Device.RunUntilIdle();
            // With the camera refused, no scanner opens and the mini-app stays on top.
            Assert.IsType<MiniappActivity>(Device.TopActivity);

            var closed = Call("QrcodeReaderScan", "");
            Device.AnswerPermissions(Prompt(), true);
            Assert.True(Device.RunUntil(() => Device.TopActivity is ScanKitActivity));
            // Closing the scanner without a code answers with an empty dataContent and not a
            // failure.
            Device.Invoke(((ScanKitActivity)Device.TopActivity).Cancel);
            Assert.Contains("\"dataContent\":{}", Reply(closed));

            var scanned = Call("QrcodeReaderScan", "");
            // The camera is already granted, so the third scan opens the scanner without another
            // prompt.
            Assert.True(Device.RunUntil(() => Device.TopActivity is ScanKitActivity));
            Device.Invoke(() => ((ScanKitActivity)Device.TopActivity).Scan("miniapp://student-class-material"));
            Assert.Contains("\"dataContent\":{\"result\":\"miniapp://student-class-material\"}", Reply(scanned));
            // The refused call gets no answer at all, even after the later calls have been
            // answered.
            Assert.Null(Answered(refused));
        }

        [Fact]
        public async Task FileViewer_FromAMiniapp_EachKindInItsViewer_WebPages_OtherFilesInAnotherApp()
        {
            // Port 0 lets the platform server take any free port; it only serves the web page
            // opened below.
            await using var server = await SchoolPlatform.SchoolPlatformServer.StartAsync(SchoolPlatform.SchoolPlatformData.CreateDefault(), 0);
            Start();
            OpenMiniapp();
            foreach (var (name, kind) in new[] { ("lesson.pdf", typeof(FilePdfViewerActivity)), ("board.png", typeof(FileImageViewerActivity)),
                ("wave.gif", typeof(FileImageGifViewerActivity)), ("notes.txt", typeof(FileTextViewerActivity)),
                ("clip.mp4", typeof(FileVideoViewerActivity)), ("song.mp3", typeof(FileAudioViewerActivity)) })
            {
                var file = Path.Combine(Device.DataFolder, name);
                // Every file gets the same bytes, so the viewer can only be chosen from the file's
                // name or extension.
                File.WriteAllText(file, "%PDF-1.4 /Type /Page /MediaBox [0 0 60 80]");
                Reply(Call("LocalFileOpener", file));
                Assert.True(Device.RunUntil(() => kind.IsInstanceOfType(Device.TopActivity)), name);
                // Back closes each viewer and returns to the mini-app before the next kind is
                // tried.
                Device.PressBack();
                Assert.True(Device.RunUntil(() => Device.TopActivity is MiniappActivity), name);
            }
            // The video viewer passes the file's full path to the player's setUp call.
            Assert.Contains(Device.JavaCalls, c => c.Method == "setUp" && c.Args[0].Equals(Path.Combine(Device.DataFolder, "clip.mp4")));

            var page = server.BaseAddress + "/Static/covers/math_CARD_COVER.png";
            Reply(Call("LocalFileOpener", page));
            Assert.True(Device.RunUntil(() => Device.TopActivity is FileWebViewerActivity));
            // The web viewer puts a WebView as the first child of viewContainer, and that WebView
            // must have loaded the exact URL.
            Assert.True(Device.RunUntil(() => Device.TopActivity.FindViewById<LinearLayout>(R.Id.viewContainer).GetChildAt(0) is WebView web && web.LoadedUrls.Contains(page)));

            // No viewer for this kind: another app is asked to show it.
            var other = Path.Combine(Device.DataFolder, "table.docx");
            File.WriteAllText(other, "x");
            Reply(Call("LocalFileOpener", other));
            // The toast text is checked right after the reply, without polling.
            Assert.Contains("正在启动第三方应用进行打开", Device.Toasts);
            // The file is offered to other apps as an ACTION_VIEW request whose data ends in the
            // file's name.
            Assert.EndsWith("/table.docx", Requested(r => r.Intent.Action == Intent.ActionView).Intent.Data.ToString());
        }

        [Fact]
        public void RemoteFile_FromAMiniapp_DownloadedWithProgress_StoredAndOpened_FailingOrCancelled()
        {
            // 400000 bytes counting 0 to 255 over and over, so any missing or reordered part
            // changes the bytes compared later.
            var content = Enumerable.Range(0, 400000).Select(i => (byte)i).ToArray();
            using var slow = new SlowFileServer(content);
            Start();
            OpenMiniapp();

            var url = slow.Url("lesson.txt");
            var opened = Call("RemoteFileOpen", new { Url = url, FileDisplayName = "Lesson 1" });
            // The server stops after the first half (200000 of 400000 bytes), so the dialog holds
            // at 50% until Rest is released.
            Assert.True(Device.RunUntil(() => DownloadDialog()?.FindViewById<TextView>(R.Id.fileDownloadProgressDisplay).Text == "已完成 50%"));
            Assert.Equal("Lesson 1", DownloadDialog().FindViewById<TextView>(R.Id.fileNameDisplay).Text);
            // Releases the waiting transfer once; this release is used up by this download, so the
            // third download later stalls again at half.
            slow.Rest.Release();
            Assert.Contains("\"success\":true", Reply(opened));
            // The dialog is gone by the time the success reply comes in.
            Assert.Null(DownloadDialog());
            Assert.True(Device.RunUntil(() => Device.TopActivity is FileTextViewerActivity));
            // The stored copy is found by its URL and must match every byte sent.
            Assert.Equal(content, File.ReadAllBytes(Resolve<IDocumentStorageService>().Get(url).FilePath));
            Device.PressBack();

            // The page keeps a copy of the file it holds (a miniappfile:// path) under its own key.
            var held = System.Text.RegularExpressions.Regex.Match(Reply(Call("DocumentStorage", new { Action = "Get", Key = url })), "miniappfile://[^\"]+").Value;
            var saved = Reply(Call("DocumentStorage", new { Action = "Save", Key = "lesson-copy", FilePath = held }));
            Assert.Contains("\"success\":true", saved);
            // The copy saved under the new key holds the same bytes as the download.
            Assert.Equal(content, File.ReadAllBytes(Resolve<IDocumentStorageService>().Get("lesson-copy").FilePath));
            // Saved again under its key, the file that the key holds stays.
            var copy = System.Text.RegularExpressions.Regex.Match(saved, "miniappfile://[^\"]+").Value;
            Assert.Contains("\"success\":true", Reply(Call("DocumentStorage", new { Action = "Save", Key = "lesson-copy", FilePath = copy })));
            Assert.Equal(content, File.ReadAllBytes(Resolve<IDocumentStorageService>().Get("lesson-copy").FilePath));

            // No one listens on that port, so the connection fails at once and the call answers
            // success false.
            var failing = Call("RemoteFileOpen", new { Url = "http://127.0.0.1:" + ClosedPort() + "/lesson.txt", FileDisplayName = "Lesson 2" });
            Assert.Contains("\"success\":false", Reply(failing));
            Assert.Contains("下载出错", Device.Toasts);

            // The slow server handles one connection at a time and Rest is at 0 again, so this
            // download stops at half.
            var cancelled = Call("RemoteFileOpen", new { Url = slow.Url("lesson3.txt"), FileDisplayName = "Lesson 3" });
            Assert.True(Device.RunUntil(() => DownloadDialog()?.FindViewById<TextView>(R.Id.fileDownloadProgressDisplay).Text == "已完成 50%"));
            Device.Invoke(() => DownloadDialog().FindViewById<Button>(R.Id.btnCancel).PerformClick());
            Assert.Contains("\"success\":false", Reply(cancelled));
            // The cancel toast is polled for because it may come after the reply.
            Assert.True(Device.RunUntil(() => Device.Toasts.Contains("已取消")));
        }

        /// <summary>
        /// Finds the download dialog by its progress text view; null when no such dialog is shown.
        /// </summary>
        Dialog DownloadDialog() => Device.ShownDialogs.FirstOrDefault(d => d.FindViewById<TextView>(R.Id.fileDownloadProgressDisplay) != null);

        [Fact]
        public void DebugViewer_OnlyInDebugMode_ShowsTheConsoleOverTheApp()
        {
            // Overlay drawing is allowed from the start, so only debug mode decides whether the
            // console shows.
            Start(phone => phone.CanDrawOverlays = true);
            Device.Invoke(() => TallaraConsole.Debug.Show());
            Device.RunUntilIdle();
            // Show outside debug mode adds no overlay.
            Assert.Empty(Device.OverlayViews);

            Device.Invoke(() => Resolve<IDebugController>().SetMode(true));
            Device.Invoke(() => TallaraConsole.Debug.Show());
            Assert.True(Device.RunUntil(() => Device.OverlayViews.Count == 1));
            // WriteLine formats like string.Format, so {0} with "Class1" gives "joined Class1" in
            // the console's output view.
            TallaraConsole.WriteLine("joined {0}", "Class1");
            Assert.True(Device.RunUntil(() => Device.OverlayViews[0].FindViewById<TextView>(R.Id.txtOutput).Text.Contains("joined Class1")));
            Device.Invoke(() => TallaraConsole.Debug.Hide());
            // Hide has removed the overlay by the time Invoke returns, so no polling is needed.
            Assert.Empty(Device.OverlayViews);
        }

        [Fact]
        public void Wifi_Android10_FromAMiniapp_ConnectDetailDisconnect_TimedOutAndDismissedRequests()
        {
            Start();
            OpenMiniapp();
            var connect = Call("WifiNetworkConnectWifi", new { Ssid = "Class1", Passphrase = "12345678", Security = "WPA2" });
            Assert.True(SpinWait.SpinUntil(() => Device.Connectivity.Requests.Count == 1, 5000));
            // Joining Class1 fits the request's Wi-Fi specifier, so its callback hears
            // OnAvailable.
            Device.ConnectWifi("Class1", "aa:bb:cc:dd:ee:ff");

            Assert.Contains("\"ssid\":\"Class1\"", Reply(connect));
            // The app binds its process to the joined network.
            Assert.NotNull(Device.Connectivity.BoundNetwork);
            Assert.Contains("\"bssid\":\"aa:bb:cc:dd:ee:ff\"", Reply(Call("WifiNetworkGetDetail", "")));
            Reply(Call("WifiNetworkDisconnectWifi", "Class1"));
            // Disconnecting unregisters the request and removes the process binding.
            Assert.Empty(Device.Connectivity.Requests);
            Assert.Null(Device.Connectivity.BoundNetwork);

            // Asked on the main thread, a connect waits off it; after 6 s it answers null and its request still waits.
            var wifi = Resolve<IWifiNetworkService>();
            var options = new ConnectWifiOptions { Ssid = "Class2", Passphrase = "12345678", Security = "WPA2" };
            // Invoke returns the Task from the main thread at once, before any network turns up.
            var pending = Device.Invoke(() => wifi.ConnectWifi(options));
            Assert.False(pending.IsCompleted);
            Assert.True(Device.RunUntil(() => pending.IsCompleted, 10000));
            Assert.Null(pending.Result);
            // Asked again, that request is waited on again; the person dismisses Android's dialog.
            pending = Device.Invoke(() => wifi.ConnectWifi(options));
            // IsConnecting is read on the concrete Android 10 service, as the interface does not
            // expose it.
            Assert.True(SpinWait.SpinUntil(() => ((WifiConnectForAndroidQ)wifi).IsConnecting, 5000));
            // The waiting Class2 request does not fit the current network, so dismissing releases
            // it and its callback hears OnUnavailable.
            Device.Connectivity.DismissRequestDialog();
            Assert.True(Device.RunUntil(() => pending.IsCompleted, 10000));
            Assert.Null(pending.Result);
            // A connect to another network then asks for that network and reports it.
            pending = Device.Invoke(() => wifi.ConnectWifi(new ConnectWifiOptions { Ssid = "Class3", Passphrase = "12345678", Security = "WPA2" }));
            // No BSSID is given here; only the SSID has to match the request.
            Device.ConnectWifi("Class3");
            Assert.True(Device.RunUntil(() => pending.IsCompleted, 10000));
            Assert.Equal("Class3", pending.Result?.SSID);
        }

        [Fact]
        public void Wifi_OlderAndroid_FromAMiniapp_ConnectDetailDisconnect()
        {
            // Android 9 (P) makes the app pick the older Wi-Fi service, checked on the next line.
            Start(phone => phone.SdkInt = BuildVersionCodes.P);
            Assert.IsType<WifiConnectForOther>(Resolve<IWifiNetworkService>());
            OpenMiniapp();
            var connect = Call("WifiNetworkConnectWifi", new { Ssid = "Class1", Passphrase = "12345678", Security = "WPA2" });
            Assert.True(SpinWait.SpinUntil(() => Device.Wifi.RequestedNetworkId >= 0, 5000));
            // The configured SSID is stored in quotes, the form Android uses for network
            // configurations.
            Assert.Equal("\"Class1\"", Device.Wifi.ConfiguredNetworks.Single().Ssid);
            Device.ConnectWifi("Class1", "aa:bb:cc:dd:ee:ff");

            // This path gets 15 s instead of the default 10 s.
            Assert.Contains("\"ssid\":\"Class1\"", Reply(connect, 15000));
            Assert.Contains("\"ssid\":\"Class1\"", Reply(Call("WifiNetworkGetDetail", "")));
            Reply(Call("WifiNetworkDisconnectWifi", "Class1"));
            // Disconnecting removes the configuration the connect added.
            Assert.Empty(Device.Wifi.ConfiguredNetworks);
        }

        [Fact]
        public void OverlayPermission_AskedOnStart_SettingsOpened_OrTheAppLeft()
        {
            Start();
            // Without overlay permission, the start shows exactly one permission dialog.
            var dialog = Device.ShownDialogs.OfType<FloatDialogPermission>().Single();
            Device.Invoke(() => dialog.FindViewById<Button>(R.Id.btnOpenSetting).PerformClick());
            var settings = Requested(r => r.Intent.Action == Android.Provider.Settings.ActionManageOverlayPermission);
            // The settings request targets this app through a package: URI.
            Assert.Equal("package:" + Device.PackageName, settings.Intent.Data.ToString());
            // Granted before the settings screen returns; although the result is Canceled, the
            // test expects the dialog to be gone because the permission now holds.
            Device.CanDrawOverlays = true;
            Device.AnswerActivity(settings, Result.Canceled);
            Assert.True(Device.RunUntil(() => Device.TopActivity is MainActivity));
            Device.RunUntilIdle();
            Assert.Empty(Device.ShownDialogs.OfType<FloatDialogPermission>());

            // Next start the person refuses: the app closes.
            Start();
            Device.Invoke(() => Device.ShownDialogs.OfType<FloatDialogPermission>().Single().FindViewById<Button>(R.Id.btnCancel).PerformClick());
            // Refusing finishes every activity.
            Assert.True(Device.RunUntil(() => !Device.Activities.Any()));
        }

        [Fact]
        public void CrashHandler_UncaughtException_FinishesTheActivitiesAndEndsTheProcess()
        {
            Start();
            // The exception is thrown inside a task posted to the device's main loop.
            Device.Post(() => throw new InvalidOperationException("boom"));
            // The device's loop passes the exception on to the test, and the app's handler has
            // already acted on it.
            Assert.Throws<InvalidOperationException>(() => Device.RunUntilIdle());
            Assert.True(Device.Killed);
            Assert.True(Device.RunUntil(() => !Device.Activities.Any()));
        }

        /// <summary>
        /// A 44-byte PCM WAV header with no samples.
        /// </summary>
        static byte[] Wav()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write("RIFF"u8);
            // RIFF size 36 = 4 ("WAVE") + 8 + 16 (fmt chunk) + 8 + 0 (empty data chunk).
            writer.Write(36);
            writer.Write("WAVEfmt "u8);
            writer.Write(16);
            // Format 1 (PCM), then 1 channel.
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write(16000);
            // Byte rate 32000 = 16000 Hz × 1 channel × 2 bytes; the next fields are block align 2
            // and 16 bits per sample.
            writer.Write(32000);
            writer.Write((short)2);
            writer.Write((short)16);
            writer.Write("data"u8);
            // Data size 0: the file ends right after the header.
            writer.Write(0);
            return stream.ToArray();
        }

        /// <summary>
        /// Binds port 0 so the system picks a free loopback port, then stops listening. The
        /// returned port is closed, and it is used both for a failing download and as a free port
        /// for LocalServer.
        /// </summary>
        internal static int ClosedPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A slow network on 127.0.0.1: each file comes half at once, the rest when the test releases it.</summary>
        sealed class SlowFileServer : IDisposable
        {
            /// <summary>
            /// Port 0: the system picks the port, and Url reads it back from LocalEndpoint.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Starts at 0, so each transfer waits after its first half until the test calls
            /// Release once for it.
            /// </summary>
            public readonly SemaphoreSlim Rest = new SemaphoreSlim(0);

            public SlowFileServer(byte[] file)
            {
                listener.Start();
                Task.Run(async () =>
                {
                    // Handles one connection at a time; the next client waits until the current
                    // transfer has finished.
                    while (true)
                    {
                        using var client = await listener.AcceptTcpClientAsync();
                        var stream = client.GetStream();
                        var reader = new StreamReader(stream, Encoding.ASCII);
                        // Skips the request headers up to the blank line that ends them, or up to
                        // the end of the stream (null).
                        while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
                        // Content-Length gives the full size from the start, so the client sees a
                        // transfer that is half done and not a short file.
                        await stream.WriteAsync(Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Length: {file.Length}\r\nConnection: close\r\n\r\n"));
                        // The first half is length / 2 bytes: 200000 of 400000.
                        await stream.WriteAsync(file, 0, file.Length / 2);
                        await Rest.WaitAsync();
                        // The rest is length − length / 2, which covers odd lengths: 5 bytes go as
                        // 2, then 3.
                        await stream.WriteAsync(file, file.Length / 2, file.Length - file.Length / 2);
                    }
                });
            }

            public string Url(string name) => $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/{name}";

            /// <summary>
            /// Stopping the listener ends accepting; a transfer waiting on Rest stays blocked.
            /// </summary>
            public void Dispose() => listener.Stop();
        }
    }
}
