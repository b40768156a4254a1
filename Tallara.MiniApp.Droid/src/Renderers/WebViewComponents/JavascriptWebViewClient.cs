/*
 * Decides who serves each resource the WebView requests. lmapp URLs go to the URL scheme handler
 * and miniappfile URLs to the file handler. Anything else falls to the default loader, after a
 * TOKEN cookie header is added to http or https requests when a token is available. It also
 * reports page completion and the page title through delegates supplied by the renderer, and
 * leaves SSL errors to the base client.
 */
using global::Android.Webkit;
using Xamarin.Essentials;

namespace Tallara.MiniApp.Droid.Renderers.WebViewComponents
{
    /// <summary>
    /// WebView视图和JS交互监听事件对象
    /// </summary>
    public class JavascriptWebViewClient : WebViewClient
    {
        /// <summary>
        /// 页面加载完成事件
        /// </summary>
        System.Action PageFinishedCallback=null;

        System.Action<string> OnPageTitleChangedCallback;

        /// <summary>
        /// 获取AccessToken
        /// </summary>
        System.Func<string> OnGetAccessToken=null;
        /// <summary>
        /// 文件Scheme协议处理
        /// </summary>
        MiniappFileSchemeHandler MiniappFileHandler;
        /// <summary>
        /// Url scheme lmapp协议处理
        /// </summary>
        MiniappUrlSchemeHandler MiniappUrlHandler;

        public JavascriptWebViewClient(System.Action pageFinishedCallback,
            System.Action<string> onPageTitleChangedCallback,
            System.Func<string> onGetAccessToken,
            MiniappFileSchemeHandler miniappFileHandler,
            MiniappUrlSchemeHandler miniappUrlHandler)
        {
            this.PageFinishedCallback=pageFinishedCallback;
            this.OnPageTitleChangedCallback = onPageTitleChangedCallback;
            this.OnGetAccessToken = onGetAccessToken;
            this.MiniappFileHandler= miniappFileHandler;
            this.MiniappUrlHandler= miniappUrlHandler;
        }




        /// <summary>
        /// Android calls this off the UI thread for every request. A returned response replaces the
        /// WebView's own load for that URL, while the base result lets it load normally.
        /// </summary>
        public override WebResourceResponse ShouldInterceptRequest(global::Android.Webkit.WebView view, IWebResourceRequest request)
        {
            //处理小程序脚本资源文件加载，需要校验当前的文件资源合法性。获取资源文件路径
            if (MiniappUrlHandler.CanInterceptRequest(request))
            {
                return MiniappUrlHandler.InterceptRequest(request);
            }
            //处理图片资源文件加与本地文件访问
            if (MiniappFileHandler.CanInterceptRequest(request))
            {
                return MiniappFileHandler.InterceptRequest(request);
            }
            //对于普通的网站访问，传递过去Token.
            try
            {
                if (request?.Url != null)
                {
                    if (request.Url.Scheme == "http" || request.Url.Scheme == "https")
                    {
                        var accessToken = OnGetAccessToken?.Invoke();
                        if (!string.IsNullOrEmpty(accessToken))
                        {
                            // The header goes into the request object's header map. Any exception
                            // on this path is swallowed, so the request still reaches the base
                            // call.
                            request.RequestHeaders.Add("Cookie", string.Format("{0}={1}", "TOKEN", accessToken));
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                //ignore
            }

            return base.ShouldInterceptRequest(view, request);
        }

        public override void OnPageFinished(global::Android.Webkit.WebView view, string url)
        {
            try
            {
                base.OnPageFinished(view, url);

                PageFinishedCallback?.Invoke();

                // The title is reported after the finished callback, and only when it is non-null.
                // Exceptions from either callback are swallowed.
                if (view is not null&&view.Title !=null)
                {
                    OnPageTitleChangedCallback?.Invoke(view.Title);
                }
            }
            catch (System.Exception)
            {
                //ignore
            }
        }

        public override void OnReceivedSslError(global::Android.Webkit.WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
        {
            base.OnReceivedSslError(view, handler, error);
        }
    }
}
