// Stands in for the MQTT managed client package (MQTTnet.Extensions.ManagedClient, not served):
// a client that keeps reconnecting, built over the MQTTnet 5 client.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Packets;

namespace MQTTnet.Extensions.ManagedClient
{
    public interface IManagedMqttClient : IDisposable
    {
        bool IsConnected { get; }
        bool IsStarted { get; }
        event Func<MqttClientConnectedEventArgs, Task> ConnectedAsync;
        event Func<MqttClientDisconnectedEventArgs, Task> DisconnectedAsync;
        event Func<MqttApplicationMessageReceivedEventArgs, Task> ApplicationMessageReceivedAsync;
        Task StartAsync(ManagedMqttClientOptions options);
        Task StopAsync();
        Task SubscribeAsync(IEnumerable<MqttTopicFilter> topicFilters);
        Task UnsubscribeAsync(IEnumerable<string> topics);
        Task PublishAsync(ManagedMqttApplicationMessage message);
    }

    public class ManagedMqttClient : IManagedMqttClient
    {
        private readonly IMqttClient Client;
        private CancellationTokenSource Reconnecting;

        public ManagedMqttClient(IMqttClient client)
        {
            Client = client;
        }

        public bool IsConnected => Client.IsConnected;

        public bool IsStarted => Reconnecting != null;

        public event Func<MqttClientConnectedEventArgs, Task> ConnectedAsync { add => Client.ConnectedAsync += value; remove => Client.ConnectedAsync -= value; }
        public event Func<MqttClientDisconnectedEventArgs, Task> DisconnectedAsync { add => Client.DisconnectedAsync += value; remove => Client.DisconnectedAsync -= value; }
        public event Func<MqttApplicationMessageReceivedEventArgs, Task> ApplicationMessageReceivedAsync { add => Client.ApplicationMessageReceivedAsync += value; remove => Client.ApplicationMessageReceivedAsync -= value; }

        /// <summary>Connects in the background and connects again after every drop, waiting AutoReconnectDelay between tries.</summary>
        public Task StartAsync(ManagedMqttClientOptions options)
        {
            // Calling StartAsync again cancels the old loop and starts a new one, whereas the
            // MQTTnet managed client throws InvalidOperationException when it is already started.
            Reconnecting?.Cancel();
            var cts = Reconnecting = new CancellationTokenSource();
            Task.Run(async () =>
            {
                while (!cts.IsCancellationRequested)
                {
                    if (!Client.IsConnected)
                    {
                        // A failed connect is swallowed and tried again after the delay, and no
                        // event reports it, unlike the managed client, which raises its
                        // connecting-failed event.
                        try { await Client.ConnectAsync(options.ClientOptions, cts.Token); }
                        catch (Exception) { }
                    }
                    try { await Task.Delay(options.AutoReconnectDelay, cts.Token); }
                    catch (OperationCanceledException) { }
                }
            });
            return Task.CompletedTask;
        }

        public async Task StopAsync()
        {
            Reconnecting?.Cancel();
            Reconnecting = null;
            if (Client.IsConnected)
            {
                await Client.DisconnectAsync();
            }
        }

        /// <summary>
        /// Goes straight to the inner client, which fails while disconnected, and the filters are
        /// not stored, so they are not subscribed again after a reconnect. The MQTTnet managed
        /// client keeps its subscriptions and restores them on every reconnect.
        /// </summary>
        public Task SubscribeAsync(IEnumerable<MqttTopicFilter> topicFilters)
            => Client.SubscribeAsync(new MqttClientSubscribeOptions { TopicFilters = topicFilters.ToList() });

        public Task UnsubscribeAsync(IEnumerable<string> topics)
            => Client.UnsubscribeAsync(new MqttClientUnsubscribeOptions { TopicFilters = topics.ToList() });

        /// <summary>
        /// Sends at once rather than queueing, so a call while disconnected fails. The managed
        /// client instead holds the message in its queue until the next connection.
        /// </summary>
        public Task PublishAsync(ManagedMqttApplicationMessage message)
            => Client.PublishAsync(message.ApplicationMessage);

        public void Dispose()
        {
            Reconnecting?.Cancel();
            Client.Dispose();
        }
    }

    public class ManagedMqttClientOptions
    {
        public TimeSpan AutoReconnectDelay { get; set; } = TimeSpan.FromSeconds(5);
        public MqttClientOptions ClientOptions { get; set; }
    }

    public class ManagedMqttClientOptionsBuilder
    {
        private readonly ManagedMqttClientOptions Options = new ManagedMqttClientOptions();

        public ManagedMqttClientOptionsBuilder WithAutoReconnectDelay(TimeSpan delay) { Options.AutoReconnectDelay = delay; return this; }
        public ManagedMqttClientOptionsBuilder WithClientOptions(MqttClientOptions options) { Options.ClientOptions = options; return this; }
        public ManagedMqttClientOptions Build() => Options;
    }

    public class ManagedMqttApplicationMessage
    {
        public MqttApplicationMessage ApplicationMessage { get; set; }
    }

    public class ManagedMqttApplicationMessageBuilder
    {
        private MqttApplicationMessage ApplicationMessage;

        public ManagedMqttApplicationMessageBuilder WithApplicationMessage(MqttApplicationMessage message) { ApplicationMessage = message; return this; }
        public ManagedMqttApplicationMessage Build() => new ManagedMqttApplicationMessage { ApplicationMessage = ApplicationMessage };
    }

    public static class ManagedMqttClientExtensions
    {
        public static IManagedMqttClient CreateManagedMqttClient(this MqttClientFactory factory) => new ManagedMqttClient(factory.CreateMqttClient());

        /// <summary>
        /// Each call adds one more handler. In MQTTnet 3 these Use…Handler extensions set the
        /// client's single handler and replaced any earlier one.
        /// </summary>
        public static IManagedMqttClient UseConnectedHandler(this IManagedMqttClient client, Action<MqttClientConnectedEventArgs> handler)
        {
            client.ConnectedAsync += e => { handler(e); return Task.CompletedTask; };
            return client;
        }

        public static IManagedMqttClient UseDisconnectedHandler(this IManagedMqttClient client, Action<MqttClientDisconnectedEventArgs> handler)
        {
            client.DisconnectedAsync += e => { handler(e); return Task.CompletedTask; };
            return client;
        }

        public static IManagedMqttClient UseApplicationMessageReceivedHandler(this IManagedMqttClient client, Action<MqttApplicationMessageReceivedEventArgs> handler)
        {
            client.ApplicationMessageReceivedAsync += e => { handler(e); return Task.CompletedTask; };
            return client;
        }
    }
}
