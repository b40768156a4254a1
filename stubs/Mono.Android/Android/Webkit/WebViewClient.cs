// Stands in for Android.Webkit.WebViewClient, WebChromeClient, IWebResourceRequest, WebResourceResponse, CookieManager
// and SslErrorHandler (Mono.Android): the callbacks a web view makes and the values it passes.
using System.Collections.Generic;
using System.IO;
using Android.Graphics;

namespace Android.Webkit
{
    public class WebViewClient : Java.Lang.Object
    {
        public virtual WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request) => null;

        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }

        public virtual void OnPageFinished(WebView view, string url) { }

        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) => handler?.Cancel();
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual bool OnShowFileChooser(WebView webView, IValueCallback filePathCallback, FileChooserParams fileChooserParams) => false;

        public abstract class FileChooserParams : Java.Lang.Object
        {
        }
    }

    public interface IWebResourceRequest : Android.Runtime.IJavaObject
    {
        Android.Net.Uri Url { get; }

        string Method { get; }

        IDictionary<string, string> RequestHeaders { get; }
    }

    sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
    {
        public WebResourceRequest(Android.Net.Uri url)
        {
            Url = url;
        }

        public Android.Net.Uri Url { get; }

        public string Method => "GET";

        public IDictionary<string, string> RequestHeaders { get; } = new Dictionary<string, string>();
    }

    public class WebResourceResponse : Java.Lang.Object
    {
        public WebResourceResponse(string mimeType, string encoding, Stream data)
        {
            MimeType = mimeType;
            Encoding = encoding;
            Data = data;
            StatusCode = 200;
            ReasonPhrase = "OK";
        }

        /// <summary>
        /// Unlike the real constructor, which throws IllegalArgumentException for a status code
        /// outside 100 to 599, one in 300 to 399, or an empty reason phrase, this stub stores any
        /// status code and reason phrase unchecked.
        /// </summary>
        public WebResourceResponse(string mimeType, string encoding, int statusCode, string reasonPhrase, IDictionary<string, string> responseHeaders, Stream data)
        {
            MimeType = mimeType;
            Encoding = encoding;
            StatusCode = statusCode;
            ReasonPhrase = reasonPhrase;
            ResponseHeaders = responseHeaders;
            Data = data;
        }

        public string MimeType { get; set; }
        public string Encoding { get; set; }
        public int StatusCode { get; private set; }
        public string ReasonPhrase { get; private set; }
        public IDictionary<string, string> ResponseHeaders { get; set; }
        public Stream Data { get; set; }
    }

    public class SslErrorHandler : Java.Lang.Object
    {
        public bool Proceeded { get; private set; }

        public void Cancel() => Proceeded = false;
    }

    public class CookieManager : Java.Lang.Object
    {
        readonly Dictionary<string, List<string>> cookies = new Dictionary<string, List<string>>();
        static bool acceptFileSchemeCookies;
        bool acceptCookie = true;

        public static CookieManager Instance { get; } = new CookieManager();

        public static bool AllowFileSchemeCookies() => acceptFileSchemeCookies;

        public static void SetAcceptFileSchemeCookies(bool accept) => acceptFileSchemeCookies = accept;

        public bool AcceptCookie() => acceptCookie;

        public void SetAcceptCookie(bool accept) => acceptCookie = accept;

        /// <summary>
        /// Always true here, whatever the web view and whatever SetAcceptThirdPartyCookies was
        /// given; the real method reports that web view's setting, which is off by default for apps
        /// targeting API 21 or later.
        /// </summary>
        public bool AcceptThirdPartyCookies(WebView webview) => true;

        public void SetAcceptThirdPartyCookies(WebView webview, bool accept)
        {
        }

        /// <summary>
        /// Appends the raw value under the url; the real method parses the cookie and replaces one
        /// with the same name instead of keeping both.
        /// </summary>
        public void SetCookie(string url, string value)
        {
            lock (cookies)
            {
                if (!cookies.TryGetValue(url, out var list))
                    cookies[url] = list = new List<string>();
                list.Add(value);
            }
        }

        /// <summary>
        /// Does nothing here, since cookies only live in memory; the real method writes them to
        /// persistent storage.
        /// </summary>
        public void Flush()
        {
        }
    }
}
