/*
 * Draws a bitmap into a rectangle the way BitmapStretch and BitmapAlignment describe. It works out
 * one scale, then places the scaled size on each axis with Align.
 */
using System;
using SkiaSharp;

namespace Tallara.Mobile.WisdomClassroom.Controls.PhotoCropper
{
    public static class SKCanvasExtensions
    {
        /// <summary>
        /// Draws the bitmap into dest, sized by stretch and placed by the two alignments.
        /// </summary>
        public static void DrawBitmap(this SKCanvas canvas, SKBitmap bitmap, SKRect dest,
                                      BitmapStretch stretch,
                                      BitmapAlignment horizontal = BitmapAlignment.Center,
                                      BitmapAlignment vertical = BitmapAlignment.Center,
                                      SKPaint paint = null)
        {
            // Fill stretches the bitmap onto dest and ignores both alignments.
            if (stretch == BitmapStretch.Fill)
            {
                canvas.DrawBitmap(bitmap, dest, paint);
                return;
            }

            // None keeps the bitmap's own pixel size, so it may overflow dest or leave space.
            float scale = 1;
            if (stretch == BitmapStretch.Uniform)
            {
                // Uniform fits the whole bitmap inside dest. For example, a 400 × 200 bitmap in a
                // 100 × 100 dest gets min(0.25, 0.5) = 0.25, so it is drawn 100 × 50; centred, it
                // sits 25 down from the top.
                scale = Math.Min(dest.Width / bitmap.Width, dest.Height / bitmap.Height);
            }
            else if (stretch == BitmapStretch.UniformToFill)
            {
                // UniformToFill covers dest, and the longer side runs past it. The same 400 × 200
                // bitmap gets 0.5 and is drawn 200 × 100, starting 50 left of dest when centred.
                // Nothing here clips it.
                scale = Math.Max(dest.Width / bitmap.Width, dest.Height / bitmap.Height);
            }

            float width = scale * bitmap.Width;
            float height = scale * bitmap.Height;
            float x = Align(horizontal, dest.Left, dest.Width, width);
            float y = Align(vertical, dest.Top, dest.Height, height);
            canvas.DrawBitmap(bitmap, new SKRect(x, y, x + width, y + height), paint);
        }

        static float Align(BitmapAlignment alignment, float start, float space, float size)
        {
            switch (alignment)
            {
                case BitmapAlignment.Start:
                    return start;
                case BitmapAlignment.End:
                    // When size is larger than space, this is before start, so the overflow hangs
                    // off the start edge.
                    return start + space - size;
                default:
                    // Any value other than Start or End centres; a bitmap larger than dest
                    // overflows equally on both sides.
                    return start + (space - size) / 2;
            }
        }
    }
}
