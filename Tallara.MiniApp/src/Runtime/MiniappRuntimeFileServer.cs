/*
 * Resolves files for the mini app runtime. Package-relative paths are mapped into MiniappRootPath
 * with a check that they stay inside it. MIME types come from file extensions, and the JavaScript
 * bridge script is served from an embedded assembly resource.
 */
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.Dependency;
using System.IO;
using System.Reflection;

namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 小应用运行时文件服务器
    /// 此接口的实现类负责通过 URL 获取应用包中的文件内容。
    /// </summary>
    public class MiniappRuntimeFileServer : IMiniappRuntimeFileServer
    {
        private string MiniappRootPath;

        /// <summary>
        /// 构造方法初始化小应用运行时文件服务器
        /// </summary>
        /// <param name="miniappRootPath"></param>
        public MiniappRuntimeFileServer(string miniappRootPath)
        {
            MiniappRootPath = miniappRootPath;
        }

        /// <summary>
        /// 获取旧蟹小应用的完整路径
        /// </summary>
        /// <param name="fileSubPath">旧蟹应用文件的相对路径</param>
        /// <returns></returns>
        public string GetFileFullPath(string fileSubPath)
        {
            // The combined path is checked after normalization but returned as combined. With root
            // /apps, "a1/index.html" gives /apps/a1/index.html, while "../etc/x" resolves outside
            // and yields null. An absolute subpath replaces the root in Path.Combine and is
            // rejected unless it lies under the root.
            var filePath = Path.Combine(MiniappRootPath, fileSubPath);
            var rootPath = Path.GetFullPath(string.IsNullOrEmpty(MiniappRootPath) ? "." : MiniappRootPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(filePath).StartsWith(rootPath, System.StringComparison.Ordinal))
            {
                return null;
            }
            return filePath;
        }

        /// <summary>
        /// 根据文件路径获取文件的 MIME 类型
        /// 默认通过读取文件扩展名判断 MIME 类型。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetMiniType(string key)
        {
            return FileContentType.GetMimeType(Path.GetExtension(key));
        }

        /// <summary>
        /// 获取旧蟹小应用的JavaScript桥接文件流
        /// </summary>
        /// <returns></returns>
        public Stream GetBridgeFile()
        {
            var assembly = GetType().GetTypeInfo().Assembly;
            // GetManifestResourceStream returns null when no resource has this name. The caller
            // owns the returned stream and must dispose it.
            var fileStream = assembly.GetManifestResourceStream("Tallara.MiniApp.Runtime.lmbridge.js");
            return fileStream;
        }

        /// <summary>
        /// 判断指定的URL是否为旧蟹小应用运行时的JavaScript桥接脚本文件（以便旧蟹应用可以调用原生接口）
        /// </summary>
        /// <returns></returns>
        public bool IsRequestBridgeFile(string url)
        {
            // A plain suffix test: a URL ending in lmbridge.js matches in any folder, while one
            // followed by a query, such as lmbridge.js?v=1, does not.
            return url.EndsWith("lmbridge.js");
        }
    }
}
