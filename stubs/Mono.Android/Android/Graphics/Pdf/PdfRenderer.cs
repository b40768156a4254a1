// Stands in for Android.Graphics.Pdf.PdfRenderer (Mono.Android): opens a PDF file; its pages are the file's page
// objects and their size is the first MediaBox. Rendering draws nothing.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Android.Graphics.Pdf
{
    public sealed class PdfRenderer : Java.Lang.Object
    {
        readonly int width;
        readonly int height;

        public PdfRenderer(Android.OS.ParcelFileDescriptor input)
        {
            var text = Encoding.Latin1.GetString(File.ReadAllBytes(input.Path));
            PageCount = Regex.Matches(text, @"/Type\s*/Page(?!s)").Count;
            var box = Regex.Match(text, @"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)");
            if (box.Success)
            {
                width = (int)double.Parse(box.Groups[3].Value, System.Globalization.CultureInfo.InvariantCulture);
                height = (int)double.Parse(box.Groups[4].Value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public int PageCount { get; }

        /// <summary>
        /// Several pages may be open at once here; Android throws IllegalStateException while
        /// another page is still open.
        /// </summary>
        public Page OpenPage(int index)
        {
            if (index < 0 || index >= PageCount)
                throw new ArgumentOutOfRangeException(nameof(index));
            return new Page(index, width, height);
        }

        public void Close()
        {
        }

        public sealed class Page : Java.Lang.Object
        {
            internal Page(int index, int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; }

            public int Height { get; }

            public void Render(Bitmap destination, Rect destClip, Matrix transform, PdfRenderMode renderMode)
            {
            }

            public void Close()
            {
            }
        }
    }

    public enum PdfRenderMode
    {
        ForDisplay = 1,
        ForPrint = 2,
    }
}
