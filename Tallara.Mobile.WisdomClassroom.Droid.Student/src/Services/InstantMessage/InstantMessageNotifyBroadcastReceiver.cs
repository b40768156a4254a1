/*
 * Receives broadcasts addressed to the service, using the same extras and categories as the
 * callback receiver. The service sets OnMessage to publish to the broker and OnCommand to handle
 * "stop". Only intents whose action equals ReceiverFilter are handled.
 */
using Android.App;
using Android.Content;
using Android.OS;
using System;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.InstantMessage
{
    [BroadcastReceiver(Enabled = true)]
    public class InstantMessageNotifyBroadcastReceiver : BroadcastReceiver
    {
        public const string ReceiverFilter = "com.tallara.wisdomclassroom.InstantMessageNotifyBroadcastReceiver";

        public const string CategoryMessage = "message";

        public const string CategoryCommand = "command";

        /// <summary>
        /// 收到消息回调
        /// </summary>
        public Action<Mobile.Services.InstantMessageContent> OnMessage { set; get; }

        /// <summary>
        /// 收到命令回调
        /// </summary>
        public Action<string> OnCommand { set; get; }


        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action.Equals(ReceiverFilter))
            {
                var category = intent.GetStringExtra("category");
                if (category == CategoryMessage)
                {
                    var info = new Mobile.Services.InstantMessageContent()
                    {
                        Type = intent.GetStringExtra("Type"),
                        Content = intent.GetStringExtra("Content"),
                        Topic = intent.GetStringExtra("Topic")
                    };

                    OnMessage?.Invoke(info);
                }
                else if (category == CategoryCommand)
                {
                    // The command text is read from the extra whose key is the category name
                    // "command".
                    OnCommand?.Invoke(intent.GetStringExtra(CategoryCommand));
                }

            }
        }
    }
}
