// Stands in for Android.Animation.ObjectAnimator (Mono.Android): an animation of a view property; Start() sets the
// property to its end value at once (there are no frames to draw).
using Android.Views;

namespace Android.Animation
{
    public class ObjectAnimator : Java.Lang.Object
    {
        Java.Lang.Object target;
        string propertyName;
        float[] values;

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) =>
            new ObjectAnimator { target = target, propertyName = propertyName, values = values };

        public long Duration { get; private set; }

        public ObjectAnimator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        public void Start()
        {
            if (target is View view && values.Length > 0)
            {
                var end = values[values.Length - 1];
                switch (propertyName)
                {
                    case "alpha": view.Alpha = end; break;
                    case "translationX": view.TranslationX = end; break;
                    case "translationY": view.TranslationY = end; break;
                }
            }
        }
    }
}
