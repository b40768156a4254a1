/*
 * Drives the classroom link in ordered steps and reports each one through LinkStepStatusChanged.
 * ConnectWifi first probes the server over HTTP and joins the WiFi network only if the probe
 * fails. WifiConnectCheck then fetches the route table and builds the MQTT connection option from
 * its "message_queue" entry. ConnectMessage needs that option to open the MQTT connection.
 * Incoming MQTT messages are split by prefix: instructions go to the service callback, and
 * everything else is queued and passed to the app callback whenever the connection is up. Three
 * busy flags reject overlapping calls to each step, and each flag is cleared when its step
 * finishes or fails.
 */
using Android.OS;
using Tallara.Mobile.Core;
using Tallara.Mobile.Services;
using MQTTnet;
using Newtonsoft.Json;
using OkHttp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using static System.TallaraConsole;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    public class ClassRoomContext
    {
        private MqttServer InstantMessageService;
        private IWifiNetworkService WifiConnectService;

        /// <summary>
        /// 收到应用程序消息回调
        /// </summary>
        private Func<string, bool> OnReceiveAppMessage;

        /// <summary>
        /// Receives MQTT payloads that carried the service-broadcast prefix, with the prefix
        /// already removed.
        /// </summary>
        private Action<string> OnReceiveServiceMessage;

        /// <summary>
        /// 当前课堂连接选项
        /// </summary>
        private ClassroomLinkOption CurrentClassroomLinkOption;

        /// <summary>
        /// 连接状态改变回调
        /// </summary>
        public Action<bool> ConnectStatusChanged { get; set; }

        /// <summary>
        /// 连接步骤状态改变回调
        /// </summary>
        public Action<int, string> LinkStepStatusChanged { get; set; }

        /// <summary>
        /// 路由信息更新事件
        /// </summary>
        public Action<IDictionary<string, string>> RouteTableChanged { get; set; }

        /// <summary>
        /// 路由表信息
        /// </summary>
        public string RouteTableContent { get; private set; }

        /// <summary>
        /// WIFI是否正在连接
        /// </summary>
        private bool isWifiConnecting = false;

        /// <summary>
        /// Updated from WifiStateChanged only when the reported state differs from the stored one.
        /// </summary>
        private bool WifiConnected;

        /// <summary>
        /// Logs when an error text is present, then forwards step and error unchanged; when called
        /// from a Task.Run body, the callback runs on a thread-pool thread.
        /// </summary>
        private void NotifyLinkStepStatusChanged(int step, string errorMsg = null)
        {
            if (!string.IsNullOrEmpty(errorMsg))
            {
                Debug.Post("步骤 {0} 发生错误：{1}", step, errorMsg);
            }
            LinkStepStatusChanged?.Invoke(step, errorMsg);
        }

        /// <summary>
        /// WIFI连接检查是否正在进行
        /// </summary>
        private bool IsWifiConnectChecking = false;

        /// <summary>
        /// 当前连接配置
        /// </summary>
        private MqttServer.ConnectOption CurrentMqttServerConnectOption;

        /// <summary>
        /// 是否正在检查消息连接
        /// </summary>
        private bool IsMessageConnecting;

        #region Create

        /// <summary>
        /// Creates the MQTT client with this instance's receive and status handlers before any
        /// connection is attempted.
        /// </summary>
        public ClassRoomContext(
            Func<string, bool> onReceiveAppMessage,
            Action<string> onReceiveServiceMessage
            )
        {
            InstantMessageService = new MqttServer(OnInstantMessageReceive, OnInstantMessageStatusChange);

            //Android Q 后判断WIFI连接方式
            if (Build.VERSION.SdkInt > BuildVersionCodes.P)
            {
                WifiConnectService = new WifiConnect.WifiConnectForAndroidQ();
            }
            else
            {
                WifiConnectService = new WifiConnect.WifiConnectForOther();
            }
            WifiConnectService.WifiStateChanged += WifiConnectService_WifiStateChanged;

            this.OnReceiveAppMessage = onReceiveAppMessage;
            this.OnReceiveServiceMessage = onReceiveServiceMessage;
        }

        /// <summary>
        /// Close only acts when a link option is set; the WiFi state handler is detached either
        /// way.
        /// </summary>
        public void Dispose()
        {
            if (CurrentClassroomLinkOption != null)
            {
                // Close is async void and is not awaited, so Dispose returns before the disconnect
                // completes.
                Close();
            }
            WifiConnectService.WifiStateChanged -= WifiConnectService_WifiStateChanged;
        }

        /// <summary>
        /// Disconnect errors are swallowed, and the option is cleared regardless, which makes later
        /// Close calls no-ops and makes status changes be ignored.
        /// </summary>
        public async void Close()
        {
            if (CurrentClassroomLinkOption != null)
            {
                try
                {
                    await WifiConnectService.DisconnectWifi(CurrentClassroomLinkOption.Ssid);
                    await InstantMessageService.DisconnectAsync();
                    InstantMessageService.Reset();
                }
                catch (Exception)
                {
                }

                CurrentClassroomLinkOption = null;
            }
        }

        /// <summary>
        /// Only resets the busy flags so the steps can be started again; work already in progress
        /// keeps running.
        /// </summary>
        public void Cancel()
        {
            isWifiConnecting = false;
            IsWifiConnectChecking = false;
            IsMessageConnecting = false;
        }

        #endregion Create

        #region Wifi连接课堂

        /// <summary>
        /// 连接WiFi
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        public async Task ConnectWifi(ClassroomLinkOption option)
        {
            // A second call while one is running returns immediately without reporting anything.
            if (isWifiConnecting)
            {
                return;
            }
            isWifiConnecting = true;

            // If the server already answers with the expected identity, the current network
            // reaches it, so joining the SSID is skipped.
            if (await CheckServerAsync(option))
            {
                CurrentClassroomLinkOption = option;
                // 不用连接SSID 直接走业务 web通信
                NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_WIFI_CONNECTED);
                isWifiConnecting = false;
                return;
            }
            else
            {
                try
                {
                    //Wifi通讯测试
                    NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_CONNECTING_WIFI);
                    CurrentClassroomLinkOption = option;

                    WifiConnectService.HasWifiEnabled();

                    // Only a non-null result reports WIFI_CONNECTED; a null result clears the flag
                    // and reports nothing.
                    var connectResult = await WifiConnectService.ConnectWifi(option);
                    if (connectResult != null)
                    {
                        CurrentClassroomLinkOption = option;
                        NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_WIFI_CONNECTED);
                    }
                    isWifiConnecting = false;
                }
                catch (Exception ex)
                {
                    isWifiConnecting = false;
                    // The failure is reported against the connecting step, with the exception text
                    // appended to the message.
                    NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_CONNECTING_WIFI, "连接失败:" + ex.Message);
                }
            }
        }

        private void WifiConnectService_WifiStateChanged(object sender, WifiStateChangedEventArgs e)
        {
            if (WifiConnected != e.IsConnected)
            {
                WifiConnected = e.IsConnected;
            }
        }

        public async Task WifiConnectCheck(ClassroomLinkOption option)
        {
            if (IsWifiConnectChecking)
            {
                return;
            }
            IsWifiConnectChecking = true;

            #region WEB服务通讯

            NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_CHECK_WIFI);
            // The route table is read over plain HTTP from the server address in the option.
            string url = "http://" + option.ServerIp + "/Translayer/Figure.Config/json/routetable";

            // OkHttp's Execute blocks, so the request runs on the thread pool.
            await Task.Run(() =>
            {
                using (var timer = TallaraConsole.Debug.StartTimer("获取路由表数据", true))
                {
                    try
                    {
                        CurrentClassroomLinkOption = option;

                        var client = new OkHttpClient();
                        var req = new Request.Builder().Url(url).Get().Build();
                        var result = client.NewCall(req).Execute();
                        // The raw JSON is stored before parsing, so the service can broadcast it
                        // when the done step fires.
                        RouteTableContent = result.Body().String();
                        var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(RouteTableContent);
                        RouteTableChanged?.Invoke(dict);
                        // A route table without "message_queue", or with a value that is not a
                        // URI, throws and lands in the catch below as a route-information failure.
                        var mqttInfo = new Uri(dict["message_queue"]);
                        CurrentMqttServerConnectOption = new MqttServer.ConnectOption
                        {
                            ClientId = option.ClientId,
                            ServerIp = mqttInfo.Host,
                            Prot = mqttInfo.Port
                        };
                        // The MQTT option is set before this step is reported, so ConnectMessage
                        // can follow it straight away.
                        NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_ROUTTABLE_READD_DONE);
                    }
                    catch (Exception)
                    {
                        NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_CHECK_WIFI, "获取路由信息失败");
                    }
                    finally
                    {
                        // Runs on success and failure alike, so a failed check can be retried.
                        IsWifiConnectChecking = false;
                    }
                }
            });

            #endregion WEB服务通讯
        }

        /// <summary>
        /// 检查服务器标识
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        public async Task<bool> CheckServerAsync(ClassroomLinkOption option)
        {
            string url = "http://" + option.ServerIp + "/Translayer/ClassroomTeaching.Authorization/api/ServerDevice";
            bool isPass = false;
            await Task.Run(() =>
            {
                using (var timer = TallaraConsole.Debug.StartTimer("检查服务器标识", true))
                {
                    try
                    {
                        var client = new OkHttpClient();
                        // The 2-second connect timeout keeps an unreachable server from delaying
                        // the WiFi fallback for long.
                        client.SetConnectTimeout(2, Java.Util.Concurrent.TimeUnit.Seconds);
                        var req = new Request.Builder().AddHeader("Content-Type", "application/json").Url(url).Get().Build();
                        var result = client.NewCall(req).Execute();
                        var content = result.Body().String();
                        var deviceInfo = JsonConvert.DeserializeObject<ServerDeviceInfo>(content);
                        // Passes only when the returned DeviceId equals the option's ServerId; any
                        // exception leaves it false.
                        isPass = deviceInfo != null && deviceInfo.DeviceId == option.ServerId;
                    }
                    catch (Exception ex)
                    {
                        System.TallaraConsole.WriteLine("检查wifi信息失败：{0}", ex.Message);
                        // The error is reported even though ConnectWifi then goes on to try the
                        // WiFi join.
                        NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_CONNECTING_WIFI, "检查wifi信息失败");
                    }
                }
            });
            return isPass;
        }

        #endregion Wifi连接课堂

        #region 即时消息服务

        public async void ConnectMessage()
        {
            if (IsMessageConnecting) return;

            NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_CONNECTING_MESSAGE);
            // With no option from the route table step, the failure is reported against the
            // check-WIFI step so that step can be repeated.
            if (CurrentMqttServerConnectOption == null)
            {
                NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_CHECK_WIFI, "无效的连接参数");
                return;
            }

            try
            {
                System.TallaraConsole.WriteLine("MQTT 连接消息服务-开始");

                // An existing connection is closed first so ConnectAsync always starts a fresh
                // session.
                if (InstantMessageService.IsConnected)
                {
                    await InstantMessageService.DisconnectAsync();
                }
                // Cleared in the catch below or in OnInstantMessageStatusChange when the
                // connection reports its state.
                IsMessageConnecting = true;

                if (CurrentClassroomLinkOption.SubscribeList != null && CurrentClassroomLinkOption.SubscribeList.Any())
                {
                    // The initial topics from the link option are registered before connecting.
                    InstantMessageService.Subscribe(CurrentClassroomLinkOption.SubscribeList);
                }
                await InstantMessageService.ConnectAsync(CurrentMqttServerConnectOption);
            }
            catch (Exception ex)
            {
                System.TallaraConsole.WriteLine("MQTT 连接消息服务-出错：{0}", ex.Message);
                NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_CONNECTING_MESSAGE, "连接消息服务失败");
                IsMessageConnecting = false;
            }
        }

        private void OnInstantMessageReceive(string clientId, MqttApplicationMessage message)
        {
            if (message != null)
            {
                // A null conversion becomes empty, and empty content is queued for the app like
                // any other message.
                string content = message.ConvertPayloadToString() ?? string.Empty;

                Debug.Post($"MQTT通道消息：{content}");

                //处理服务指令
                if (!string.IsNullOrEmpty(content) && content.StartsWith(ServiceBroadcastKey))
                {
                    // Example: "ServiceBroadcast:reload" reaches the service callback as "reload".
                    BroadcastInstantMessageToService(content.Substring(ServiceBroadcastKey.Length));
                    return;
                }

                InstantMessageQueue.Enqueue(content);
                PostInstantMessageToApp();
            }
        }

        public bool Ping()
        {
            return true;
        }

        private void OnInstantMessageStatusChange(bool isConnected)
        {
            IsMessageConnecting = false;
            // After Close has cleared the option, status changes are ignored, so a disconnect
            // caused by Close is not reported as a reconnect.
            if (CurrentClassroomLinkOption == null)
            {
                return;
            }
            ConnectStatusChanged?.Invoke(isConnected);
            Debug.Post("MQTT通道连接状态改变：{0}", isConnected);
            if (isConnected)
            {
                NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_MESSAGE_CONNTECTED);
                //应用程序启动发送消息
                PostInstantMessageToApp();
                InstantMessageService.Ping();
                // The tunnel-checked step, which the service treats as connected, is reported only
                // if the connection is still up after the ping.
                if (InstantMessageService.IsConnected)
                {
                    NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_MESSAGE_TURNEL_CHECKED);
                }
            }
            else
            {
                NotifyLinkStepStatusChanged(ClassroomLinkContext.LINK_STEP_CONNECTING_MESSAGE, "消息服务重连");
            }
        }

        /// <summary>
        /// 推送消息到App队列
        /// </summary>
        private void PostInstantMessageToApp()
        {
            // While disconnected, messages stay queued.
            if (InstantMessageService == null || InstantMessageService.IsConnected == false) return;

            // The count is taken up front, so at most that many deliveries happen in one pass; a
            // message is removed only when the callback returns true.
            var count = InstantMessageQueue.Count;
            for (int i = 0; i < count; i++)
            {
                var message = InstantMessageQueue.Peek();
                if (OnReceiveAppMessage(message))
                {
                    InstantMessageQueue.Dequeue();
                }
            }
        }

        /// <summary>
        /// 发送消息到服务
        /// </summary>
        /// <param name="content"></param>
        private void BroadcastInstantMessageToService(string content)
        {
            OnReceiveServiceMessage?.Invoke(content);
        }

        #region 广播通道消息队列

        /// <summary>
        /// Payloads starting with this prefix are treated as service instructions instead of app
        /// messages.
        /// </summary>
        private const string ServiceBroadcastKey = "ServiceBroadcast:";

        /// <summary>
        /// Holds app messages until they can be delivered, in arrival order.
        /// </summary>
        private Queue<string> InstantMessageQueue = new Queue<string>();

        #endregion 广播通道消息队列

        #endregion 即时消息服务

        public void Subscribe(IEnumerable<string> topics)
        {
            if (topics != null && topics.Any())
            {
                // Topics get a leading slash and are upper-cased; for example "math" becomes
                // "/MATH" and "/a/b" becomes "/A/B".
                topics = topics.Select(m => m.StartsWith("/") ? m.ToUpper() : "/" + m.ToUpper()).ToList();
            }
            InstantMessageService.Subscribe(topics);
        }

        public void Unsubscribe(IEnumerable<string> topics)
        {
            if (topics != null && topics.Any())
            {
                // Uses the same normalization as Subscribe, so a topic unsubscribes under the same
                // name it was subscribed with.
                topics = topics.Select(m => m.StartsWith("/") ? m.ToUpper() : "/" + m.ToUpper()).ToList();
            }
            InstantMessageService.Unsubscribe(topics);
        }

        /// <summary>
        /// Shape of the JSON returned by the server-identity endpoint; only DeviceId is read.
        /// </summary>
        public class ServerDeviceInfo
        {
            public string DeviceId { get; set; }
        }
    }
}
