/*
 * Carries plain text through an app broadcast. SendBroadcast puts the text under the "content"
 * extra of an intent whose action is BroadcastFilter, and OnReceive hands that extra to OnMessage.
 * Intents without the extra are ignored, and nothing is delivered while OnMessage is unset.
 */
using Android.Content;
using System;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    [BroadcastReceiver(Enabled = true)]
    public class ClassRoomServiceMessageBroadcast : BroadcastReceiver
    {
        public const string BroadcastFilter = "com.tallara.wisdomclassroom.ClassRoomServiceMessage";

        public Action<string> OnMessage { get; set; }

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent != null && intent.HasExtra("content"))
            {
                OnMessage?.Invoke(intent.GetStringExtra("content"));
            }
        }

        public static void SendBroadcast(Context context, string content)
        {
            Intent intent = new Intent(BroadcastFilter);
            intent.PutExtra("content", content);
            context.SendBroadcast(intent);
        }
    }
}
