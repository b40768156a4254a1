/*
 * Receives the service's broadcasts on the app side and turns them into callbacks. "message"
 * intents are rebuilt into InstantMessageContent from the Type, Content and Topic extras, and
 * "command" intents pass the value of the "command" extra. Intents with another action or category
 * are ignored, and an unset callback is skipped.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Tallara.Mobile.WisdomClassroom.Droid;
using System;
using Xamarin.Essentials;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.InstantMessage
{
    [BroadcastReceiver(Enabled = true)]
    public class InstantMessageCallbackBroadcastReceiver : BroadcastReceiver
    {
        public const string ReceiverFilter = "com.tallara.wisdomclassroom.InstantMessageCallbackBroadcastReceiver";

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
                    OnCommand?.Invoke(intent.GetStringExtra(CategoryCommand));
                }

            }
        }
    }
}
