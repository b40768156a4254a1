using Tallara.Mobile.Core;
using Tallara.Mobile.Core.Dependency;
using System;
using System.Collections.Generic;
using System.IO;

namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 临时文件管理器
    /// </summary>
    public class MiniappTempFileManager : ISingletonDependency, IMiniappTempFileManager
    {
        /// <summary>
        /// 小应用临时文件 URI 协议
        /// </summary>
        public const string Scheme = "miniappfile";
        /// <summary>
        /// 小应用临时文件 URI 协议模板字符串
        /// WebView 中访问虚拟文件时，会被转换为系统级的真实文件
        /// </summary>
        public const string SchemeTemplate = "miniappfile://";
        /// <summary>
        /// Keys are the full virtual URLs; values are the original source names.
        /// </summary>
        private Dictionary<string, string> TempFileList = new Dictionary<string, string>();

        /// <summary>
        /// 添加文件到虚拟文件管理器，返回的虚拟文件 URL，sourceFileName 可以是完整的文件系统物理路径，也可以是应用包中的文件相对路径。
        /// </summary>
        /// <param name="sourceFileName">可以是完整的文件系统物理路径，也可以是应用包中的文件相对路径。</param>
        /// <returns></returns>
        public string Add(string sourceFileName)
        {
            // Empty input and URLs that are already virtual come back unchanged, so Add can be
            // called on either kind without wrapping twice.
            if (string.IsNullOrEmpty(sourceFileName))
            {
                return sourceFileName;
            }
            if (IsMiniappTempFile(sourceFileName))
            {
                return sourceFileName;
            }

            var key = Guid.NewGuid().ToString("N").ToLower();
            var ext = Path.GetExtension(sourceFileName);
            if (!string.IsNullOrEmpty(ext))
            {
                key = $"{key}{ext}";
            }
            var newFileName = $"{SchemeTemplate}{key}";
            TempFileList[newFileName] = sourceFileName;
            return newFileName;
        }

        /// <summary>
        /// 从虚拟文件管理器中移除指定的文件
        /// </summary>
        /// <param name="url"></param>
        public void Remove(string url)
        {
            // Removing an unknown URL does nothing.
            if (TempFileList.ContainsKey(url))
            {
                TempFileList.Remove(url);
            }
        }

        /// <summary>
        /// 获取物理文件
        /// </summary>
        /// <param name="url"></param>
        /// <returns>如果不存在则返回 NULL</returns>
        public string Get(string url)
        {
            // An unregistered virtual URL gives null. Any other string, such as a package-relative
            // name, is returned as it is, so callers may pass either kind.
            if (IsMiniappTempFile(url))
            {
                if (!TempFileList.ContainsKey(url))
                {
                    return null;
                }
                return TempFileList[url];
            }
            return url;
        }

        /// <summary>
        /// 获取一个值，表示指定的 URL 是否是小应用临时文件
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public bool IsMiniappTempFile(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }
            // Only the prefix is tested, so a URL counts as virtual even when it was never
            // registered.
            return url.StartsWith(SchemeTemplate);
        }

        /// <summary>
        /// 获取文件的 MIME 类型
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetMiniType(string key)
        {
            return FileContentType.GetMimeType(Path.GetExtension(key));
        }
    }
}
