/*
 * Wraps one managed MQTTnet client that connects to a broker, keeps topic subscriptions and
 * publishes text messages, reporting received messages and connection changes through two
 * callbacks given at construction. Callers add topics and messages at any time; the requested
 * topics and the outgoing queue are held locally and applied whenever the client is connected.
 * Each connect subscribes only the requested topics not yet in the actual list and then drains the
 * queue, while each disconnect empties the actual list so the next connect subscribes every
 * requested topic again. Reset and Dispose clear the pending topics and messages.
 */
using MQTTnet;
using MQTTnet.Extensions.ManagedClient;
using MQTTnet.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    /// <summary>
    /// MQTT 服务对象
    /// </summary>
    public class MqttServer:IDisposable
    {
        /// <summary>
        /// MQTT 客户端
        /// </summary>
        private IManagedMqttClient MqttClient;

        /// <summary>
        /// 消息处理
        /// </summary>
        private Action<string, MqttApplicationMessage> OnMessage;

        /// <summary>
        /// 客户端状态改变
        /// </summary>
        private Action<bool> StatusChanged;

        /// <summary>
        /// 客户端请求订阅列表（通过此参数控制客户端在连接成功时实际订阅主题）
        /// </summary>
        private List<string> RequestSubscribedList = new List<string>();

        /// <summary>
        /// 客户端实际订阅列表（在客户端成功连接时将使用此列表对比订阅）
        /// </summary>
        private List<string> ActualSubscribedList = new List<string>();

        /// <summary>
        /// 消息发布队列
        /// </summary>
        private Queue<ManagedMqttApplicationMessage> MessageQueue = new Queue<ManagedMqttApplicationMessage>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="onMessage">收到新消息</param>
        /// <param name="statusChanged">客户端状态改变</param>
        public MqttServer(Action<string, MqttApplicationMessage> onMessage, Action<bool> statusChanged)
        {
            this.OnMessage = onMessage;
            this.StatusChanged = statusChanged;
            MqttClientFactory mqttFactory = new MqttClientFactory();
            // The one client created here is reused by every ConnectAsync, which stops it before
            // starting it again with new options.
            this.MqttClient = mqttFactory.CreateManagedMqttClient();

            // Handlers are attached before any StartAsync, so even the first connection triggers
            // the subscribe and send steps.
            this.MqttClient.UseConnectedHandler(OnClientConnectedHandler);
            this.MqttClient.UseDisconnectedHandler(OnClientDisconnectedHandler);
            this.MqttClient.UseApplicationMessageReceivedHandler(OnClientApplicationMessageReceivedHandler);
        }

        /// <summary>
        /// 释放，断开服务连接
        /// </summary>
        public async void Dispose()
        {
            // Because the method is async void, the caller gets control back as soon as this await
            // yields, before Reset and disposal of the client have run.
            await this.DisconnectAsync();
            // Reset leaves ActualSubscribedList alone; that list is emptied by the disconnect
            // handler when the client stops.
            Reset();

            if (MqttClient != null)
            {
                // After this the client field is null, so IsConnected reports false and the
                // subscribe and send steps return without doing anything.
                MqttClient.Dispose();
                MqttClient = null;
            }
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        public void Reset()
        {
            this.RequestSubscribedList.Clear();
            this.MessageQueue.Clear();
        }

        /// <summary>
        /// 服务已连接
        /// </summary>
        public bool IsConnected => this.MqttClient != null && this.MqttClient.IsConnected;

        /// <summary>
        /// 服务连接
        /// </summary>
        /// <param name="connectOption">连接参数</param>
        public async Task ConnectAsync(ConnectOption connectOption)
        {
            //断开之前连接的Mqtt
            await DisconnectAsync();

            // The managed client retries a lost or failed connection every 5 seconds using the
            // ClientId, ServerIp and Prot from the given options.
            var options = new ManagedMqttClientOptionsBuilder()
                .WithAutoReconnectDelay(TimeSpan.FromSeconds(5)) //自动重连延迟
                .WithClientOptions(new MqttClientOptionsBuilder() //客户端选项构造
                .WithClientId(connectOption.ClientId) //客户端Id
                .WithTcpServer(connectOption.ServerIp, connectOption.Prot) //服务器、Ip
                .Build())
                .Build();

            try
            {
                // A failure here is only logged, so the returned task completes normally and the
                // caller cannot tell that the start failed.
                await MqttClient.StartAsync(options);
            }
            catch (Exception ex)
            {
                TallaraConsole.WriteLine("MQTT Connect 连接失败：{0}", ex.Message);
            }
        }

        /// <summary>
        /// 断开服务
        /// </summary>
        public async Task DisconnectAsync()
        {
            try
            {
                // StopAsync runs only while started, and any error from it is swallowed.
                if (MqttClient != null && MqttClient.IsStarted)
                {
                    await MqttClient.StopAsync();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns true every time without contacting the broker or checking the connection.
        /// </summary>
        public bool Ping()
        {
            return true;
        }

        /// <summary>
        /// 连接成功处理
        /// </summary>
        private void OnClientConnectedHandler(MqttClientConnectedEventArgs e)
        {
            // The status callback fires before the subscribe and send steps begin.
            this.StatusChanged?.Invoke(true);
            TallaraConsole.WriteLine("MQTT 已连接");

            #region 检查订阅状态
            // Both steps are async void and not awaited: the subscribe runs until its first await,
            // then the queue drain starts while the subscription is still in flight.
            ExecuteSubscribeAsync();
            #endregion

            #region 检查消息队列
            ExecuteSendMessage();
            #endregion
        }

        /// <summary>
        /// 客户端断开连接
        /// </summary>
        private void OnClientDisconnectedHandler(MqttClientDisconnectedEventArgs e)
        {
            // Emptying the actual list makes the next connect treat every requested topic as
            // unsubscribed and subscribe it again.
            this.ActualSubscribedList.Clear();
            this.StatusChanged?.Invoke(false);
            TallaraConsole.WriteLine("MQTT 已断开");
        }

        /// <summary>
        /// 客户端收到新消息
        /// </summary>
        private void OnClientApplicationMessageReceivedHandler(MQTTnet.MqttApplicationMessageReceivedEventArgs e)
        {
            // The callback receives the client id from the event together with the full message,
            // including topic and payload bytes.
            this.OnMessage?.Invoke(e.ClientId, e.ApplicationMessage);
        }

        /// <summary>
        /// 订阅主题
        /// </summary>
        public void Subscribe(IEnumerable<string> topics)
        {
            // Duplicates are skipped: with requested [a, b], subscribing [b, c] leaves [a, b, c].
            foreach (var topic in topics)
            {
                if (!this.RequestSubscribedList.Contains(topic))
                {
                    this.RequestSubscribedList.Add(topic);
                }
            }

            // While disconnected this call returns at once, and the new topics wait in the
            // requested list until the next connect.
            this.ExecuteSubscribeAsync();
        }

        /// <summary>
        /// 执行订阅操作
        /// </summary>
        private async void ExecuteSubscribeAsync()
        {
            if (this.MqttClient == null || !this.MqttClient.IsConnected)
            {
                return;
            }

            // Only the difference is subscribed: requested [a, b, c] with actual [a] subscribes
            // [b, c].
            List<string> topicArray = this.RequestSubscribedList.Except(this.ActualSubscribedList).ToList();
            if (topicArray.Any())
            {
                try
                {
                    // Every topic filter asks for QoS 2 (exactly once) delivery.
                    List<MQTTnet.Packets.MqttTopicFilter> topicList = topicArray.Select(m => new MQTTnet.Packets.MqttTopicFilter() { Topic = m, QualityOfServiceLevel = MqttQualityOfServiceLevel.ExactlyOnce }).ToList();
                    await this.MqttClient.SubscribeAsync(topicList);

                    TallaraConsole.Debug.Post("MQTT主题订阅：{0}", string.Join(",", topicList.Select(m => m.Topic)));

                    // The actual list grows only after SubscribeAsync succeeds; after an exception
                    // these topics remain pending and are tried again on the next Subscribe call
                    // or connect.
                    this.ActualSubscribedList.AddRange(topicArray);
                }
                catch (Exception ex)
                {
                    TallaraConsole.WriteLine(string.Format("InstantMessageAndroidService Subscribe 服务订阅主题失败：{0}", ex.Message));
                }
            }
        }

        /// <summary>
        /// 取消订阅
        /// </summary>
        public async void Unsubscribe(IEnumerable<string> topics)
        {
            // The topics leave the requested list first, whatever happens later, so a reconnect
            // will not subscribe them again.
            this.RequestSubscribedList = this.RequestSubscribedList.Except(topics).ToList();

            if (this.MqttClient == null)
            {
                return;
            }

            try
            {
                // The unsubscribe request goes out even when not connected; if it throws, the
                // error is logged and the actual list stays as it was.
                await this.MqttClient.UnsubscribeAsync(topics);
                this.ActualSubscribedList = this.ActualSubscribedList.Except(topics).ToList();
            }
            catch (Exception ex)
            {
                TallaraConsole.WriteLine(string.Format("InstantMessageAndroidService Subscribe 服务取消订阅主题失败：{0}", ex.Message));
            }
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        public void SendMessages(string topic, string content)
        {
            // The text is sent as UTF-8 bytes.
            var payload = Encoding.UTF8.GetBytes(content);

            // QoS 2 plus the retain flag means the broker keeps this as the last message on the
            // topic and hands it to clients that subscribe later.
            var applicationMessage = new MqttApplicationMessageBuilder()
                .WithTopic(topic)
                .WithPayload(payload)
                .WithQualityOfServiceLevel(MqttQualityOfServiceLevel.ExactlyOnce)
                .WithRetainFlag(true)
                .Build();

            ManagedMqttApplicationMessage message = new ManagedMqttApplicationMessageBuilder()
                .WithApplicationMessage(applicationMessage)
                .Build();

            // Messages are queued first, so one sent while disconnected waits and goes out after
            // the next connect.
            this.MessageQueue.Enqueue(message);

            ExecuteSendMessage();
        }

        /// <summary>
        /// 执行消息发送
        /// </summary>
        private async void ExecuteSendMessage()
        {
            if (this.MqttClient != null && this.MqttClient.IsConnected)
            {
                // The queue drains in first-in, first-out order, awaiting each publish before
                // taking the next message.
                while (this.MessageQueue.Count > 0)
                {
                    ManagedMqttApplicationMessage message = this.MessageQueue.Dequeue();
                    try
                    {
                        await this.MqttClient.PublishAsync(message);
                    }
                    catch (Exception)
                    {
                        // A failed message goes back at the end of the queue, behind those still
                        // waiting, and sending stops until the next call or connect.
                        this.MessageQueue.Enqueue(message);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 连接服务的参数
        /// </summary>
        public class ConnectOption
        {
            /// <summary>
            /// 客户端Id，使消息能发送到指定的客户。不允许重复。
            /// </summary>
            public string ClientId { get; set; }

            /// <summary>
            /// 服务器地址
            /// </summary>
            public string ServerIp { get; set; }

            /// <summary>
            /// 协议端口
            /// </summary>
            public int Prot { get; set; }
        }
    }
}
