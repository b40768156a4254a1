// Stands in for Android.OS.PowerManager and its WakeLock (Mono.Android): wake locks keep whether they are held, and the
// manager keeps every lock it made so a test can read the screen state back.
using System.Collections.Generic;
using System.Linq;

namespace Android.OS
{
    public sealed class PowerManager : Java.Lang.Object
    {
        public readonly List<WakeLock> WakeLocks = new List<WakeLock>();

        /// <summary>Whether the app is on the battery-optimisation whitelist, as the stand-in device is set.</summary>
        public bool IgnoringBatteryOptimizations { get; set; }

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag)
        {
            var wakeLock = new WakeLock(levelAndFlags, tag);
            lock (WakeLocks)
                WakeLocks.Add(wakeLock);
            return wakeLock;
        }

        public bool IsIgnoringBatteryOptimizations(string packageName) => IgnoringBatteryOptimizations;

        /// <summary>True while any screen-bright lock is held.</summary>
        public bool ScreenKeptOn
        {
            get
            {
                lock (WakeLocks)
                    return WakeLocks.Any(w => w.IsHeld && (w.Flags & WakeLockFlags.ScreenBright) != 0);
            }
        }

        public sealed class WakeLock : Java.Lang.Object
        {
            int count;

            internal WakeLock(WakeLockFlags flags, string tag)
            {
                Flags = flags;
                Tag = tag;
            }

            public WakeLockFlags Flags { get; }

            public string Tag { get; }

            public bool IsHeld => count > 0;

            public void Acquire() => count++;

            public void Acquire(long timeout) => count++;

            public void Release()
            {
                if (count > 0)
                    count--;
            }
        }
    }

    [System.Flags]
    public enum WakeLockFlags
    {
        Partial = 1,
        ScreenDim = 6,
        ScreenBright = 10,
        Full = 26,
        AcquireCausesWakeup = 268435456,
        OnAfterRelease = 536870912,
    }
}
