/*
 * Relays taps on the running screen-share notification as a "confirm" broadcast to
 * ScreenShareBroadcastReceiver, kept inside this package.
 */
using Android.Content;


namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ScreenShare
{
    [BroadcastReceiver(Enabled = true, Exported = false)]
    public class ScreenShareNotificationBroadcastReceiver : BroadcastReceiver
    {
        public const string Click = "notification_clicked";

        public override void OnReceive(Context context, Intent intent)
        {
            // Any other action is ignored.
            if (intent.Action == Click)
            {
                Intent actionIntent = new Intent(ScreenShareBroadcastReceiver.ScreenShareBroadcastReceiverFilter);
                actionIntent.PutExtra("type", "confirm");
                actionIntent.SetPackage(context.PackageName);
                context.SendBroadcast(actionIntent);
            }
        }
    }

}
