/*
 * Runs an Android foreground service that keeps one MQTT connection open and relays traffic
 * between it and the rest of the app through broadcasts addressed to this package. OnCreate builds
 * the client, hooks its connect, disconnect and message events, and registers a notify receiver
 * through which other components hand in messages to publish or a "stop" command. OnStartCommand
 * connects on a worker task using options read from the start intent, shows the foreground
 * notification, starts a guard thread that polls the connection and reconnects, and then
 * broadcasts "started". Client events go back out as "message" broadcasts, which are held in a
 * queue while paused. Requested topics are kept in a list that is replayed against the broker
 * after every connect.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MQTTnet;
using MQTTnet.Exceptions;
using System.Threading.Tasks;
using System.Threading;
using Xamarin.Essentials;
using Acr.UserDialogs.Infrastructure;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.Content;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.InstantMessage
{
    [Service(Exported = false, ForegroundServiceType = global::Android.Content.PM.ForegroundService.TypeConnectedDevice | global::Android.Content.PM.ForegroundService.TypeDataSync, Name ="com.tallara.wisdomclassroom.InstantMessageAndroidService")]
    public class InstantMessageAndroidService : Service, IInstantMessageAndroidService
    {

        /// <summary>
        /// Created once in OnCreate. Stop and OnDestroy dispose it and set it to null, after which
        /// the members that check for null do nothing.
        /// </summary>
        private IMqttClient MqttClient;

        /// <summary>
        /// Cleared by the stop command, Stop, StopGuard and OnDestroy. The guard loop runs only
        /// while it is true, and the disconnect handler reports "disconnected" only once it is
        /// false.
        /// </summary>
        private bool IsStarted = true;
        /// <summary>
        /// Broadcast intents built while paused; Resume replays them first-in first-out.
        /// </summary>
        private Queue<Intent> CacheNotifyMessageQueue = new Queue<Intent>();

        /// <summary>
        /// Topics callers asked for, kept without duplicates and across reconnects; only
        /// Unsubscribe removes them. ActualSubscribedList holds the topics the broker accepted on
        /// the current connection, so ExecuteSubscribe sends only the difference.
        /// </summary>
        private List<string> RequestSubscribedList = new List<string>();
        private List<string> ActualSubscribedList = new List<string>();


        private InstantMessageNotifyBroadcastReceiver NotifyBroadcastReceiver;

        private InstantMessageStartAndroidOptions LastStartAndroidOptions;

        /// <summary>
        /// Kept so the guard thread can reconnect with the same client id, server and keep-alive.
        /// </summary>
        private MqttClientOptions LastMqttConnectOptions;

        /// <summary>
        /// Built by CreateNotification and reused by SetServiceNotification to repost notification
        /// 10001 with new text.
        /// </summary>
        private AndroidX.Core.App.NotificationCompat.Builder NotificationBuilder;

        private string LastUpdateReason;

        /// <summary>
        /// Reconnect thread. StartGuard creates one only while this is null.
        /// </summary>
        private Thread MessageServerGuardThread;

        /// <summary>
        /// Set by Pause and cleared by Resume. While it is set, outgoing broadcasts are queued and
        /// disconnect events are ignored apart from clearing ActualSubscribedList.
        /// </summary>
        private bool IsPause;

        public override void OnCreate()
        {
            base.OnCreate();

            // Each handler does its work synchronously and then returns a completed task.
            var factory = new MqttClientFactory();
            MqttClient = factory.CreateMqttClient();
            MqttClient.ConnectedAsync += e => { OnClientConnectedHandler(e); return Task.CompletedTask; };
            MqttClient.DisconnectedAsync += e => { OnClientDisconnectedHandler(e); return Task.CompletedTask; };
            MqttClient.ApplicationMessageReceivedAsync += e => { OnClientApplicationMessageReceivedHandler(e); return Task.CompletedTask; };

            // Handles intents from other components. Message-category intents are published to the
            // broker. The "stop" command clears IsStarted, cancels the notification (an empty text
            // posts no replacement) and stops the service.
            NotifyBroadcastReceiver = new InstantMessageNotifyBroadcastReceiver()
            {
                OnMessage = msg =>
                {
                    SendMessages(msg);
                },
                OnCommand = cmd =>
                {
                    if (cmd == "stop")
                    {
                        IsStarted = false;
                        SetServiceNotification();

                        StopSelf();
                    }
                }
            };

            // Registered here and unregistered first in OnDestroy, so the receiver lives as long
            // as the service.
            this.RegisterNotExportedReceiver(NotifyBroadcastReceiver, new IntentFilter(InstantMessageNotifyBroadcastReceiver.ReceiverFilter));
        }

        public override async void OnDestroy()
        {
            this.UnregisterReceiver(NotifyBroadcastReceiver);
            if (MqttClient != null)
            {
                // Clearing IsStarted before disconnecting lets the guard loop exit and makes the
                // disconnect handler report "disconnected" to the app.
                IsStarted = false;

                if (MqttClient.IsConnected)
                {
                    await MqttClient.DisconnectAsync();
                }
                MqttClient.Dispose();
                MqttClient = null;
            }

            base.OnDestroy();
        }

        public override StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId)
        {

            // Connecting blocks, so the whole start sequence runs on a thread-pool task and
            // OnStartCommand returns at once. The outcome reaches the caller only through the
            // "started" or "disconnected" broadcasts.
            Task.Run(() =>
            {
                try
                {

                    // A ping tests a connection that looks open. If it throws, the catch runs
                    // FailedExit. Otherwise the next check still sees a connection, and a repeated
                    // start only re-announces "started".
                    if (MqttClient.IsConnected)
                    {
                        MqttClient.PingAsync(CancellationToken.None).GetAwaiter().GetResult();
                    }

                    if (MqttClient.IsConnected)
                    {
                        NotifyStatred();
                        return;
                    }

                    // Reached only when the client is not connected. A second start with different
                    // options while connected keeps the old connection.
                    var options = InstantMessageStartAndroidOptions.FromIntent(intent);

                    // With a clean session the broker keeps no subscriptions between connections,
                    // which is why ActualSubscribedList is cleared on every disconnect.
                    var mqttConnectOptions = new MqttClientOptionsBuilder()
                                                        .WithClientId(options.UserClientId)
                                                        .WithTcpServer(options.ServerIp, options.Port)
                                                        .WithCleanSession(true)
                                                        .WithKeepAlivePeriod(TimeSpan.FromSeconds(15))
                                                        .Build();

                    // Stored before connecting so the connected handler can show the server and
                    // port, and so the guard thread can reuse the connect options.
                    LastStartAndroidOptions = options;
                    LastMqttConnectOptions = mqttConnectOptions;

                    // Must come before ConnectAsync: the connected handler calls
                    // SetServiceNotification, which needs the builder created here.
                    CreateNotification();

                    MqttClient.ConnectAsync(mqttConnectOptions).GetAwaiter().GetResult();

               
                    // The guard starts only after the first connect succeeds. A failing first
                    // connect goes to FailedExit instead of being retried.
                    StartGuard();

                    NotifyStatred();
                }
                catch (Exception ex)
                {
                    Log.Write("WisdomClassroom", $"InstantMessageAndroidService 服务启动失败：{ex.Message}", LogLevel.Debug);
                    FailedExit(ex.Message);

                }
            });

            // RedeliverIntent makes the system restart the service with the same intent if it is
            // killed, so FromIntent can rebuild the options.
            return StartCommandResult.RedeliverIntent;
        }

        /// <summary>
        /// Announces the connection to the app and updates the notification text, including the
        /// server address and port when start options are known. It then resubscribes on a separate
        /// task so this callback does not wait on the broker.
        /// </summary>
        private void OnClientConnectedHandler(MqttClientConnectedEventArgs e)
        {
            NotifyMessage(new Mobile.Services.InstantMessageContent
            {
                Type = "connected"
            });

            if (LastStartAndroidOptions != null)
            {
                SetServiceNotification($"已连接到 {LastStartAndroidOptions.ServerIp}:{LastStartAndroidOptions.Port}");
            }
            else
            {
                SetServiceNotification($"已连接");
            }

            System.Threading.Tasks.Task.Run(() =>
            {
                ExecuteSubscribe();
            });

        }

        private void OnClientDisconnectedHandler(MqttClientDisconnectedEventArgs e)
        {
            // Cleared before the pause check, so the next connect resubscribes everything in
            // RequestSubscribedList even after a disconnect during pause mode.
            ActualSubscribedList.Clear();
            if (IsPause) //remark: Pause 模式时不处理断开连接事件
            {
                return;
            }

            // While IsStarted is true the guard thread handles the loss by reconnecting. Only a
            // disconnect after a stop is reported to the app and shown in the notification.
            if (!IsStarted)
            {
                SetServiceNotification("断线");

                NotifyMessage(new Mobile.Services.InstantMessageContent
                {
                    Type = "disconnected",
                    Content = e.Exception?.Message
                });
            }
        }

        /// <summary>
        /// Each incoming publish becomes a "message" broadcast carrying its topic and its payload
        /// as text; a null payload string is sent as an empty string.
        /// </summary>
        private void OnClientApplicationMessageReceivedHandler(MqttApplicationMessageReceivedEventArgs e)
        {
            NotifyMessage(new Mobile.Services.InstantMessageContent
            {
                Type = "message",
                Topic = e.ApplicationMessage.Topic,
                Content = e.ApplicationMessage.ConvertPayloadToString() ?? string.Empty
            });
        }


        /// <summary>
        /// Reports a start failure. It updates the notification only if one was built, broadcasts
        /// "disconnected" with the reason (InstantMessageService uses this to fail a pending Start)
        /// and stops the service.
        /// </summary>
        private void FailedExit(string reason)
        {
            if (NotificationBuilder != null)
            {
                SetServiceNotification(reason);
            }
            NotifyMessage(new Mobile.Services.InstantMessageContent
            {
                Type = "disconnected",
                Content = reason
            });
            StopSelf();
        }

        /// <summary>
        /// Creates the notification channel on Android 8.0 and later, builds the persistent
        /// notification under id 10001, and makes the service a foreground service on those
        /// versions. Older versions just post the notification.
        /// </summary>
        private void CreateNotification()
        {
            var mNotificationManager = (NotificationManager)GetSystemService(NotificationService);
            //remark: 包装8.0以上NotificationChannel（通知通道渠道）

            if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.O)
            {
                // Android 8.0 and later show notifications only through a channel. Lights and
                // vibration are both turned off on this channel.
                var mNotificationChannel = new NotificationChannel("wisdomclassroom_message", GetString(Resource.String.app_name), NotificationImportance.Max);
                mNotificationChannel.EnableLights(false);
                mNotificationChannel.LightColor = (int)Color.Red;
                mNotificationChannel.SetVibrationPattern(new long[] { 0, 1000, 500, 1000 });
                mNotificationChannel.EnableVibration(false);
                mNotificationManager.CreateNotificationChannel(mNotificationChannel);
            }

            NotificationBuilder = new AndroidX.Core.App.NotificationCompat.Builder(this, "wisdomclassroom_message");

            NotificationBuilder.SetAutoCancel(false)
                .SetSmallIcon(Resource.Drawable.Icon_ScreenShared_sm)
                .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.Icon_ScreenShared_lg))
                .SetContentTitle("课堂实时消息服务")
                .SetContentText("连接中...");



            var notification = NotificationBuilder.Build();
            notification.Flags = NotificationFlags.NoClear;


            // Cancelling first and resetting LastUpdateReason makes each start begin from a fresh
            // notification.
            mNotificationManager.Cancel(10001);
            LastUpdateReason = null;
            if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.O)
            {
                StartForeground(10001, notification);
            }
            else
            {
                mNotificationManager.Notify(10001, notification);
            }

        }

        /// <summary>
        /// Replaces notification 10001 with the given text. An empty or omitted text only cancels
        /// it. A non-empty text needs NotificationBuilder, which is why FailedExit checks for it
        /// first.
        /// </summary>
        private void SetServiceNotification(string reason = "")
        {
            //remark: 防止反复设置
            if (LastUpdateReason != null && LastUpdateReason == reason)
            {
                return;
            }

            var mNotificationManager = (NotificationManager)GetSystemService(NotificationService);
            mNotificationManager.Cancel(10001);

            if (!string.IsNullOrEmpty(reason))
            {
                NotificationBuilder.SetContentTitle("课堂实时消息服务")
                                   .SetContentText(reason);

                var notification = NotificationBuilder.Build();
                notification.Flags = NotificationFlags.NoClear;

               
                mNotificationManager.Notify(10001, notification);
            }
        }



        /// <summary>
        /// Sends an event to the app's callback receiver as an ordered broadcast with category
        /// "message" and the Type, Topic and Content extras. While paused, the intent is queued
        /// instead and Resume sends it later.
        /// </summary>
        private void NotifyMessage(Mobile.Services.InstantMessageContent message)
        {
            var intent = new Intent(InstantMessageCallbackBroadcastReceiver.ReceiverFilter);
            intent.SetPackage(PackageName);
            intent.PutExtra("category", InstantMessageCallbackBroadcastReceiver.CategoryMessage);
            intent.PutExtra("Content", message.Content);
            intent.PutExtra("Topic", message.Topic);
            intent.PutExtra("Type", message.Type);

            if (IsPause)
            {
                CacheNotifyMessageQueue.Enqueue(intent);
            }
            else
            {
                this.SendOrderedBroadcast(intent, null);
            }

        }

        /// <summary>
        /// Tells the starting side the connection is up; InstantMessageService binds only after
        /// this "started" command. Unlike NotifyMessage, it is not queued while paused.
        /// </summary>
        private void NotifyStatred()
        {
            var intent = new Intent(InstantMessageCallbackBroadcastReceiver.ReceiverFilter);
            intent.SetPackage(PackageName);
            intent.PutExtra("category", InstantMessageCallbackBroadcastReceiver.CategoryCommand);
            intent.PutExtra("command", "started");
            this.SendOrderedBroadcast(intent, null);
        }


        /// <summary>
        /// Called through the binder. It stops the guard, disconnects and disposes the client, and
        /// sets the client to null so later calls do nothing. Any error is logged and not rethrown.
        /// </summary>
        public async void Stop()
        {
            if (MqttClient != null)
            {
                StopGuard();
                try
                {
                    IsStarted = false;

                    if (MqttClient.IsConnected)
                    {
                        await MqttClient.DisconnectAsync();
                    }
                    MqttClient.Dispose();

                }
                catch (Exception ex)
                {
                    Log.Warn("WisdomClassroom", $"InstantMessageAndroidService 停止实时消息服务出错：{ex.Message}");
                }
                MqttClient = null;
            }
        }


        /// <summary>
        /// Adds the topics to RequestSubscribedList without duplicates, then subscribes whatever is
        /// still missing. While disconnected only the record is kept, and the connected handler
        /// subscribes later.
        /// </summary>
        public void Subscribe(IEnumerable<string> topics)
        {
            if (MqttClient != null)
            {
                foreach (var topic in topics)
                {
                    if (!RequestSubscribedList.Contains(topic))
                    {
                        RequestSubscribedList.Add(topic);
                    }
                }

                 ExecuteSubscribe();
            }
        }

        /// <summary>
        /// Subscribes, in one request at QoS 2, the requested topics the broker has not yet
        /// accepted. For example, requested [a, b, c] and actual [a] give addList [b, c], and after
        /// success actual is [a, b, c]. On failure actual is left unchanged, so the next connect or
        /// Subscribe retries those topics.
        /// </summary>
        private async void ExecuteSubscribe()
        {
            if (MqttClient == null || !MqttClient.IsConnected)
            {
                return;
            }

            var addList = RequestSubscribedList.Except(ActualSubscribedList).ToList();
            if (addList.Any())
            {
                try
                {
                    var topicFilterList = addList.Select(m => new MQTTnet.Packets.MqttTopicFilter
                    {
                        Topic = m,
                        QualityOfServiceLevel = MQTTnet.Protocol.MqttQualityOfServiceLevel.ExactlyOnce
                    }).ToList();

                    await MqttClient.SubscribeAsync(new MqttClientSubscribeOptions
                    {
                        TopicFilters = topicFilterList
                    });
                    ActualSubscribedList.AddRange(addList);
                }
                catch (Exception ex)
                {
                    Log.Debug("WisdomClassroom", $"InstantMessageAndroidService Subscribe 服务订阅主题失败：{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Acts only while connected. Both lists drop the topics after the broker accepts the
        /// request; on any error both stay unchanged and nothing is logged.
        /// </summary>
        public async void Unsubscribe(IEnumerable<string> topics)
        {
            if (MqttClient != null && MqttClient.IsConnected)
            {
                try
                {
                    await MqttClient.UnsubscribeAsync(new MqttClientUnsubscribeOptions()
                    {
                        TopicFilters = topics.ToList()
                    });
                    RequestSubscribedList = RequestSubscribedList.Except(topics).ToList();
                    ActualSubscribedList = ActualSubscribedList.Except(topics).ToList();

                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Publishes one message at QoS 2 with its Content encoded as UTF-8. The retain flag makes
        /// the broker keep it as the topic's last message for later subscribers. A null Content
        /// makes GetBytes throw, which is caught and logged like any publish error.
        /// </summary>
        public async void SendMessages(Mobile.Services.InstantMessageContent msgContent)
        {
            if (MqttClient != null)
            {
                try
                {
                    var content = Encoding.UTF8.GetBytes(msgContent.Content);

                    var messagePayload =
                                        new MqttApplicationMessageBuilder()
                                            .WithTopic(msgContent.Topic)
                                            .WithPayload(content)
                                            .WithQualityOfServiceLevel(MQTTnet.Protocol.MqttQualityOfServiceLevel.ExactlyOnce)
                                            .WithRetainFlag(true)
                                            .Build();
                    await MqttClient.PublishAsync(messagePayload);
                }
                catch (Exception ex)
                {
                    Log.Debug("WisdomClassroom", $"InstantMessageAndroidService SendMessages 发送消息失败：{ex.Message}");
                }
            }
        }

        private void StartGuard()
        {
            if (MessageServerGuardThread == null)
            {
                MessageServerGuardThread = new Thread(ServerAliveCheck);
                MessageServerGuardThread.Start();
            }
        }

        /// <summary>
        /// Does not wait for the thread. Clearing IsStarted makes the loop end at its next check,
        /// within about two seconds.
        /// </summary>
        private void StopGuard()
        {
            if (MessageServerGuardThread != null)
            {
                IsStarted = false;
                MessageServerGuardThread = null;
            }
        }

        /// <summary>
        /// Checks every 2000 ms while started and while the client exists. When disconnected, it
        /// reconnects with the saved options; on failure it shows the reconnect-failed text and
        /// tries again on the next pass. A successful reconnect fires the connected handler, which
        /// resubscribes.
        /// </summary>
        private void ServerAliveCheck()
        {
            var notFailedMsg = "断线(服务恢复重连失败)";
            try
            {
                while (IsStarted && MqttClient != null)
                {
                    if (!MqttClient.IsConnected)
                    {
                        try
                        {
                            MqttClient.ConnectAsync(LastMqttConnectOptions).GetAwaiter().GetResult();
                        }
                        catch (ThreadAbortException)
                        {
                            break;
                        }
                        catch (Exception ex)
                        {
                            SetServiceNotification(notFailedMsg);
                            Log.Debug("WisdomClassroom", $"InstantMessageAndroidService Resume 服务恢复失败：{ex.Message}");
                        }
                        
                    }
                    Thread.Sleep(2000);
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Leaves pause mode in three steps. It first replays queued broadcasts in order, then
        /// clears IsPause so new events go out directly, then starts a reconnect if the service is
        /// started but the connection dropped.
        /// </summary>
        public void Resume()
        {
            while (CacheNotifyMessageQueue.Count > 0)
            {
                var intent = CacheNotifyMessageQueue.Dequeue();
                this.SendOrderedBroadcast(intent, null);
            }
            IsPause = false;

            if (IsStarted && MqttClient != null)
            {
                if (!MqttClient.IsConnected)
                {
                    try
                    {
                        MqttClient.ReconnectAsync();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Only sets the flag. The connection and guard thread keep running, and events wait in the
        /// queue until Resume.
        /// </summary>
        public void Pause()
        {
            IsPause = true;
        }



        public IBinder Binder { private set; get; }
        /// <summary>
        /// Each bind creates a binder holding this instance, so a client in the same process calls
        /// the service's methods directly.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            Binder = new InstantMessageBinder(this);
            return Binder;
        }



    }
}
