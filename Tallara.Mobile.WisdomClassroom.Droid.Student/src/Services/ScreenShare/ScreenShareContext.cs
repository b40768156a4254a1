/*
 * Wraps the singleton AllaNexSender for one casting session and runs session changes on a
 * background looper thread. Init applies default sender settings and starts the handler thread
 * only when the sender accepts them; Start applies per-session resolution, bitrate and play mode,
 * then opens the control session; Stop closes it; Uninit stops and releases the sender and the
 * thread. Full-screen status changes are queued as messages so ModifyCtrlSession runs on that
 * thread rather than the caller's. ScreenShareBroadcastReceiver hands each package-local broadcast
 * to a delegate the host assigns.
 */
using Acr.UserDialogs.Infrastructure;
using Android.App;
using Android.Content;
using Android.Media.Projection;
using Android.OS;
using AndroidX.Core.App;
using Com.Pelvimex.Project.Sender;
using Java.Lang;
using Tallara.Mobile.Services;
using System;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare
{
    [BroadcastReceiver(Enabled = true)]
    public class ScreenShareBroadcastReceiver : BroadcastReceiver
    {
        /// <summary>
        /// The action shared by the service's "started"/"exit" broadcasts and the notification
        /// receiver's "confirm" broadcast.
        /// </summary>
        public const string ScreenShareBroadcastReceiverFilter = "com.tallara.wisdomclassroom.ScreenShareBroadcastReceiver";
        public Action<Context, Intent> OnScreenShareServiceMessage { get; set; }
        public override void OnReceive(Context context, Intent intent)
        {
            // When no handler is assigned the broadcast is dropped.
            OnScreenShareServiceMessage?.Invoke(context, intent);
        }
    }

    /// <summary>
    /// Returned by ScreenShareAndroidService.OnBind, so it is both the service's session object and
    /// its binder.
    /// </summary>
    public class ScreenShareContext : Binder, IScreenShareBinder
    {
        private readonly Context AppContext;

        public ScreenShareContext(Context context)
        {
            AppContext = context;
        }

        /// <summary>
        /// Both are non-null only between a successful Init and Uninit.
        /// </summary>
        private HandlerThread mBackgroundThread;
        private BackgroundMsgHandler mBackgroundHandler;
        private void PostMessage(Message msg)
        {
            // Messages are dropped when there is no handler; a send failure is logged and not
            // rethrown.
            if (mBackgroundHandler != null)
            {
                try
                {
                    mBackgroundHandler.SendMessage(msg);
                }
                catch (System.Exception ex)
                {
                    Log.Error("WisdomClassroom", $"ScreenShareContext_thread postMessage failed。 {ex.Message}");
                }
            }
        }

        public bool Init(IBJCastSenderListener castSenderListener)
        {
            // Closes any running session before the sender is set up again.
            Stop();

            // Defaults are TCP, Normal mode, 30 fps, 1500000 bitrate, 720p, GOP 2; Start overrides
            // several of these for each session.
            var senderPara = new AllaNexSenderPara("sender", TranType.Tcp, PlayMode.Normal, 30, 1500000, Resolution.Resolution720p, Java.Lang.Boolean.True)
            {
                Gop = 2
            };
            // The thread is only created after the sender accepts the settings, so a false return
            // leaves nothing to undo.
            if (AllaNexSender.Instance.Init(AppContext, castSenderListener, senderPara))
            {
                mBackgroundThread = new HandlerThread("ScreenShareContext_thread");
                mBackgroundThread.Start();
                mBackgroundHandler = new BackgroundMsgHandler(mBackgroundThread.Looper, this);

                return true;
            }

            return false;
        }

        public void Uninit()
        {
            Stop();

            // A null thread means Init never succeeded, so the sender's Uninit is skipped as well.
            if (mBackgroundThread != null)
            {
                AllaNexSender.Instance.Uninit();
                // Quit then Join lets the looper finish before both references are cleared; an
                // interruption is only printed.
                mBackgroundThread.Quit();
                try
                {
                    mBackgroundHandler.Dispose();
                    mBackgroundThread.Join();
                }
                catch (InterruptedException e)
                {
                    e.PrintStackTrace();
                }
                mBackgroundThread = null;
                mBackgroundHandler = null;
            }
        }

        public bool IsRunning { get; private set; }

        public void Start(ScreenShareStartOptions startOptions, MediaProjection mediaProjection)
        {
            if (IsRunning)
            {
                Stop();
            }

            AllaNexSender.Instance.ConfFps = 0;
            // 720 gives 1500000 bitrate, 1080 gives 2000000; any other level keeps the values set
            // by Init or an earlier Start.
            switch (startOptions.ConfResolution)
            {
                case ScreenShareResolutionLevel.UltraDefinition720:
                    AllaNexSender.Instance.ConfBitrate = 1500000;
                    AllaNexSender.Instance.SetResolution(Resolution.Resolution720p);
                    break;
                case ScreenShareResolutionLevel.UltraDefinition1080:
                    AllaNexSender.Instance.ConfBitrate = 2000000;
                    AllaNexSender.Instance.SetResolution(Resolution.Resolution1080p);
                    break;
            }

            // A mode that matches no case keeps the previous play mode.
            switch (startOptions.ConfPlayMode)
            {
                case ScreenSharePlayModeLevel.Realtime:
                    AllaNexSender.Instance.SetPlayerMode(PlayMode.Realtime);
                    break;
                case ScreenSharePlayModeLevel.Normal:
                    AllaNexSender.Instance.SetPlayerMode(PlayMode.Normal);
                    break;
                case ScreenSharePlayModeLevel.Media:
                    AllaNexSender.Instance.SetPlayerMode(PlayMode.Media);
                    break;

            }


            AllaNexSender.Instance.FpsMode = 1;
            AllaNexSender.Instance.ConfGop = 2;
            AllaNexSender.Instance.ConfFps = 30;
            AllaNexSender.Instance.CreateCtrlSession(startOptions.ReceiveIp, startOptions.ReceivePort, startOptions.ClientName, mediaProjection, startOptions.PinPass);
            // Set as soon as the call returns; whether the session later fails is reported through
            // the listener, not here.
            IsRunning = true;
        }

        public void Stop()
        {
            // Does nothing when no session is running, so Init and Uninit can call it freely.
            if (IsRunning)
            {
                AllaNexSender.Instance.DestroyCtrlSession();
                IsRunning = false;
            }
        }

        public void ChangeFullScreenStatus(int status)
        {
            // Must only run between a successful Init and Uninit, since the handler is used here
            // before PostMessage checks it.
            Message msg = mBackgroundHandler.ObtainMessage();
            msg.What = BackgroundMsgHandler.MSG_CHANGE_FULL_SCREEN_STATUS;
            msg.Arg1 = status;
            PostMessage(msg);
        }

        public class BackgroundMsgHandler : Handler
        {
            public const int MSG_CHANGE_FULL_SCREEN_STATUS = 1;

            private ScreenShareContext ScreenContext;

            public BackgroundMsgHandler(Looper looper, ScreenShareContext context) : base(looper)
            {
                ScreenContext = context;
            }


            public override void HandleMessage(Message msg)
            {
                base.HandleMessage(msg);

                // Other message codes are ignored; Arg1 carries the status to the sender
                // unchanged.
                if (msg.What == MSG_CHANGE_FULL_SCREEN_STATUS)
                {
                    AllaNexSender.Instance.ModifyCtrlSession(msg.Arg1);
                }
            }
        }
    }
}
