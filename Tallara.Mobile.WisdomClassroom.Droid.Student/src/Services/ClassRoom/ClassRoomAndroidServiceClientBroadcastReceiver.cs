/*
 * Carries the one client-to-service signal, an "exit" broadcast limited to this app's package,
 * which the service's registered instance turns into its OnExit callback.
 */
using Android.Content;
using System;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    [BroadcastReceiver(Enabled = true)]
    public class ClassRoomAndroidServiceClientBroadcastReceiver : BroadcastReceiver
    {
        public const string Filter = "com.tallara.wisdomclassroom.ClassRoomAndroidServiceClientBroadcastReceiver";
        public Action OnExit { get; set; }

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent != null)
            {
                // Only the "exit" type triggers OnExit; any other type is ignored.
                string name = intent.Extras.GetString("type");
                if (name == "exit")
                {
                    OnExit?.Invoke();
                }
            }
        }

        /// <summary>
        /// Clients call this to make the service clear its notification, dispose the classroom
        /// context and stop itself.
        /// </summary>
        public static void NotifyServiceExit(Context context)
        {
            Intent intent = new Intent(Filter);
            intent.PutExtra("type", "exit");
            intent.SetPackage(context.PackageName);
            context.SendBroadcast(intent);
        }
    }
}
