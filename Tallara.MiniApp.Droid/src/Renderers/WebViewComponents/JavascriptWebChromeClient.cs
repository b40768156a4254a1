/*
 * A FormsWebChromeClient subclass that keeps the HybridWebView it was built for. It overrides only
 * the file chooser, which passes every call straight to the base implementation, so behaviour
 * matches the Forms default.
 */
using global::Android.Webkit;
using Tallara.MiniApp.Views;
using Xamarin.Forms.Platform.Android;

namespace Tallara.MiniApp.Droid.Renderers.WebViewComponents
{
    /// <summary>
    /// WebView浏览器和JS交互监听事件对象
    /// </summary>
    public class JavascriptWebChromeClient : FormsWebChromeClient
    {
        private readonly HybridWebView WebViewControl;

        public JavascriptWebChromeClient(HybridWebView webViewControl)
        {
            this.WebViewControl = webViewControl;
        }

        public override bool OnShowFileChooser(global::Android.Webkit.WebView webView, IValueCallback filePathCallback, WebChromeClient.FileChooserParams fileChooserParams)
        {
            return base.OnShowFileChooser(webView, filePathCallback, fileChooserParams);
        }
    }
}
