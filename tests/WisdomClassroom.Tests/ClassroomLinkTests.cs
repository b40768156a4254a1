using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.StandIn;
using Android.Webkit;
using Android.Widget;
using ClassroomBox;
using Tallara.MiniApp.Droid;
using Tallara.MiniApp.Runtime;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom;
using Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom;
using Tallara.Mobile.WisdomClassroom.Droid.Services.InstantMessage;
using SchoolPlatform;
using Tallara.Mobile.WisdomClassroom.Pages.Account;
using Tallara.Mobile.WisdomClassroom.Pages.Home;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static WisdomClassroom.Tests.MiniAppTests;
using Res = Tallara.Mobile.WisdomClassroom.Droid.Student.Resource;

namespace WisdomClassroom.Tests
{
    /// <summary>
    /// The classroom link from the app as the launcher starts it: a student signed in, the classroom
    /// mini-app (student-class-begin) open and calling the bridge, the stand-in box and broker on 127.0.0.1.
    /// </summary>
    public class ClassroomLinkTests
    {
        /// <summary>
        /// A stored demo device token opens the shell directly, so the mini-app can be opened
        /// without a login.
        /// </summary>
        private static (AndroidDevice device, WebView webView) OpenClassroomMiniapp(string dataFolder = null)
        {
            var app = AppTestHost.Start(dataFolder, new System.Collections.Generic.Dictionary<string, string> { { AppConsts.StorageKey_PlatformDeviceToken, "LocalDemo_DeviceToken_1" } });
            app.WaitFor<HomePage>();
            return (app.Device, AppTestHost.OpenMiniapp(app.Device, "student-class-begin"));
        }

        /// <summary>
        /// box may be null only when serverIp is given, because ServerIp otherwise reads
        /// box.ServerIp. ServerId then falls back to "classroom-box-1", the id the later-started
        /// boxes in these tests use. The manual tests pass mode 0 and the auto-link test passes 1.
        /// The topic becomes the single entry of SubscribeList.
        /// </summary>
        private static object LinkOption(ClassroomBoxServer box, int mode = 0, string serverIp = null, string topic = "/CLASS1") => new
        {
            ServerIp = serverIp ?? box.ServerIp, ServerId = box?.DeviceId ?? "classroom-box-1", ClientId = "student-1", ClassroomId = "room-1",
            Ssid = "Classroom-1", Passphrase = "12345678", Security = "WPA2", Mode = mode, SubscribeList = new[] { topic }
        };

        /// <summary>
        /// Resolved again on every read rather than kept, so after the app is started a second time
        /// it gives that start's service.
        /// </summary>
        private static IClassroomLinkService Link => DependencyResolver.Resolve<IClassroomLinkService>();

        /// <summary>The text of the notification the link (and the instant-message service) posts as 10001, or null.</summary>
        private static string LinkNotification(AndroidDevice device)
        {
            // The posted notifications are read under a lock on their collection. 10001 is the id
            // looked up for both the link and the instant-message service, and null means none is
            // posted.
            var posted = device.Notifications.Posted;
            lock (posted) return posted.TryGetValue(10001, out var notification) ? notification.Text : null;
        }

        /// <summary>
        /// True once any evaluated script names ClassroomLinkMessage and contains the text. Callers
        /// pass JSON fragments such as "\"message\":\"hello\"", so the match is on the serialized
        /// payload, quotes included.
        /// </summary>
        private static bool MiniappGot(WebView webView, string text) => webView.EvaluatedScripts.Any(s => s.Contains("ClassroomLinkMessage") && s.Contains(text));

        [Fact]
        public async Task ManualLink_ChecksBox_StoresRouteTable_ConnectsMqtt_ReportsStatus_StopEndsIt()
        {
            await using var box = await ClassroomBoxServer.StartAsync();
            var (device, webView) = OpenClassroomMiniapp();

            // Join's reply reports success before the link is up, so the connected status is
            // waited for separately, up to 30 s.
            Assert.True((bool)Invoke(device, webView, "ClassroomLinkJoin", LinkOption(box), "j1").success);
            Assert.True(device.RunUntil(() => Link.GetStatus().IsConnected && Link.GetStatus().StepIndex == ClassroomLinkStep.Connected, 30000));
            Assert.Equal($"tcp://127.0.0.1:{box.BrokerPort}", DependencyResolver.Resolve<IRouteTableService>().Get("message_queue", "classroom"));
            Assert.True(device.RunUntil(() => box.SubscribedTopics.Contains("/CLASS1")));
            // Connected is reported both to the mini-app and in the notification, which names the
            // box's ServerIp.
            Assert.True(device.RunUntil(() => MiniappGot(webView, "\"action\":\"connected\"") && LinkNotification(device) == "已连接到：" + box.ServerIp));

            // Leave's reply already says not started, while the dropped topics, the removed
            // notification and the stop-link script arrive later.
            var status = Invoke(device, webView, "ClassroomLinkLeave", null, "l1");
            Assert.False((bool)status.dataContent.isStarted);
            Assert.True(device.RunUntil(() => !box.SubscribedTopics.Any() && LinkNotification(device) == null));
            Assert.True(device.RunUntil(() => MiniappGot(webView, "stop-link")));

            // The next class, in another room: its box gets that room's topic only.
            await using var nextBox = await ClassroomBoxServer.StartAsync();
            Invoke(device, webView, "ClassroomLinkJoin", LinkOption(nextBox, topic: "/ROOM302"), "j2");
            Assert.True(device.RunUntil(() => Link.GetStatus().IsConnected && nextBox.SubscribedTopics.Contains("/ROOM302"), 30000));
            // Waiting 500 ms gives any further subscription time to reach the new box. The
            // exact-list check would then catch a /CLASS1 carried over from the first class.
            device.RunFor(500);
            Assert.Equal(new[] { "/ROOM302" }, nextBox.SubscribedTopics);
            Invoke(device, webView, "ClassroomLinkLeave", null, "l2");
        }

        [Fact]
        public async Task ManualLink_BoxUnreachable_AsksForClassroomWifi_RetryConnects()
        {
            // No box answers on this port yet; the same port is used later for the box that does
            // answer.
            var port = AndroidServicesTests.ClosedPort();
            var (device, webView) = OpenClassroomMiniapp();

            Invoke(device, webView, "ClassroomLinkJoin", LinkOption(null, 0, "127.0.0.1:" + port), "j1");
            Android.App.Dialog ask = null;
            // The ask dialog is recognised by its retry button. Its tip names the SSID passed in
            // LinkOption.
            Assert.True(device.RunUntil(() => (ask = device.ShownDialogs.FirstOrDefault(d => d.FindViewById<Button>(Res.Id.btnRetry) != null)) != null, 15000));
            Assert.Equal("请连接教室wifi“Classroom-1”", device.Invoke(() => ask.FindViewById<TextView>(Res.Id.txtConnectTip).Text));

            // Still off the classroom network: retry fails and the page stays.
            device.Invoke(() => ask.FindViewById<Button>(Res.Id.btnRetry).PerformClick());
            // Retrying while still off the classroom network shows the Wi-Fi error toast and
            // leaves the dialog open.
            Assert.True(device.RunUntil(() => device.Toasts.Contains("wifi连接错误或wifi暂未完成连接"), 15000));
            Assert.True(ask.IsShowing);

            // The person joins the classroom Wi-Fi by hand, where the box answers, and taps retry.
            await using var box = await ClassroomBoxServer.StartAsync("classroom-box-1", port, 0);
            device.ConnectWifi("Classroom-1");
            device.Invoke(() => ask.FindViewById<Button>(Res.Id.btnRetry).PerformClick());
            Assert.True(device.RunUntil(() => Link.GetStatus().IsConnected, 30000));
            // Connected stops the status checks; the mini-app's next status read (2 s on) restarts them and the page goes.
            device.RunFor(2500);
            // After 2500 ms, past the 2 s named above, the status read reports connected, and only
            // then does the dialog close.
            Assert.True((bool)Invoke(device, webView, "ClassroomLinkGetStatus", null, "s1").dataContent.isConnected);
            Assert.True(device.RunUntil(() => !ask.IsShowing));
            Invoke(device, webView, "ClassroomLinkLeave", null, "l1");
        }

        /// <summary>
        /// Joins with the default options and waits, up to 30 s, until the link is connected and
        /// the box lists /CLASS1.
        /// </summary>
        private static void Connect(AndroidDevice device, WebView webView, ClassroomBoxServer box)
        {
            Invoke(device, webView, "ClassroomLinkJoin", LinkOption(box), "j1");
            Assert.True(device.RunUntil(() => Link.GetStatus().IsConnected && box.SubscribedTopics.Contains("/CLASS1"), 30000));
        }

        [Fact]
        public async Task Messages_SubscribedTopicsReachTheMiniapps_UnsubscribeStops_ServiceMessagesGoOutAsBroadcast()
        {
            await using var box = await ClassroomBoxServer.StartAsync();
            var (device, webView) = OpenClassroomMiniapp();
            Connect(device, webView, box);

            // Subscribing by the name "class2" makes the box see "/CLASS2": the name reaches the
            // broker upper-cased with a leading slash.
            Invoke(device, webView, "ClassroomLinkSubscribe", new[] { "class2" }, "s1");
            Assert.True(device.RunUntil(() => box.SubscribedTopics.Contains("/CLASS2")));
            // A plain-text payload reaches the mini-app wrapped as "message":"hello". A JSON
            // payload arrives as well, found by its "sign-in" text.
            await box.PublishAsync("/CLASS2", "hello");
            Assert.True(device.RunUntil(() => MiniappGot(webView, "\"message\":\"hello\"")));
            await box.PublishAsync("/CLASS2", "{\"type\":\"sign-in\",\"seat\":12}");
            Assert.True(device.RunUntil(() => MiniappGot(webView, "sign-in")));

            // A /CLASS1 payload starting with "ServiceBroadcast:" goes out as an Android broadcast
            // whose content extra is the rest, "quit". It is not passed to the mini-app.
            await box.PublishAsync("/CLASS1", "ServiceBroadcast:quit");
            Assert.True(device.RunUntil(() => device.SentBroadcasts.Any(i => i.Action == ClassRoomServiceMessageBroadcast.BroadcastFilter && i.GetStringExtra("content") == "quit")));
            Assert.False(MiniappGot(webView, "quit"));

            Invoke(device, webView, "ClassroomLinkUnsubscribe", new[] { "class2" }, "u1");
            // Unsubscribing class2 drops only /CLASS2; the /CLASS1 topic from the join stays
            // subscribed.
            Assert.True(device.RunUntil(() => !box.SubscribedTopics.Contains("/CLASS2") && box.SubscribedTopics.Contains("/CLASS1")));
            Invoke(device, webView, "ClassroomLinkLeave", null, "l1");
        }

        [Fact]
        public async Task BrokerDropsAndComesBack_LinkReportsDisconnectedThenReconnectsAndResubscribes()
        {
            await using var box = await ClassroomBoxServer.StartAsync();
            var (device, webView) = OpenClassroomMiniapp();
            Connect(device, webView, box);

            await box.StopBrokerAsync();
            // With the broker gone, the status must drop and the notification must switch to
            // "正在连接..." within 15 s.
            Assert.True(device.RunUntil(() => !Link.GetStatus().IsConnected && LinkNotification(device) == "正在连接...", 15000));
            await box.StartBrokerAsync();
            // Once the broker is back, the link reconnects and subscribes /CLASS1 again with no
            // new join, and a message published afterwards arrives.
            Assert.True(device.RunUntil(() => Link.GetStatus().IsConnected && box.SubscribedTopics.Contains("/CLASS1"), 30000));
            await box.PublishAsync("/CLASS1", "back");
            Assert.True(device.RunUntil(() => MiniappGot(webView, "\"message\":\"back\"")));
            Invoke(device, webView, "ClassroomLinkLeave", null, "l1");
        }

        [Fact]
        public async Task NextStart_OffersToGoBackIntoTheLesson_MiniappRestoresTheLastLink_AccessTokenKept()
        {
            await using var platform = await SchoolPlatformServer.StartAsync(SchoolPlatformData.CreateDefault(), 0);
            await using var box = await ClassroomBoxServer.StartAsync();
            var dataFolder = Path.Combine(Path.GetTempPath(), "wisdomclassroom-link-" + Guid.NewGuid().ToString("N"));
            // A student signed in on the platform: the shell looks for a lesson to go back into only with an access
            // token, which the offline demo account never gets.
            var app = AppTestHost.Start(dataFolder, new System.Collections.Generic.Dictionary<string, string> { { "RemoteUrlHost", platform.BaseAddress } });
            var login = app.ViewModel<LoginViewModel>();
            app.Device.Invoke(() =>
            {
                login.LoginModel.UserName = "student";
                login.LoginModel.Password = "123456";
                login.LoginCommand.Execute(null);
            });
            app.WaitFor<HomePage>();
            var device = app.Device;
            var webView = AppTestHost.OpenMiniapp(device, "student-class-begin");
            Connect(device, webView, box);
            // The token set here must still be returned after the app starts again.
            Assert.True((bool)Invoke(device, webView, "AccessToken", new { Action = "Set", Token = "lesson-token" }, "t1").success);
            Invoke(device, webView, "ClassroomLinkJoinLesson", Lesson(box), "jl");
            // The app's process ends during the lesson (the link lets go of the box).
            device.Invoke(() => ((IDisposable)Link).Dispose());
            // The old link has released the box once it lists no subscriptions at all.
            Assert.True(device.RunUntil(() => !box.SubscribedTopics.Any()));

            // Started again on the same folder without seeding storage, so the sign-in and the
            // lesson come from what the first run saved there.
            device = AppTestHost.Start(dataFolder).Device;
            PageDialog prompt = null;
            // Answering yes to the "正在参与课堂教学" prompt opens the mini-app itself, so MiniappPage
            // only waits for it instead of opening it.
            Assert.True(device.RunUntil(() => (prompt = PageDialogs.Pending.FirstOrDefault(d => d.Message == "正在参与课堂教学")) != null, 30000));
            device.Invoke(() => prompt.Answer(true));
            webView = AppTestHost.MiniappPage(device, "student-class-begin");
            // TryRestore replies with the last link's server address and reconnects, subscribing
            // /CLASS1 again.
            Assert.Equal(box.ServerIp, (string)Invoke(device, webView, "ClassroomLinkTryRestore", null, "r1").dataContent.serverIp);
            Assert.True(device.RunUntil(() => Link.GetStatus().IsConnected && box.SubscribedTopics.Contains("/CLASS1"), 30000));
            // Get still returns "lesson-token" after the restart, while Drop is expected to report
            // no success.
            Assert.Equal("lesson-token", (string)Invoke(device, webView, "AccessToken", new { Action = "Get" }, "t2").dataContent);
            Assert.False((bool)Invoke(device, webView, "AccessToken", new { Action = "Drop" }, "t3").success);
            Invoke(device, webView, "ClassroomLinkLeave", null, "l1");
            // After Leave there is nothing left to restore, so the reply carries no data.
            Assert.Null(Invoke(device, webView, "ClassroomLinkTryRestore", null, "r2").dataContent);
        }

        [Fact]
        public async Task InstantMessages_GoThroughTheAndroidServiceBothWays_GuardReconnectsAfterBrokerDrops_StopLetsGo()
        {
            await using var box = await ClassroomBoxServer.StartAsync();
            var device = AppTestHost.Start().Device;
            var messages = DependencyResolver.Resolve<IInstantMessageService>();
            // Runs the service's Start on the device and returns its task. Callers wait for
            // IsCompleted with RunUntil before reading the result or the fault.
            Task<InstantMessageStartResult> Start(int port) => device.Invoke(() => messages.Start(new InstantMessageStartOptions { ServerIp = "127.0.0.1", Port = port, UserClientId = "student-1" }));

            // A box that can't be reached: the service's connect error ends the start.
            var closedPort = AndroidServicesTests.ClosedPort();
            var failed = Start(closedPort);
            Assert.True(device.RunUntil(() => failed.IsCompleted, 20000));
            // The failed start faults with an exception of any type whose message contains the
            // unreachable address.
            Assert.Contains("127.0.0.1:" + closedPort, (await Assert.ThrowsAnyAsync<Exception>(() => failed)).Message);
            device.RunFor(500); // MQTTnet may raise the failed client's disconnect after the service is gone: not into the next start

            var received = new System.Collections.Concurrent.ConcurrentQueue<InstantMessageContent>();
            // Every event from the service lands in this queue: incoming messages, connected and
            // disconnected, told apart by Type.
            messages.OnMessage = received.Enqueue;
            async Task StartAndTalk(string text)
            {
                var start = Start(box.BrokerPort);
                Assert.True(device.RunUntil(() => start.IsCompleted, 20000));
                device.RunUntilIdle();
                // The start's result reports the broker port it was asked to use.
                Assert.Equal(box.BrokerPort, start.Result.Port);

                await messages.Subscribe(new[] { "/CLASS1" });
                Assert.True(device.RunUntil(() => box.SubscribedTopics.Contains("/CLASS1")));
                await box.PublishAsync("/CLASS1", text);
                Assert.True(device.RunUntil(() => received.Any(m => m.Type == "message" && m.Topic == "/CLASS1" && m.Content == text)));
                // A message sent to /BOX reaches the box as a (topic, text) pair in Received.
                await messages.SendMessages(new InstantMessageContent { Topic = "/BOX", Content = text });
                Assert.True(device.RunUntil(() => box.Received.Contains(new System.Collections.Generic.KeyValuePair<string, string>("/BOX", text))));
            }
            await StartAndTalk("hello");

            // Dropped only now, with the service's subscribe call done (the broker lists the topic before the call
            // returns; a drop in between leaves the topic marked subscribed, never subscribed again).
            await box.StopBrokerAsync();
            // A message sent while the broker is away is lost, and the app goes on.
            device.RunFor(1000);
            // Sending "away" while the broker is down is not checked for delivery, only that the
            // steps after it still work.
            device.Invoke(() => messages.SendMessages(new InstantMessageContent { Topic = "/BOX", Content = "away" }));
            device.RunUntilIdle();
            await box.StartBrokerAsync();
            // After the broker returns, /CLASS1 is subscribed again within 15 s. Exactly two
            // connected events exist at that point: the first start and the reconnect.
            Assert.True(device.RunUntil(() => box.SubscribedTopics.Contains("/CLASS1"), 15000));
            Assert.Equal(2, received.Count(m => m.Type == "connected"));
            await box.PublishAsync("/CLASS1", "back");
            Assert.True(device.RunUntil(() => received.Any(m => m.Type == "message" && m.Content == "back")));

            await messages.Stop();
            // Stop drops every subscription, reports disconnected and leaves the notification
            // reading "断线".
            Assert.True(device.RunUntil(() => !box.SubscribedTopics.Any() && received.Any(m => m.Type == "disconnected") && LinkNotification(device) == "断线"));
            // The Android service ends with it, and the next start gets a fresh one.
            Assert.True(device.RunUntil(() => !device.RunningServices.Any(s => s is InstantMessageAndroidService)));
            // The second round repeats every check of the first on the fresh service, then stops
            // it.
            await StartAndTalk("again");
            await messages.Stop();
        }

        /// <summary>
        /// ClassroomMiniapps maps the interaction name "grab", which SetInteract gives the box, to
        /// the mini-app to open. UrlRefreshInteractState points at the box's interaction-state
        /// path.
        /// </summary>
        private static object Lesson(ClassroomBoxServer box) => new
        {
            LessonId = "lesson-1", UrlRefreshInteractState = "http://" + box.ServerIp + ClassroomBoxServer.InteractStatePath,
            ClassroomMiniapps = new System.Collections.Generic.Dictionary<string, string> { ["grab"] = "student-class-grab-answer" }
        };

        /// <summary>Whether that mini-app runs with its manifest read (a context is listed before its bootstrap reads it, Info still null).</summary>
        private static bool Running(string miniapp) => DependencyResolver.Resolve<IMiniappManager>().GetAll().Any(m => m.Info?.Name == miniapp);

        [Fact]
        public async Task Lesson_JoinOpensTheInteractionTheBoxNames_LeaveClosesItAndEndsTheLink()
        {
            await using var box = await ClassroomBoxServer.StartAsync();
            var (device, webView) = OpenClassroomMiniapp();
            Connect(device, webView, box);
            // The box already reports interaction interact-1 of kind grab, so the join's own state
            // check has something to open.
            box.SetInteract(true, "interact-1", "grab");

            Invoke(device, webView, "ClassroomLinkJoinLesson", Lesson(box), "jl");
            // The grab-answer mini-app must both run with its manifest read and be the activity on
            // top.
            Assert.True(device.RunUntil(() => Running("student-class-grab-answer"), 30000));
            Assert.True(device.RunUntil(() => device.TopActivity is MiniappActivity top && top.MiniappContext.Name == "student-class-grab-answer"));

            // Leaving the lesson closes the interaction, stops the link and sends a LessonEnd
            // script to student-class-begin.
            Invoke(device, webView, "ClassroomLinkLeaveLesson", null, "ll");
            Assert.True(device.RunUntil(() => !Running("student-class-grab-answer") && !Link.GetStatus().IsStarted));
            Assert.True(device.RunUntil(() => webView.EvaluatedScripts.Any(s => s.Contains("LessonEnd"))));
        }

        [Fact]
        public async Task Lesson_BoxMessages_InteractOpensTheNewInteraction_OverEndsTheClass()
        {
            await using var box = await ClassroomBoxServer.StartAsync();
            var (device, webView) = OpenClassroomMiniapp();
            Connect(device, webView, box);
            Invoke(device, webView, "ClassroomLinkJoinLesson", Lesson(box), "jl");
            device.RunFor(1000); // the join's own state check finds no interaction yet
            Assert.False(Running("student-class-grab-answer"));

            box.SetInteract(true, "interact-2", "grab");
            // After the state changes, an "Interact" message makes the app open the named
            // interaction.
            await box.PublishAsync("/CLASS1", "Interact");
            Assert.True(device.RunUntil(() => Running("student-class-grab-answer"), 30000));

            // "Over" closes the interaction and stops the link, and is not forwarded to the
            // mini-app as a message.
            await box.PublishAsync("/CLASS1", "Over");
            Assert.True(device.RunUntil(() => !Running("student-class-grab-answer") && !Link.GetStatus().IsStarted));
            Assert.False(MiniappGot(webView, "\"message\":\"Over\""));
        }

        /// <summary>The rows of the link status view ticked as done.</summary>
        private static string DoneSteps(Android.Views.View view) => view is Android.Views.ViewGroup group
            ? string.Concat(Enumerable.Range(0, group.ChildCount).Select(i => DoneSteps(group.GetChildAt(i))))
            : view is CheckBox box && box.Checked ? box.Text + ";" : "";

        [Fact]
        public async Task AutoLink_BoxUnreachableOnWrongWifi_JoinsClassroomWifi_StatusViewFollowsSteps()
        {
            var port = AndroidServicesTests.ClosedPort();
            var (device, webView) = OpenClassroomMiniapp();
            // The device is on a Wi-Fi network other than the one named in the options.
            device.ConnectWifi("Home");

            // Mode 1 joins automatically and shows a status dialog titled "连接教室服务", found by that
            // title.
            Assert.True((bool)Invoke(device, webView, "ClassroomLinkJoin", LinkOption(null, 1, "127.0.0.1:" + port), "j1").success);
            Android.App.AlertDialog view = null;
            Assert.True(device.RunUntil(() => (view = device.ShownDialogs.OfType<Android.App.AlertDialog>().FirstOrDefault(d => d.Title == "连接教室服务")) != null));
            // No box answers on this network: the check fails and the app asks Android for the classroom Wi-Fi.
            Assert.True(device.RunUntil(() => DoneSteps(view.ContentView) == "启动服务;开始连接;" && device.Connectivity.Requests.Any(), 15000));
            Assert.False(Link.GetStatus().IsConnected);

            // The person picks the classroom Wi-Fi, where the box answers.
            await using var box = await ClassroomBoxServer.StartAsync("classroom-box-1", port, 0);
            device.ConnectWifi("Classroom-1");
            Assert.True(device.RunUntil(() => Link.GetStatus().IsConnected, 30000));
            // The request has led to a network being bound.
            Assert.NotNull(device.Connectivity.BoundNetwork);
            // The status dialog closes once the link is connected.
            Assert.True(device.RunUntil(() => !view.IsShowing));
            Invoke(device, webView, "ClassroomLinkLeave", null, "l1");
        }
    }
}
