// Stands in for Android.Hardware.SensorManager, Sensor and ISensorEventListener (Mono.Android): listeners are kept as
// registered; the stand-in device has no sensor readings, so no event is ever sent.
using System.Collections.Generic;

namespace Android.Hardware
{
    public class SensorManager : Java.Lang.Object
    {
        public readonly List<ISensorEventListener> Listeners = new List<ISensorEventListener>();

        /// <summary>
        /// Every type gives a sensor here; Android returns null when the device has no sensor of
        /// that type.
        /// </summary>
        public Sensor GetDefaultSensor(SensorType type) => new Sensor(type);

        public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay samplingPeriodUs)
        {
            lock (Listeners)
                Listeners.Add(listener);
            return true;
        }

        public void UnregisterListener(ISensorEventListener listener)
        {
            lock (Listeners)
                Listeners.Remove(listener);
        }
    }

    public class Sensor : Java.Lang.Object
    {
        internal Sensor(SensorType type)
        {
            Type = type;
        }

        public SensorType Type { get; }
    }

    public interface ISensorEventListener : Android.Runtime.IJavaObject
    {
    }

    public enum SensorType
    {
        Accelerometer = 1,
        MagneticField = 2,
        Orientation = 3,
        Gyroscope = 4,
        Light = 5,
    }

    public enum SensorDelay
    {
        Fastest = 0,
        Game = 1,
        Ui = 2,
        Normal = 3,
    }
}
