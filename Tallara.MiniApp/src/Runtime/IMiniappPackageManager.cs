/*
 * Installs, uninstalls and looks up stored mini-app packages, and exposes the storage and download
 * root directories.
 */
using Tallara.MiniApp.Management;
using System.Collections.Generic;

namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 小程序包管理器，如安装、卸载、查询等
    /// </summary>
    public interface IMiniappPackageManager
    {
        /// <summary>
        /// 小程序存储根目录
        /// </summary>
        string MiniappRootPath { get; }

        string DownloadRootPath { get; }

        void Download(string url, System.Action<string> callback);

        /// <param name="version">null 表示最新的版本的小程序</param>
        MiniappEntityDto Get(string name, string version = null);

        IEnumerable<MiniappEntityDto> GetAll();

        /// <summary>
        /// Install takes a local package file path, while Uninstall takes the stored record's id.
        /// </summary>
        void Install(string packageFilePath);

        void Uninstall(int id);
    }
}
