using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Tallara.Mobile.Services;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.InstantMessage
{
    /// <summary>
    /// Instant messages through InstantMessageAndroidService: Start starts the service, waits for its
    /// "started" broadcast (a "disconnected" one fails the start) and binds it; messages come back through the
    /// callback receiver. Stop unbinds and stops the service.
    /// </summary>
    public class InstantMessageService : IInstantMessageService
    {
        /// <summary>
        /// One connection object for this instance's whole life; its calls are dropped until
        /// BindService completes.
        /// </summary>
        private readonly InstantMessageServiceConnection Connection = new InstantMessageServiceConnection();

        /// <summary>
        /// Created and registered on the first Start and reused on later ones; only Dispose removes
        /// it.
        /// </summary>
        private InstantMessageCallbackBroadcastReceiver CallbackBroadcastReceiver;

        /// <summary>
        /// Replaced on every Start. The receiver completes it on "started" or faults it on
        /// "disconnected"; the Try calls ignore any outcome after the first.
        /// </summary>
        private TaskCompletionSource<bool> Starting;

        /// <summary>
        /// Non-null only after a successful Start. Stop and Dispose use it to decide whether to
        /// unbind.
        /// </summary>
        private Intent StartedIntent;

        public Action<InstantMessageContent> OnMessage { get; set; }

        public async Task<InstantMessageStartResult> Start(InstantMessageStartOptions options)
        {
            var context = Application.Context;
            if (CallbackBroadcastReceiver == null)
            {
                CallbackBroadcastReceiver = new InstantMessageCallbackBroadcastReceiver()
                {
                    OnMessage = msg =>
                    {
                        // A "disconnected" message fails a Start in progress, and it is still
                        // passed on to OnMessage.
                        if (msg.Type == "disconnected")
                        {
                            Starting?.TrySetException(new Exception(msg.Content));
                        }
                        OnMessage?.Invoke(msg);
                    },
                    OnCommand = cmd =>
                    {
                        if (cmd == "started")
                        {
                            Starting?.TrySetResult(true);
                        }
                    }
                };
                context.RegisterNotExportedReceiver(CallbackBroadcastReceiver, new IntentFilter(InstantMessageCallbackBroadcastReceiver.ReceiverFilter));
            }

            Starting = new TaskCompletionSource<bool>();
            var intent = InstantMessageStartAndroidOptions.From(options).ToIntent(context, typeof(InstantMessageAndroidService));
            context.StartForegroundService(intent);
            // Throws when the service reports a failure, so a failed start never binds and leaves
            // StartedIntent unchanged.
            await Starting.Task;

            // Binds with the same intent that started the service.
            context.BindService(intent, Connection, Bind.AutoCreate);
            StartedIntent = intent;
            return new InstantMessageStartResult() { ServerIp = options.ServerIp, Port = options.Port };
        }

        public Task Stop()
        {
            // Disconnects the client through the binder before unbinding; when not bound, this
            // call is ignored.
            Connection.Stop();
            if (StartedIntent != null)
            {
                Application.Context.UnbindService(Connection);
                Application.Context.StopService(StartedIntent);
                StartedIntent = null;
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns a completed task at once. The work runs in the service's async void methods, so
        /// errors are not reported back here.
        /// </summary>
        public Task Subscribe(IEnumerable<string> topics)
        {
            Connection.Subscribe(topics);
            return Task.CompletedTask;
        }

        public Task Unsubscribe(IEnumerable<string> topics)
        {
            Connection.Unsubscribe(topics);
            return Task.CompletedTask;
        }

        public Task SendMessages(InstantMessageContent msgContent)
        {
            Connection.SendMessages(msgContent);
            return Task.CompletedTask;
        }

        public void Resume()
        {
            Connection.Resume();
        }

        public void Pause()
        {
            Connection.Pause();
        }

        public void Dispose()
        {
            if (CallbackBroadcastReceiver != null)
            {
                Application.Context.UnregisterReceiver(CallbackBroadcastReceiver);
                CallbackBroadcastReceiver = null;
            }
            if (StartedIntent != null)
            {
                Application.Context.UnbindService(Connection);
            }
        }
    }
}
