using Android.Content;
using Android.OS;

namespace Tallara.Mobile.WisdomClassroom.Droid
{
    public static class ContextExtensions
    {
        /// <summary>
        /// Registers a receiver of this app's own broadcasts. From Android 13 on it is not exported,
        /// so another app's broadcast with the same action does not reach it.
        /// </summary>
        public static Intent RegisterNotExportedReceiver(this Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
            {
                return context.RegisterReceiver(receiver, filter, ReceiverFlags.NotExported);
            }
            return context.RegisterReceiver(receiver, filter);
        }
    }
}
