// Stands in for Android.Provider.Settings (Mono.Android): the overlay permission as the person set it on the stand-in
// device (AndroidDevice.CanDrawOverlays) and the names of the system settings pages.
using Android.Content;

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionManageOverlayPermission = "android.settings.action.MANAGE_OVERLAY_PERMISSION";
        public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";
        public const string ActionRequestIgnoreBatteryOptimizations = "android.settings.REQUEST_IGNORE_BATTERY_OPTIMIZATIONS";

        public static bool CanDrawOverlays(Context context) => Android.StandIn.AndroidDevice.Current.CanDrawOverlays;
    }
}
