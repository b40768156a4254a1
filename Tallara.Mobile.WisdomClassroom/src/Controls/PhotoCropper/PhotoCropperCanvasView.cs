using System;
using SkiaSharp;
using SkiaSharp.Views.Forms;

namespace Tallara.Mobile.WisdomClassroom.Controls.PhotoCropper
{
    /// <summary>
    /// Shows a bitmap with its crop rectangle: the largest centred rectangle of the given aspect
    /// ratio (width / height), or the whole bitmap without one.
    /// </summary>
    public class PhotoCropperCanvasView : SKCanvasView
    {
        readonly SKBitmap bitmap;
        readonly SKRect cropRect;

        public PhotoCropperCanvasView(SKBitmap bitmap, float? aspectRatio = null)
        {
            this.bitmap = bitmap;

            float width = bitmap.Width, height = bitmap.Height;
            if (aspectRatio.HasValue)
            {
                width = Math.Min(width, height * aspectRatio.Value);
                height = width / aspectRatio.Value;
            }
            float left = (bitmap.Width - width) / 2, top = (bitmap.Height - height) / 2;
            cropRect = new SKRect(left, top, left + width, top + height);
        }

        /// <summary>
        /// A new bitmap holding the part of the source inside the crop rectangle.
        /// </summary>
        public SKBitmap CroppedBitmap
        {
            get
            {
                SKRectI rect = SKRectI.Round(cropRect);
                var cropped = new SKBitmap(rect.Width, rect.Height);
                using (var canvas = new SKCanvas(cropped))
                {
                    canvas.DrawBitmap(bitmap, rect, new SKRect(0, 0, rect.Width, rect.Height));
                }
                return cropped;
            }
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs args)
        {
            base.OnPaintSurface(args);
            SKCanvas canvas = args.Surface.Canvas;
            canvas.Clear(SKColors.Gray);
            canvas.DrawBitmap(bitmap, args.Info.Rect, BitmapStretch.Uniform);

            // The crop rectangle in the same uniform, centred mapping as the bitmap.
            float scale = Math.Min((float)args.Info.Width / bitmap.Width, (float)args.Info.Height / bitmap.Height);
            float x = (args.Info.Width - scale * bitmap.Width) / 2, y = (args.Info.Height - scale * bitmap.Height) / 2;
            using (var paint = new SKPaint { Style = SKPaintStyle.Stroke, Color = SKColors.White, StrokeWidth = 2 })
            {
                canvas.DrawRect(new SKRect(x + scale * cropRect.Left, y + scale * cropRect.Top,
                                           x + scale * cropRect.Right, y + scale * cropRect.Bottom), paint);
            }
        }
    }
}
