/*
 * Shows a still image file in an ImageView that fills the container. OnOpenFile sets the image on
 * the view made in OnContainerCreated, so the container must be built first.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer
{
    /// <summary>
    /// 图片浏览窗口
    /// </summary>
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class FileImageViewerActivity : FileViewerActivityBase
    {
        private static string[] SupportExts = new string[] { ".jpg", ".jpeg", ".png", ".bmp", ".webp" };

        public static bool CanOpen(string fileExt)
        {
            // The match is exact and case-sensitive; ".JPG" or an extension without its dot does
            // not match.
            return SupportExts.Contains(fileExt);
        }

        private ImageView mImageView;

        protected override void OnContainerCreated(LinearLayout container)
        {
            mImageView = new ImageView(this);
            container.AddView(mImageView, new ViewGroup.LayoutParams(-1, -1));
        }

        protected override void OnOpenFile(string filePath)
        {
            mImageView.SetImageURI(Android.Net.Uri.FromFile(new Java.IO.File(filePath)));
        }
    }
}
