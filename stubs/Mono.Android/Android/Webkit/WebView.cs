// Stands in for Android.Webkit.WebView and WebSettings (Mono.Android): a web view that runs no JavaScript and fetches
// nothing itself. LoadUrl is recorded and asks the WebViewClient's ShouldInterceptRequest for the page (so the app's
// scheme handlers serve it), then runs OnPageFinished. Scripts the app evaluates are recorded; a page's call into an
// added JavaScript interface is made with CallJavascriptInterface.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : ViewGroup
    {
        readonly List<string> history = new List<string>();
        readonly List<string> loadedUrls = new List<string>();
        readonly List<string> scripts = new List<string>();
        readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();

        public WebView(Context context) : base(context)
        {
        }

        public WebView(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        protected WebView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public WebViewClient WebViewClient { get; private set; }

        public WebChromeClient WebChromeClient { get; private set; }

        public string Url { get; private set; }

        public string Title { get; private set; }

        public bool IsDestroyed { get; private set; }

        public bool IsPaused { get; private set; }

        /// <summary>Every URL loaded, in order.</summary>
        public IReadOnlyList<string> LoadedUrls
        {
            get { lock (loadedUrls) return loadedUrls.ToList(); }
        }

        /// <summary>Every script handed to EvaluateJavascript, in order (none is run).</summary>
        public IReadOnlyList<string> EvaluatedScripts
        {
            get { lock (scripts) return scripts.ToList(); }
        }

        /// <summary>The response the client gave for the last page loaded (null when it gave none).</summary>
        public WebResourceResponse PageResponse { get; private set; }

        /// <summary>The text of that response's body.</summary>
        public string PageContent { get; private set; }

        public static void SetWebContentsDebuggingEnabled(bool enabled)
        {
        }

        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;

        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;

        public void AddJavascriptInterface(Java.Lang.Object @object, string name)
        {
            lock (interfaces)
                interfaces[name] = @object;
        }

        public void RemoveJavascriptInterface(string name)
        {
            lock (interfaces)
                interfaces.Remove(name);
        }

        public void LoadUrl(string url)
        {
            lock (loadedUrls)
                loadedUrls.Add(url);
            history.Add(url);
            Post(() => Load(url));
        }

        public void LoadUrl(string url, IDictionary<string, string> additionalHttpHeaders) => LoadUrl(url);

        void Load(string url)
        {
            if (IsDestroyed)
                return;
            Url = url;
            Title = null;
            var client = WebViewClient;
            // Without a client, nothing is fetched and the previous page's content is kept here,
            // while Android's WebView loads the page itself.
            if (client == null)
                return;
            client.OnPageStarted(this, url, null);
            var response = client.ShouldInterceptRequest(this, new WebResourceRequest(Android.Net.Uri.Parse(url)));
            // A null response leaves the page empty here; Android would then fetch the URL from
            // the network.
            PageResponse = response;
            PageContent = null;
            if (response?.Data != null)
            {
                using var reader = new StreamReader(response.Data);
                PageContent = reader.ReadToEnd();
            }
            client.OnPageFinished(this, url);
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            // No client callbacks run and nothing is added to history or LoadedUrls here; Android
            // loads the data asynchronously and reports OnPageStarted and OnPageFinished.
            Url = baseUrl;
            PageResponse = null;
            PageContent = data;
        }

        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            // resultCallback is never called here; Android passes it the script's result on the
            // main thread.
            lock (scripts)
                scripts.Add(script);
        }

        /// <summary>
        /// Acts as the page's script calling a method of an added JavaScript interface (the stand-in runs no JavaScript).
        /// The method is found by its [Export] name or its own name; runs on the calling thread, as on the OS's bridge thread.
        /// </summary>
        public object CallJavascriptInterface(string name, string method, params object[] args)
        {
            Java.Lang.Object target;
            lock (interfaces)
                if (!interfaces.TryGetValue(name, out target))
                    throw new InvalidOperationException("No JavaScript interface named " + name);
            // Settings.JavaScriptEnabled is not checked here; in Android a page's script, and so
            // any interface call it makes, runs only when that setting is true.
            var info = target.GetType().GetMethods().FirstOrDefault(m => m.GetCustomAttribute<JavascriptInterfaceAttribute>() != null
                && (m.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name ?? m.Name) == method)
                ?? throw new MissingMethodException(name, method);
            return info.Invoke(target, args);
        }

        public bool CanGoBack() => history.Count > 1;

        public void GoBack()
        {
            if (!CanGoBack())
                return;
            history.RemoveAt(history.Count - 1);
            var url = history[history.Count - 1];
            Post(() => Load(url));
        }

        public void StopLoading()
        {
        }

        public void ClearCache(bool includeDiskFiles)
        {
        }

        public void ClearHistory() => history.Clear();

        public void OnPause() => IsPaused = true;

        public void OnResume() => IsPaused = false;

        public void Destroy() => IsDestroyed = true;
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool DatabaseEnabled { get; set; }
        public string DatabasePath { get; set; }
        public bool AllowContentAccess { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool AllowFileAccessFromFileURLs { get; set; }
        public bool AllowUniversalAccessFromFileURLs { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; }
        public CacheModes CacheMode { get; set; }
        public MixedContentHandling MixedContentMode { get; set; }
        public bool AppCacheEnabled { get; private set; }
        public string AppCachePath { get; private set; }
        public bool SupportZoom { get; private set; }

        public void SetAppCacheEnabled(bool flag) => AppCacheEnabled = flag;
        public void SetAppCachePath(string appCachePath) => AppCachePath = appCachePath;
        public void SetSupportZoom(bool support) => SupportZoom = support;
        public void SetRenderPriority(RenderPriority priority) { }

        public enum RenderPriority
        {
            Normal,
            High,
            Low,
        }
    }

    public enum CacheModes
    {
        Default = -1,
        Normal = 0,
        CacheElseNetwork = 1,
        NoCache = 2,
        CacheOnly = 3,
    }

    public enum MixedContentHandling
    {
        AlwaysAllow = 0,
        NeverAllow = 1,
        CompatibilityMode = 2,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    public interface IValueCallback : Android.Runtime.IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }
}
