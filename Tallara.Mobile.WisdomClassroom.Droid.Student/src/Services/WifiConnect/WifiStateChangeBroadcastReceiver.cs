/*
 * Forwards every broadcast it receives to the OnChanged delegate, dropping it when none is set.
 */
using Android.Content;
using System;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.WifiConnect
{
    [BroadcastReceiver(Enabled = true)]
    public class WifiStateChangeBroadcastReceiver : BroadcastReceiver
    {
        public Action<Context, Intent> OnChanged { get; set; }
        public override void OnReceive(Context context, Intent intent)
        {
            OnChanged?.Invoke(context, intent);
        }


    }
}
