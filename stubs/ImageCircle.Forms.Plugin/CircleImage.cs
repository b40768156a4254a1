// Stands in for ImageCircle.Forms.Plugin.Abstractions.CircleImage: an Image the platform draws clipped to a circle.
using Xamarin.Forms;

namespace ImageCircle.Forms.Plugin.Abstractions
{
    public class CircleImage : Image
    {
    }
}
