/*
 * A bare Android WebView subclass that only passes its context to the base constructor.
 */
using Android.Content;

namespace Tallara.MiniApp.Droid.Renderers.WebViewComponents
{
    /// <summary>
    /// 为了解决HybridWebViewRenderer型点多WebViewClient而提供的WebView
    /// </summary>
    public class MiniappWebView : global::Android.Webkit.WebView
    {
        public MiniappWebView(Context context) : base(context)
        {
        }
    }
}
