// Stands in for SkiaSharp.Views.Forms.SKCanvasView: a Forms view that paints into a raster SkiaSharp
// surface of its laid-out size (no platform renderer exists here).
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKCanvasView : View
    {
        public void InvalidateSurface()
        {
            int width = (int)Width, height = (int)Height;
            if (width <= 0 || height <= 0)
                return;

            var info = new SKImageInfo(width, height);
            using (var surface = SKSurface.Create(info))
            {
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
            }
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
        }
    }
}
