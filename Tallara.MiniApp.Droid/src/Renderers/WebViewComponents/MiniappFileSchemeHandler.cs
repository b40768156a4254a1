/*
 * Serves miniappfile URLs by asking the temp file manager to map the URL to a local path, then
 * streaming that file with the manager's MIME type. It answers 404 when no path is returned or the
 * file is missing.
 */
using global::Android.Webkit;
using Tallara.MiniApp.Runtime;
using System.IO;

namespace Tallara.MiniApp.Droid.Renderers.WebViewComponents
{
    /// <summary>
    /// 小程序文件协议处理程序 miniappfile
    /// </summary>
    public class MiniappFileSchemeHandler
    {
        IMiniappTempFileManager MiniappFileManager;

        public MiniappFileSchemeHandler(IMiniappTempFileManager miniappTempFileManager)
        {
            this.MiniappFileManager = miniappTempFileManager;
        }

        public bool CanInterceptRequest(IWebResourceRequest request)
        {
            return request.Url.Scheme == "miniappfile";
        }

        public WebResourceResponse InterceptRequest(IWebResourceRequest request)
        {
            var filePath = request.Url.ToString();
            // The lookup key is the whole URL string, scheme included, not just its path.
            var tempFilePath = MiniappFileManager.Get(filePath);
            if (!string.IsNullOrEmpty(tempFilePath) && System.IO.File.Exists(tempFilePath))
            {
                return new WebResourceResponse(MiniappFileManager.GetMiniType(filePath), "utf-8", File.OpenRead(tempFilePath));
            }
            else
            {
                // A missing file yields a 404 with a null body instead of an exception.
                return new WebResourceResponse("text/html", "utf-8", 404, "file not found", null, null);
            }
        }
    }
}
