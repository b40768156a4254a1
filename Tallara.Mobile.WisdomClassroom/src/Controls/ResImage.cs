/*
 * Draws an embedded image resource on a SkiaSharp canvas, scaled to fit the view while keeping its
 * aspect ratio. Setting Source, changing the binding context or resizing each call
 * InvalidateSurface, which leads to OnPaintSurface redrawing. Each paint clears the canvas and
 * resolves Source to a manifest resource under the Resources.Images path. It then renders the
 * resource as SVG through Svg.Skia or as a decoded bitmap. The image is centred by moving the
 * origin to the canvas middle, scaling, and then shifting back by the image's own midpoint.
 */
using System;
using System.IO;
using System.Linq;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Svg.Skia;
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Controls
{
    /// <summary>
    /// 资源图片
    /// </summary>
    public class ResImage : SKCanvasView
    {
        /// <summary>
        /// Prefix joined to Source before matching, so Source names a file relative to that folder
        /// in dotted form, for example "icons.home.svg".
        /// </summary>
        const string AssemblyNameResourcePath = "Resources.Images";

        /// <summary>
        /// Source
        /// </summary>
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(string), typeof(ResImage), default, BindingMode.OneWay, null, OnPropertyChanged, null, null, null);

        public string Source
        {
            set { SetValue(SourceProperty, value); }
            get { return (string)GetValue(SourceProperty); }
        }

        /// <summary>
        /// 监听绑定的属性是否有变化
        /// </summary>
        /// <param name="bindable"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        static void OnPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as ResImage)?.InvalidateSurface();
        }

        /// <summary>
        /// Forces a repaint whenever the binding context changes, in addition to the repaint that a
        /// Source change triggers.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // 记得重绘
            this.InvalidateSurface();
        }

        /// <summary>
        /// A new size changes the scale factors computed in OnPaintSurface, so the image must be
        /// redrawn to fit.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // 记得重绘
            this.InvalidateSurface();
        }

        /// <summary>
        /// 核心绘制
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            base.OnPaintSurface(e);

            try
            {
                var canvas = e.Surface.Canvas;
                // 绘制前先清空背景，没有这个会影响渲染
                canvas.Clear();

                if (string.IsNullOrEmpty(Source))
                {
                    // 没有图片资源，啥都不做。
                    return;
                }

                var assembly = GetType().Assembly;
                // For example, "home.svg" becomes "Resources.Images.home.svg". That string is then
                // matched case-insensitively against the end of each full resource name.
                var resourcePath = string.Format("{0}.{1}", AssemblyNameResourcePath, Source);
                // The first matching name wins; no match gives null, and the canvas stays cleared.
                resourcePath = assembly.GetManifestResourceNames().FirstOrDefault(m => m.EndsWith(resourcePath, StringComparison.InvariantCultureIgnoreCase));

                // 没有图片资源，啥都不做。
                if (string.IsNullOrEmpty(resourcePath))
                {
                    return;
                }

                // The stream is disposed once drawing finishes, for both the SVG and the bitmap
                // branch.
                using (var stream = assembly.GetManifestResourceStream(resourcePath))
                {
                    // 以画布宽高为基础来进行绘画图片内容,需要以原始图片为基础进行等比缩放，不然整体会变形
                    var canvasInfo = e.Info;
                    // Moves the origin to the canvas centre so the later scale grows or shrinks
                    // the image about that point.
                    canvas.Translate(canvasInfo.Width / 2.0f, canvasInfo.Height / 2.0f);

                    // The extension after the last dot is compared in lower case, so "Logo.SVG"
                    // also takes the SVG branch. Every other extension is handed to
                    // SKBitmap.Decode.
                    if (resourcePath.Substring(resourcePath.LastIndexOf('.') + 1).ToLower() == "svg")
                    {
                        // 加载SVG
                        var svg = new SKSvg();
                        svg.Load(stream);

                        // Example: a 200x100 canvas and a 50x50 picture give scalex 4 and scaley
                        // 2. The smaller factor, 2, is used, so the picture is drawn 100x100 with
                        // empty bands left and right.
                        var scalex = canvasInfo.Width / svg.Picture.CullRect.Width;
                        var scaley = canvasInfo.Height / svg.Picture.CullRect.Height;
                        var scale = Math.Min(scalex, scaley); // 避免变形，必须等比缩放
                        canvas.Scale(scale);

                        // CullRect need not start at 0,0, so its midpoint is used rather than half
                        // its size to put the picture's centre on the origin.
                        canvas.Translate(-svg.Picture.CullRect.MidX, -svg.Picture.CullRect.MidY);
                        canvas.DrawPicture(svg.Picture);
                    }
                    else
                    {
                        // 加载位图
                        using (var bitmap = SKBitmap.Decode(stream))
                        {
                            // A rect at the origin with the bitmap's pixel size keeps the image at
                            // native size until the canvas scale is applied.
                            var bitmapRect = new SKRect(0, 0, bitmap.Width, bitmap.Height);
                            var scalex = canvasInfo.Width / bitmapRect.Width;
                            var scaley = canvasInfo.Height / bitmapRect.Height;
                            var scale = Math.Min(scalex, scaley); // 避免变形，必须等比缩放
                            canvas.Scale(scale);

                            // Shifting back by half the bitmap size puts its centre on the canvas
                            // centre set earlier.
                            canvas.Translate(-bitmapRect.MidX, -bitmapRect.MidY);
                            canvas.DrawBitmap(bitmap, bitmapRect);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures during lookup, load or draw inside the try are logged instead of
                // propagating out of the paint handler.
                System.TallaraConsole.WriteLine("OnPaintSurface Exception: " + ex);
            }

        }
    }
}
