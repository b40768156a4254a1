/*
 * Shows a GIF file in a WebView, which plays its animation. OnOpenFile loads into the WebView made
 * in OnContainerCreated, so the container must be built first.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer
{
    /// <summary>
    /// 动图浏览窗口：WebView 播放 gif 动画
    /// </summary>
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class FileImageGifViewerActivity : FileViewerActivityBase
    {
        private static string[] SupportExts = new string[] { ".gif" };

        public static bool CanOpen(string fileExt)
        {
            // The match is exact and case-sensitive, so only ".gif" in lower case opens here.
            return SupportExts.Contains(fileExt);
        }

        private Android.Webkit.WebView mWebView;

        protected override void OnContainerCreated(LinearLayout container)
        {
            mWebView = new Android.Webkit.WebView(this);
            mWebView.Settings.AllowFileAccess = true;
            container.AddView(mWebView, new ViewGroup.LayoutParams(-1, -1));
        }

        protected override void OnOpenFile(string filePath)
        {
            mWebView.LoadUrl(Android.Net.Uri.FromFile(new Java.IO.File(filePath)).ToString());
        }
    }
}
