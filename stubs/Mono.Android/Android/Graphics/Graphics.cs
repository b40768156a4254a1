// Stands in for Android.Graphics (Mono.Android): Color, Bitmap, BitmapFactory, Paint, Format, Rect and Matrix.
// Nothing is drawn: a bitmap only keeps its size and where it came from.
using System;
using System.IO;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(byte r, byte g, byte b, byte a = 255)
        {
            argb = (a << 24) | (r << 16) | (g << 8) | b;
        }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static Color Blue => new Color(unchecked((int)0xFF0000FF));
        public static Color Gray => new Color(unchecked((int)0xFF888888));
        public static Color Transparent => new Color(0);

        public static implicit operator int(Color color) => color.argb;
    }

    public sealed class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height, string source)
        {
            Width = width;
            Height = height;
            Source = source;
        }

        public int Width { get; }

        public int Height { get; }

        /// <summary>The resource name or file the bitmap was decoded from.</summary>
        public string Source { get; }

        public void Recycle()
        {
        }

        /// <summary>
        /// Any size is accepted here, zero or negative included; Android throws
        /// IllegalArgumentException when width or height is not positive.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, null);

        public sealed class Config : Java.Lang.Object
        {
            Config()
            {
            }

            public static Config Argb8888 { get; } = new Config();
        }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    public class Matrix : Java.Lang.Object
    {
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// The bitmap is 0 by 0 and keeps only the drawable or mipmap name, where Android decodes
        /// the image's pixels and size.
        /// </summary>
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) =>
            new Bitmap(0, 0, Android.StandIn.AndroidDevice.Current.ResourceName("drawable", id) ?? Android.StandIn.AndroidDevice.Current.ResourceName("mipmap", id));
    }

    public enum Format
    {
        Translucent = -3,
        Rgba8888 = 1,
    }

    public class Paint : Java.Lang.Object
    {
    }
}
