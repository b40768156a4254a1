/*
 * Shows an http or https address in a WebView inside the shared file viewer layout. The base class
 * builds the WebView through OnContainerCreated and loads the filename extra through OnOpenFile.
 * OnDestroy stops, detaches and destroys the WebView.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using AndroidX.AppCompat.App;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer
{
    /// <summary>
    /// The listed configuration changes are handled without recreating the activity, so a rotation
    /// keeps the loaded page.
    /// </summary>
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class FileWebViewerActivity : FileViewerActivityBase
    {
        private static string[] SupportExts = new string[] { "http://", "https://" };

        public static bool IsSupport(string url)
        {
            foreach (var ext in SupportExts)
            {
                if (url.StartsWith(ext, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 当前浏览器组件
        /// </summary>
        private WebView mWebView;

        /// <summary>
        /// 容器创建完毕后事件
        /// </summary>
        /// <param name="container"></param>
        protected override void OnContainerCreated(LinearLayout container)
        {
            mWebView = new WebView(this);
            var webSettings = mWebView.Settings;
            // JavaScript is on. File access is allowed, but pages loaded from file URLs may not
            // read other files or origins.
            webSettings.JavaScriptEnabled = true;
            webSettings.AllowFileAccess = true;
            webSettings.AllowFileAccessFromFileURLs = false;
            webSettings.AllowUniversalAccessFromFileURLs = false;
            webSettings.SetSupportZoom(true);
            webSettings.BuiltInZoomControls = true;
            webSettings.DisplayZoomControls = true;

            container.AddView(mWebView, new ViewGroup.LayoutParams(-1, -1));
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="filePath"></param>
        protected override void OnOpenFile(string filePath)
        {
            mWebView.LoadUrl(filePath);
        }

        /// <summary>
        /// OnDestroy事件
        /// </summary>
        protected override void OnDestroy()
        {
            mWebView.StopLoading();
            // The WebView is taken out of the container before Destroy is called on it.
            Container.RemoveAllViews();
            mWebView.Destroy();
            mWebView = null;

            base.OnDestroy();
        }
    }
}
