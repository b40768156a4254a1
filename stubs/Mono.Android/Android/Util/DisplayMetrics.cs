// Stands in for Android.Util.DisplayMetrics and IAttributeSet (Mono.Android): the stand-in device's screen size, as it
// is set (AndroidDevice.DisplayMetrics).
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels = 1080;
        public int HeightPixels = 1920;
        public float Density = 3f;
        public int DensityDpi = 480;
        public float ScaledDensity = 3f;
        public float Xdpi = 480f;
        public float Ydpi = 480f;
    }

    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
    }
}

namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) =>
            unit == ComplexUnitType.Px ? value : value * metrics.Density;
    }
}
