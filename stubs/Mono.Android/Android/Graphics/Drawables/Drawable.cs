// Stands in for Android.Graphics.Drawables.Drawable and ColorDrawable (Mono.Android): a drawable keeps only the resource
// name or colour it stands for.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        /// <summary>The drawable resource's name, where it came from one.</summary>
        public string Name { get; set; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public ColorDrawable()
        {
        }

        public Color Color { get; set; }
    }
}
