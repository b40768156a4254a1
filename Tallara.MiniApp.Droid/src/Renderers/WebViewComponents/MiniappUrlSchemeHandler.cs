/*
 * Serves lmapp URLs from the miniapp runtime's files. The host and path are joined into a relative
 * path, and the file server gives its MIME type and full path. The bridge script comes straight
 * from the server, an existing file is streamed with a Content-Length header, and anything else
 * gets a 404.
 */
using Android.Webkit;
using Tallara.MiniApp.Runtime;
using System.Collections.Generic;
using System.IO;

namespace Tallara.MiniApp.Droid.Renderers.WebViewComponents
{
    /// <summary>
    /// 小程序 Url 协议处理
    /// </summary>
    public class MiniappUrlSchemeHandler
    {
        public const string Scheme = "lmapp";

        private IMiniappRuntimeFileServer MiniappFileServer = null;

        public MiniappUrlSchemeHandler(IMiniappRuntimeFileServer miniappFileServer)
        {
            this.MiniappFileServer = miniappFileServer;
        }

        public bool CanInterceptRequest(IWebResourceRequest request)
        {
            return request.Url.Scheme == Scheme;
        }

        public WebResourceResponse InterceptRequest(IWebResourceRequest request)
        {
            var requestFilePath = request.Url.Host + request.Url.Path;

            var mimeType = MiniappFileServer.GetMiniType(requestFilePath);

            var inputHeadValue = new Dictionary<string, string>();

            var fileResourcePath = MiniappFileServer.GetFileFullPath(requestFilePath);

            // The bridge check runs before the existence check, so the bridge script is served
            // even when no file exists at the resolved path.
            if (MiniappFileServer.IsRequestBridgeFile(requestFilePath))
            {
                return new WebResourceResponse(mimeType, "utf-8", MiniappFileServer.GetBridgeFile());
            }
            else if (!string.IsNullOrEmpty(fileResourcePath) && System.IO.File.Exists(fileResourcePath))
            {
                //参考：https://google.github.io/samples/webview-file-scheme/
                var fileStream = System.IO.File.OpenRead(fileResourcePath);
                //Android 自动处理 HTTPRange
                inputHeadValue["Content-Length"] = fileStream.Length.ToString();
                return new WebResourceResponse(mimeType, "utf-8", 200, "ok",
                   inputHeadValue, fileStream);
            }
            else
            {
                return new WebResourceResponse("text/html", "utf-8", 404, "文件未找到", null, null);
            }
        }
    }
}
