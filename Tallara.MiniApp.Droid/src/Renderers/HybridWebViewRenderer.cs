/*
 * Binds a HybridWebView to a native Android WebView. On attach it configures the control,
 * registers a JSBridge under the name miniappJsBridge and installs a JavascriptWebViewClient that
 * sends lmapp and miniappfile requests to the two scheme handlers. When a miniapp context arrives,
 * page messages flow from JSBridge into the context's bridge bus, and replies come back through
 * SendResponseMessage. Navigation requests from the context arrive at OnUriChanged. IsDisposed and
 * CurrentWebView are shared by all handlers: once the dispose callback or the context's closing
 * event clears them, the handlers that check them return early.
 */
using Android.Content;
using Android.OS;
using Android.Webkit;
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Essentials;
using Android.Runtime;
using Java.Interop;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.MiniApp.Droid.Renderers.WebViewComponents;
using Tallara.MiniApp.Runtime;
using Tallara.MiniApp.Views;
using Newtonsoft.Json;
using Android.Views;

namespace Tallara.MiniApp.Droid.Renderers
{
    public class HybridWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// 无法从 WebView 中获取当前上下文
        /// </summary>
        private readonly Context CurrentContext;
        /// <summary>
        /// 是否已释放资源
        /// </summary>
        private bool IsDisposed = false;
        /// <summary>
        /// 当前正在使用的 WebView 控件
        /// </summary>
        private HybridWebView CurrentWebView = null;
        /// <summary>
        /// WebView 参数设定
        /// </summary>
        private InitializedWebviewOptions InitializedWebviewOptionValue = null;

        /// <summary>
        /// The debugging switch is static, so it applies to every WebView in the process. The SDK
        /// guard skips it below KitKat, where the call does not exist.
        /// </summary>
        public HybridWebViewRenderer(Context context) : base(context)
        {
            CurrentContext = context;
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                global::Android.Webkit.WebView.SetWebContentsDebuggingEnabled(true);
            }
        }

        /// <summary>
        /// Base handling runs first so that Control exists before anything is wired. After
        /// IsDisposed is set, later element changes are ignored, so a disposed renderer is never
        /// re-attached.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<global::Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);
            if (IsDisposed) return;

            if (e.OldElement != null)
            {
                // Removing the interface from the old element means the old page can no longer
                // reach the JSBridge closure, which reads CurrentWebView.
                if (Control == null) return;
                //取消注入事件
                Control.RemoveJavascriptInterface("miniappJsBridge");
            }

            if (e.NewElement != null)
            {
                if (Control == null) return;

                // The cast throws if the element is not a HybridWebView. Every later step reads
                // this field.
                CurrentWebView = (HybridWebView)Element;

                //注入缓存设定
                ControlInitSetting();

                //处理本地静态资源文件，及本地文件请求
                var miniappFileHandler = new MiniappFileSchemeHandler(DependencyResolver.Resolve<IMiniappTempFileManager>());

                // Both handlers are resolved anew on each element change. The client checks the
                // lmapp handler before the miniappfile handler.
                var miniappUrlHandler = new MiniappUrlSchemeHandler(DependencyResolver.Resolve<IMiniappRuntimeFileServer>());
                Control.SetWebViewClient(new JavascriptWebViewClient(
                    OnPageFinished,
                    OnPageTitleChanged,
                    OnGetAccessToken, miniappFileHandler, miniappUrlHandler));

                //设置当前使用的小程序上下文，如果在Web端App中关闭了Context 注意在此处释放掉
                //否则死循环问题，浪费内存，Context页面无法回收
                CurrentWebView.SetMiniappContextChangedCallback(OnMiniappContextChanged);


                //小程序导航设定
                CurrentWebView.OnCanGoBack = new Func<bool>(OnCanGoBack);
                // These forward to the native OnPause and OnResume. They keep working after the
                // context closes, because they check only IsDisposed.
                CurrentWebView.OnPause = OnPause;
                CurrentWebView.OnResume = OnResume;
                //自有组件释放资源
                CurrentWebView.DisposeCallback = new Action(() =>
                {
                    // The flag is set before cleanup, so a repeat call stops at once. If
                    // Context_Closeing already cleared CurrentWebView, the try body throws and the
                    // catch only logs; IsDisposed stays set either way.
                    if(IsDisposed) return;
                    IsDisposed = true;
                    try
                    {
                        CurrentWebView.SetMiniappContextChangedCallback(null);
                        CurrentWebView.OnCanGoBack = null;
                        CurrentWebView = null;
                    }
                    catch (Exception e1)
                    {
                       TallaraConsole.WriteLine("HybridWebViewRender CurrentWebView Dispose Error: {0}", e1.Message);
                    }
                });
            }
        }

        /// <summary>
        /// Runs on every attach, so each element starts with empty cache and history. App cache is
        /// off and CacheMode is NoCache, while DOM storage and the database stay on under
        /// AppCacheRootPath/webcache.
        /// </summary>
        private void ControlInitSetting()
        {
            // 清除缓存
            Control.ClearCache(true);
            Control.ClearHistory();

            Control.SetLayerType(LayerType.Hardware, null);

            var dbPath = Path.Combine(DependencyResolver.Resolve<IEnvironmentService>().AppCacheRootPath, "webcache");
            WebSettings webSettings = Control.Settings;
            webSettings.SetAppCacheEnabled(false); //是否开启 Html5 缓存
            webSettings.DomStorageEnabled = true;
            webSettings.DatabaseEnabled = true;
            webSettings.MixedContentMode = MixedContentHandling.CompatibilityMode;
            webSettings.AllowContentAccess = true;
            webSettings.AllowFileAccess = true;
            webSettings.AllowFileAccessFromFileURLs = true;
            webSettings.AllowUniversalAccessFromFileURLs = true;
            webSettings.UseWideViewPort = true;
            webSettings.SetSupportZoom(false);
            webSettings.CacheMode = CacheModes.NoCache;
            webSettings.BuiltInZoomControls = false;
            ////设置缓存路径
            webSettings.SetAppCachePath(dbPath);
            webSettings.DatabasePath = dbPath;
            webSettings.SetRenderPriority(WebSettings.RenderPriority.High);

            //注入JS事件
            Control.AddJavascriptInterface(new JSBridge(new Action<string>((string inputData) =>
            {
                try
                {
                    // JSBridge calls this on the WebView's JavaScript-interface thread, not the UI
                    // thread. If the JSON is bad, or there is no web view, context or bus, the
                    // message is dropped without a log.
                    var input = JsonConvert.DeserializeObject<InvokeActionDataInput>(inputData, MiniAppConsts.JsonSerializerSettings);
                    CurrentWebView?.MiniappContext?.BridgeBus?.ReceiveMessage(input.EventName, input.Data, input.CallBackId);
                }
                catch (Exception)
                {
                    // ignored
                }
            }), new Func<bool>(() =>
            {
                try
                {
                    // If CurrentWebView has been cleared, the null dereference is caught and the
                    // page sees false.
                    return CurrentWebView.IsDebugMode;
                }
                catch (Exception)
                {
                    return false;
                }
            })), "miniappJsBridge");
        }

        /// <summary>
        /// 挂起事件
        /// </summary>
        void OnPause()
        {
            if(IsDisposed) return;
            try
            {

                Control?.OnPause();
            }
            catch (Exception e)
            {
                TallaraConsole.WriteLine("Webview OnPause 出错：{0}", e.Message);
            }
        }

        /// <summary>
        /// 恢复事件
        /// </summary>
        void OnResume()
        {
            if (IsDisposed) return;
            try
            {
                Control?.OnResume();
            }
            catch (Exception e)
            {
                TallaraConsole.WriteLine("Webview OnResume 出错：{0}", e.Message);
            }
        }

        void OnPageFinished()
        {
            // The options exist only after OnMiniappContextChanged has run, so earlier
            // page-finished and title events are dropped.
            InitializedWebviewOptionValue?.OnPageFinished?.Invoke();
        }

        void OnPageTitleChanged(string title)
        {
            InitializedWebviewOptionValue?.OnPageTitleChanged?.Invoke(title);
        }

        /// <summary>
        /// 获取Token
        /// </summary>
        /// <returns></returns>
        string OnGetAccessToken()
        {
            return CurrentWebView?.MiniappContext?.GetAccessToken();
        }

        /// <summary>
        /// 初始化小程序上下文
        /// </summary>
        /// <param name="context"></param>
        void OnMiniappContextChanged(IMiniappContext context)
        {
            // A context without a bridge bus is ignored, so nothing is subscribed. Otherwise the
            // bus's outgoing scripts go to SendResponseMessage, the context gets fresh options
            // whose navigation callback is OnUriChanged, and the renderer subscribes to the
            // closing event.
            if (context is null || context.BridgeBus is null) return;
            //设定当前 Uri 相应事件
            InitializedWebviewOptionValue = new InitializedWebviewOptions(new Action<string>(OnUriChanged));
            //设定当前收到消息响应事件
            context.BridgeBus.OnEvaluateJavascript = SendResponseMessage;
            context.InitializedWebview(InitializedWebviewOptionValue);
            context.Closeing += Context_Closeing;
        }

        private void Context_Closeing(object sender, IMiniappContext e)
        {
            // Cleanup needs Control, the context and CurrentWebView all present; otherwise nothing
            // changes and the subscription stays. Clearing CurrentWebView without setting
            // IsDisposed cuts off navigation, messaging and the bridge, but pause and resume still
            // reach the control.
            if (IsDisposed) return;
            if (Control != null
                 && e != null
                 && CurrentWebView != null)
            {
                e.Closeing -= Context_Closeing;
                CurrentWebView = null;
                //关闭了小程序上下文，此时webview还没有被释放掉 需要手动注销相关事件以免热重载问题
                //此处最好客户端自己去主动注销相关事件，释放Webview

                try
                {
                    // WebView calls must run on its UI thread, so the teardown is posted. Errors
                    // inside the posted action and errors from Post itself are logged separately.
                    Control.Post(() =>
                    {
                        try
                        {
                            Control.RemoveJavascriptInterface("miniappJsBridge");
                            //释放占用的资源文件
                            Control.StopLoading();
                            Control.LoadDataWithBaseURL(null, "", "text/html", "utf-8", null);
                            Control.ClearHistory();
                        }
                        catch (Exception webviewDisposeError)
                        {
                            TallaraConsole.WriteLine("释放Webview Control 失败：{0}", webviewDisposeError.Message);
                        }
                    });
                }
                catch (Exception e1)
                {
                    TallaraConsole.WriteLine("释放Webview Control Post 失败：{0}", e1.Message);
                }
            }
        }

        /// <summary>
        /// 导航事件响应方法
        /// </summary>
        /// <param name="uri">当前需要响应的Uri</param>
        void OnUriChanged(string uri)
        {
            if (IsDisposed || CurrentWebView == null) return;

            var token = CurrentWebView?.MiniappContext?.GetAccessToken();
            // Absolute http and https URIs load as given, with the cookie set first. Any other
            // value is not loaded itself: it loads the context's page over lmapp, and only after a
            // successful bootstrap.
            if (uri.StartsWith("http://") || uri.StartsWith("https://"))
            {
                Control.Post(() =>
                {
                    AllowCookies(Control, uri, token);
                    Control.LoadUrl(uri);
                });
                return;
            }

            if(CurrentWebView.MiniappContext!=null && CurrentWebView.MiniappContext.BootstrapSuccess)
            {
                //此时通过启动参数重定向的mp，使用lmapp://协议引用
                var loadUrl = "lmapp://" + Path.Combine(CurrentWebView.MiniappContext.SubPathName,CurrentWebView.MiniappContext.MiniappPagePath).Replace('\\', '/').TrimStart('/');
                Control.Post(() =>
                {
                    AllowCookies(Control, loadUrl, token);
                    Control.LoadUrl(loadUrl);
                });
            }
        }

        private void AllowCookies(Android.Webkit.WebView view, string url, string accessToken)
        {
            // Without a token nothing is set. Otherwise cookie acceptance, including file-scheme
            // cookies and this view's third-party cookies, is switched on before
            // TOKEN=<accessToken> is written for the exact URL about to load.
            if (string.IsNullOrEmpty(accessToken)) return;
            //上传cookies
            CookieManager.Instance.Flush();
            CookieManager.AllowFileSchemeCookies();
            // 设置该值为true之后，才可以让你上传文件的时候webview加载出来
            CookieManager.SetAcceptFileSchemeCookies(true);
            CookieManager.Instance.AcceptCookie();
            CookieManager.Instance.AcceptThirdPartyCookies(view);
            CookieManager.Instance.SetAcceptCookie(true);
            CookieManager.Instance.SetAcceptThirdPartyCookies(view, true);
            CookieManager.Instance.SetCookie(url, string.Format("{0}={1}", "TOKEN", accessToken));
        }

        /// <summary>
        /// 是否允许返回上一页
        /// </summary>
        /// <returns></returns>
        bool OnCanGoBack()
        {
            if (IsDisposed || CurrentWebView == null) return false;
            // Returns false once disposed or detached; otherwise the WebView's own back history
            // decides.
            return Control.CanGoBack();
        }

        /// <summary>
        /// 发送响应消息
        /// </summary>
        /// <param name="messageScriptText"></param>
        void SendResponseMessage(string messageScriptText)
        {
            // The script is posted to the UI thread and evaluated with no result callback, so any
            // return value is discarded. Errors from Post or from evaluation are swallowed.
            if (IsDisposed || CurrentWebView == null) return;
            try
            {
                if (Control != null)
                {
                    Control.Post(() =>
                    {
                        try
                        {
                            Control.EvaluateJavascript(messageScriptText, null);
                        }
                        catch (Exception)
                        {
                            // ignored
                        }
                    });
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }
    }
}
