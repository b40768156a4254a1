/*
 * Shows a PDF by rendering every page to a bitmap when the file opens, stacking the pages in a
 * vertical layout inside a scroll view. OnOpenFile adds pages to the layout made in
 * OnContainerCreated, so the container must be built first.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Pdf;
using Android.OS;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer
{
    /// <summary>
    /// PDF 浏览窗口：逐页渲染成图片
    /// </summary>
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class FilePdfViewerActivity : FileViewerActivityBase
    {
        private static string[] SupportExts = new string[] { ".pdf" };

        public static bool CanOpen(string fileExt)
        {
            // The match is exact and case-sensitive, so only ".pdf" opens here.
            return SupportExts.Contains(fileExt);
        }

        private LinearLayout mPages;

        protected override void OnContainerCreated(LinearLayout container)
        {
            var scrollView = new ScrollView(this);
            // Holds one ImageView for each page, top to bottom.
            mPages = new LinearLayout(this) { Orientation = Orientation.Vertical };
            scrollView.AddView(mPages);
            container.AddView(scrollView, new ViewGroup.LayoutParams(-1, -1));
        }

        protected override void OnOpenFile(string filePath)
        {
            using (var renderer = new PdfRenderer(ParcelFileDescriptor.Open(new Java.IO.File(filePath), ParcelFileMode.ReadOnly)))
            {
                // All pages are rendered at once, before anything scrolls; a file with no pages
                // leaves the layout empty.
                for (int i = 0; i < renderer.PageCount; i++)
                {
                    // The using block closes each page before the next one is opened, since
                    // PdfRenderer allows only one open page at a time.
                    using (var page = renderer.OpenPage(i))
                    {
                        // The bitmap is the page's own size in points. For example, a 612 × 792
                        // page gives a 612 × 792 ARGB_8888 bitmap, at 4 bytes a pixel about 1.9
                        // MB, and it is kept for as long as the view shows it.
                        var bitmap = Bitmap.CreateBitmap(page.Width, page.Height, Bitmap.Config.Argb8888);
                        page.Render(bitmap, null, null, PdfRenderMode.ForDisplay);
                        var imageView = new ImageView(this);
                        imageView.SetImageBitmap(bitmap);
                        mPages.AddView(imageView);
                    }
                }
            }
        }
    }
}
