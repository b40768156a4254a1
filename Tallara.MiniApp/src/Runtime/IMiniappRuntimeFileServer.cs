/*
 * Resolves runtime file sub-paths to full paths, answers GetMiniType by key, and detects and
 * supplies the bridge script file.
 */
using System.IO;

namespace Tallara.MiniApp.Runtime
{
    public interface IMiniappRuntimeFileServer
    {
        string GetFileFullPath(string fileSubPath);

        string GetMiniType(string key);

        /// <summary>
        /// 判断请求的文件是否是bridge.js文件
        /// </summary>
        bool IsRequestBridgeFile(string url);

        Stream GetBridgeFile();
    }
}
