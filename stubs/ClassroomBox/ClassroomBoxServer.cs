// Stands in for the classroom box (the teacher's server in the room) that the app's classroom link and instant
// messages talk to: the HTTP check (api/ServerDevice) and route table on 127.0.0.1, and an MQTT broker
// (MQTTnet.Server 5) through which a test publishes the box's messages. It commands nothing by itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using MQTTnet;
using MQTTnet.Server;

namespace ClassroomBox
{
    public sealed class ClassroomBoxServer : IAsyncDisposable
    {
        public const string ServerDevicePath = "/Translayer/ClassroomTeaching.Authorization/api/ServerDevice";

        public const string RouteTablePath = "/Translayer/Figure.Config/json/routetable";

        /// <summary>The lesson's interaction state (what a mini-app names as ClassroomInteractOption.UrlRefreshInteractState).</summary>
        public const string InteractStatePath = "/lesson/interact-state";

        /// <summary>The sender id of the box's own messages.</summary>
        public const string BoxClientId = "classroom-box";

        private readonly WebApplication App;

        private MqttServer Broker;

        private readonly object Gate = new object();

        /// <summary>Client id → topics it is subscribed to.</summary>
        private readonly Dictionary<string, HashSet<string>> Subscriptions = new Dictionary<string, HashSet<string>>();

        private readonly List<KeyValuePair<string, string>> ReceivedMessages = new List<KeyValuePair<string, string>>();

        private object InteractState = new { IsActive = true, NeedInteract = false };

        /// <summary>The teacher's side: whether the lesson runs, and the interaction (id and type) students are asked to join, if any.</summary>
        public void SetInteract(bool isActive, string interactId = null, string interactType = null)
        {
            InteractState = new { IsActive = isActive, NeedInteract = interactId != null, InteractiveInfo = new { Id = interactId, Type = interactType } };
        }

        /// <summary>What api/ServerDevice answers; the link compares it with ClassroomLinkOption.ServerId.</summary>
        public string DeviceId { get; }

        /// <summary>"127.0.0.1:port": the ClassroomLinkOption.ServerIp the app is given.</summary>
        public string ServerIp { get; private set; }

        /// <summary>The broker's port (kept across StopBrokerAsync/StartBrokerAsync); the route table names it as message_queue.</summary>
        public int BrokerPort { get; }

        private ClassroomBoxServer(string deviceId, int httpPort, int brokerPort)
        {
            DeviceId = deviceId;
            BrokerPort = brokerPort;
            var builder = WebApplication.CreateEmptyBuilder(new WebApplicationOptions());
            builder.WebHost.UseKestrelCore().ConfigureKestrel(o => o.Listen(IPAddress.Loopback, httpPort));
            App = builder.Build();
            App.Run(HandleAsync);
        }

        /// <summary>Starts the HTTP side and the broker on 127.0.0.1 (port 0 = a free one).</summary>
        public static async Task<ClassroomBoxServer> StartAsync(string deviceId = "classroom-box-1", int httpPort = 0, int brokerPort = 0)
        {
            if (brokerPort == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                brokerPort = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var box = new ClassroomBoxServer(deviceId, httpPort, brokerPort);
            await box.StartBrokerAsync();
            await box.App.StartAsync();
            box.ServerIp = new Uri(box.App.Urls.First()).Authority;
            return box;
        }

        private Task HandleAsync(HttpContext ctx)
        {
            object body = null;
            if (HttpMethods.IsGet(ctx.Request.Method) && ctx.Request.Path.Equals(ServerDevicePath, StringComparison.OrdinalIgnoreCase))
            {
                body = new { DeviceId };
            }
            else if (HttpMethods.IsGet(ctx.Request.Method) && ctx.Request.Path.Equals(RouteTablePath, StringComparison.OrdinalIgnoreCase))
            {
                body = new Dictionary<string, string> { ["message_queue"] = $"tcp://127.0.0.1:{BrokerPort}" };
            }
            else if (HttpMethods.IsGet(ctx.Request.Method) && ctx.Request.Path.Equals(InteractStatePath, StringComparison.OrdinalIgnoreCase))
            {
                body = InteractState;
            }
            if (body == null)
            {
                ctx.Response.StatusCode = 404;
                return Task.CompletedTask;
            }
            ctx.Response.ContentType = "application/json; charset=utf-8";
            return ctx.Response.Body.WriteAsync(JsonSerializer.SerializeToUtf8Bytes(body, body.GetType())).AsTask();
        }

        /// <summary>Starts the broker (again, after StopBrokerAsync) on BrokerPort.</summary>
        public async Task StartBrokerAsync()
        {
            var options = new MqttServerOptionsBuilder()
                .WithDefaultEndpoint()
                .WithDefaultEndpointBoundIPAddress(IPAddress.Loopback)
                .WithDefaultEndpointBoundIPV6Address(IPAddress.None)
                .WithDefaultEndpointPort(BrokerPort)
                .Build();
            var broker = new MqttServerFactory().CreateMqttServer(options);
            broker.ClientSubscribedTopicAsync += e => Track(e.ClientId, e.TopicFilter.Topic, true);
            broker.ClientUnsubscribedTopicAsync += e => Track(e.ClientId, e.TopicFilter, false);
            broker.ClientDisconnectedAsync += e =>
            {
                lock (Gate) Subscriptions.Remove(e.ClientId);
                return Task.CompletedTask;
            };
            broker.InterceptingPublishAsync += e =>
            {
                if (e.ClientId != BoxClientId)
                {
                    lock (Gate) ReceivedMessages.Add(new KeyValuePair<string, string>(e.ApplicationMessage.Topic, e.ApplicationMessage.ConvertPayloadToString()));
                }
                return Task.CompletedTask;
            };
            await broker.StartAsync();
            Broker = broker;
        }

        /// <summary>Drops the broker: every client connection ends and nothing answers on BrokerPort until StartBrokerAsync.</summary>
        public async Task StopBrokerAsync()
        {
            var broker = Broker;
            Broker = null;
            if (broker != null)
            {
                await broker.StopAsync();
                broker.Dispose();
            }
            lock (Gate) Subscriptions.Clear();
        }

        /// <summary>The box sends a message on a topic to the subscribed clients.</summary>
        public Task PublishAsync(string topic, string payload, bool retain = false)
        {
            var message = new MqttApplicationMessageBuilder().WithTopic(topic).WithPayload(payload).WithRetainFlag(retain).Build();
            return Broker.InjectApplicationMessage(new InjectedMqttApplicationMessage(message) { SenderClientId = BoxClientId });
        }

        /// <summary>The topics connected clients are subscribed to now.</summary>
        public IReadOnlyCollection<string> SubscribedTopics
        {
            get { lock (Gate) return Subscriptions.Values.SelectMany(t => t).Distinct().ToList(); }
        }

        /// <summary>The messages clients published to the box (topic, payload), in order.</summary>
        public IReadOnlyList<KeyValuePair<string, string>> Received
        {
            get { lock (Gate) return ReceivedMessages.ToList(); }
        }

        private Task Track(string clientId, string topic, bool subscribed)
        {
            lock (Gate)
            {
                if (!Subscriptions.TryGetValue(clientId, out var topics))
                {
                    Subscriptions[clientId] = topics = new HashSet<string>();
                }
                if (subscribed) topics.Add(topic); else topics.Remove(topic);
            }
            return Task.CompletedTask;
        }

        /// <summary>Ends when the host is told to stop (Ctrl+C or SIGTERM); for the hand start.</summary>
        internal Task WaitForShutdownAsync() => App.WaitForShutdownAsync();

        public async Task StopAsync()
        {
            await StopBrokerAsync();
            await App.StopAsync();
        }

        public async ValueTask DisposeAsync()
        {
            await StopAsync();
            await App.DisposeAsync();
        }
    }
}
