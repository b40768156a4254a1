using Android.Content;
using Android.OS;

namespace Tallara.Mobile.Core.MiddleWare
{
    /// <summary>
    /// Battery-optimization whitelist, so the screen-share service keeps running in the background.
    /// </summary>
    public static class FcfrtAppBhUtils
    {
        public static bool IsIgnoringBatteryOptimizations(Context context)
        {
            var powerManager = (PowerManager)context.GetSystemService(Context.PowerService);
            return powerManager.IsIgnoringBatteryOptimizations(context.PackageName);
        }

        /// <summary>
        /// Opens the system page that asks the user to whitelist this package.
        /// </summary>
        public static void RequestIgnoreBatteryOptimizations(Context context)
        {
            var intent = new Intent(Android.Provider.Settings.ActionRequestIgnoreBatteryOptimizations, Android.Net.Uri.Parse("package:" + context.PackageName));
            context.StartActivity(intent);
        }
    }
}
