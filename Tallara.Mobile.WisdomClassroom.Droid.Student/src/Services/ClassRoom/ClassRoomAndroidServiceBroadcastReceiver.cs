/*
 * Carries service-to-client events as app-local broadcasts. The static Notify methods run in the
 * service: each builds an intent with the Filter action, a "type" extra and the app's package. A
 * client instance registered for Filter decodes the type in OnReceive and invokes the matching
 * callback property.
 */
using Android.Content;
using System;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    [BroadcastReceiver(Enabled = true)]
    public class ClassRoomAndroidServiceBroadcastReceiver : BroadcastReceiver
    {
        /// <summary>
        /// The action string shared by every sender and by client registration.
        /// </summary>
        public const string Filter = "com.tallara.wisdomclassroom.ClassRoomAndroidServiceBroadcastReceiver";
        /// <summary>
        /// Each callback is optional; events whose callback is null are ignored.
        /// </summary>
        public Action OnStarted { get; set; }

        public Action<string> RouteTableContentChanged { get; set; }

        public Action<bool> ConnectStatusChanged { get; set; }

        public Action<int, string> LinkStepStatusChanged { get; set; }

        public Action<string> AppMessageReceiver { get; set; }

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent != null)
            {
                // The type extra selects the callback; types not listed below fall through and do
                // nothing.
                string type = intent.Extras.GetString("type");
                switch (type)
                {
                    case "started":
                        OnStarted?.Invoke();
                        break;

                    case "routetable":
                        RouteTableContentChanged?.Invoke(intent.GetStringExtra("content"));
                        break;

                    case "appMessage":
                        AppMessageReceiver?.Invoke(intent.GetStringExtra("content"));
                        break;

                    case "connectStatusChanged":
                        // A missing extra reads as false here and as step 0 below, which the
                        // service counts as a not-connected step.
                        ConnectStatusChanged?.Invoke(intent.GetBooleanExtra("isConnected", false));
                        break;

                    case "linkStepStatusChanged":
                        LinkStepStatusChanged?.Invoke(
                            intent.GetIntExtra("stepIndex", 0),
                            intent.GetStringExtra("errorMessage")
                            );
                        break;
                }
            }
        }

        /// <summary>
        /// SetPackage limits delivery to receivers in this app's own package.
        /// </summary>
        public static void NotifyStarted(Context context)
        {
            Intent intent = new Intent(Filter);
            intent.PutExtra("type", "started");
            intent.SetPackage(context.PackageName);
            context.SendBroadcast(intent);
        }

        /// <summary>
        /// The content is the raw route table JSON that ClassRoomContext fetched, passed on
        /// unparsed.
        /// </summary>
        public static void NotifyRouteTableChanged(Context context, string routetableContent)
        {
            Intent intent = new Intent(Filter);
            intent.PutExtra("type", "routetable");
            intent.PutExtra("content", routetableContent);
            intent.SetPackage(context.PackageName);
            context.SendBroadcast(intent);
        }

        public static void NotifyConnectStatusChanged(Context context, bool isConnected)
        {
            Intent intent = new Intent(Filter);
            intent.PutExtra("type", "connectStatusChanged");
            intent.PutExtra("isConnected", isConnected);
            intent.SetPackage(context.PackageName);
            context.SendBroadcast(intent);
        }

        /// <summary>
        /// On normal progress errorMessage is null; it carries text only when a step failed.
        /// </summary>
        public static void NotifyLinkStepStatusChanged(Context context, int stepIndex, string errorMessage)
        {
            Intent intent = new Intent(Filter);
            intent.PutExtra("type", "linkStepStatusChanged");
            intent.PutExtra("stepIndex", stepIndex);
            intent.PutExtra("errorMessage", errorMessage);
            intent.SetPackage(context.PackageName);
            context.SendBroadcast(intent);
        }

        /// <summary>
        /// The service's app-message callback calls this for each MQTT message that is not a
        /// service instruction.
        /// </summary>
        public static void NotifyAppMessage(Context context, string messageContent)
        {
            Intent intent = new Intent(Filter);
            intent.PutExtra("type", "appMessage");
            intent.PutExtra("content", messageContent);
            intent.SetPackage(context.PackageName);
            context.SendBroadcast(intent);
        }
    }
}
