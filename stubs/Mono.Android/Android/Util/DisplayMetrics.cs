// Stands in for Android.Util.DisplayMetrics and IAttributeSet (Mono.Android): the stand-in device's screen size, as it
// is set (AndroidDevice.DisplayMetrics).
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels = 1080;
        public int HeightPixels = 1920;
        public float Density = 3f;
    }

    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
    }
}

namespace Android.Util
{
}
