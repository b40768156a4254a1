/*
 * Fetches a package list from main.json under a root host, drops entries already installed with
 * the same name and version, and downloads and installs the rest. CheckAsync produces the list
 * that Update consumes, and both read installed packages through the shared package manager.
 */
using Tallara.MiniApp.Runtime;
using Tallara.MiniApp.Management;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using static System.TallaraConsole;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;

namespace Tallara.MiniApp.Services
{
    public class MiniappPackageUpdateService : IMiniappPackageUpdateService
    {
        private string MiniappRootHost;
        private IMiniappPackageManager MiniappPackageManager;

        public MiniappPackageUpdateService(string miniappRootHost, IMiniappPackageManager miniappPackageManager)
        {
            MiniappRootHost = miniappRootHost;
            MiniappPackageManager = miniappPackageManager;
        }

        private async Task<List<MiniappDownloadInfo>> GetMiniappListAsync()
        {
            var checkUrl = MiniappRootHost.Trim('/') + "/main.json";
            var client = new System.Net.Http.HttpClient();
            try
            {
                var response = await client.GetStringAsync(checkUrl);
                return JsonConvert.DeserializeObject<List<MiniappDownloadInfo>>(response);
            }
            catch (Exception ex)
            {
                // Any network or JSON failure is printed and ends in null, which CheckAsync
                // returns as is.
                WriteLine(ex.Message);
            }
            return null;
        }

        public async Task<IEnumerable<MiniappDownloadInfo>> CheckAsync()
        {
            var miniappFileList = await GetMiniappListAsync();
            if ( miniappFileList == null)
            {
                return null;
            }
            foreach ( var item in MiniappPackageManager.GetAll())
            {
                // Names match case-insensitively but versions must be equal strings, so installed
                // "chat" 1.0 removes "Chat" 1.0 yet leaves "Chat" 1.1 to be offered.
                var downloadItem = miniappFileList.FirstOrDefault(m => string.Equals(m.Name, item.Name, StringComparison.OrdinalIgnoreCase) && m.Version == item.Version);
                if (downloadItem != null )
                {
                    miniappFileList.Remove(downloadItem);
                }
            }
            // The downloaded list itself is returned, holding only packages that are new or differ
            // in version.
            return miniappFileList;
        }

        /// <summary>
        /// 升级小程序
        /// </summary>
        public void Update(IEnumerable<MiniappDownloadInfo> miniappFileList)
        {
            // A null or empty list, such as a failed check, does nothing.
            if (miniappFileList == null || miniappFileList.Any() == false)
            {
                return;
            }
            var allInstalledMiniapp = MiniappPackageManager.GetAll();
            foreach (var item in miniappFileList)
            {
                // Looked up by name only, against the snapshot taken before the loop.
                var exitedmMiniapp = allInstalledMiniapp.FirstOrDefault(m => string.Equals(m.Name, item.Name, StringComparison.OrdinalIgnoreCase));
                MiniappPackageManager.Download(item.Url, (savePath) =>
                {
                    try
                    {
                        // A callback with no path, or a path to a missing file, is skipped without
                        // installing.
                        if (string.IsNullOrEmpty(savePath) == false && File.Exists(savePath))
                        {
                            MiniappPackageManager.Install(savePath);
                            // The installed copy goes only once the new one is in; the same version is
                            // replaced by Install itself.
                            if (exitedmMiniapp != null && exitedmMiniapp.Version != item.Version)
                            {
                                MiniappPackageManager.Uninstall(exitedmMiniapp.Id);
                            }
                            // Not reached if Install or Uninstall throws, because the empty catch
                            // below absorbs the error and the file is left.
                            File.Delete(savePath);
                        }
                    }
                    catch (Exception)
                    {
                    }
                });
            }
        }
    }

    /// <summary>
    /// One entry of main.json, matched to installed packages by Name and Version.
    /// </summary>
    public class MiniappDownloadInfo
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string Version { get; set; }
    }
}
