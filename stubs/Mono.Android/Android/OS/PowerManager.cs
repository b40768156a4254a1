// Stands in for Android.OS.PowerManager and its WakeLock (Mono.Android): the battery-optimisation whitelist as the
// stand-in device is set, and wake locks the app acquires and releases.
namespace Android.OS
{
    public sealed class PowerManager : Java.Lang.Object
    {
        /// <summary>Whether the app is on the battery-optimisation whitelist, as the stand-in device is set.</summary>
        public bool IgnoringBatteryOptimizations { get; set; }

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock();

        public bool IsIgnoringBatteryOptimizations(string packageName) => IgnoringBatteryOptimizations;

        public sealed class WakeLock : Java.Lang.Object
        {
            public void Acquire()
            {
            }

            public void Release()
            {
            }
        }
    }

    public enum WakeLockFlags
    {
        ScreenBright = 10,
    }
}
