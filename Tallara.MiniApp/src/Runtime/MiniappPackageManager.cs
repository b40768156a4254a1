/*
 * Installs, finds, lists, downloads and removes mini app packages. Files are kept under
 * MiniappRootPath, with one database row per name and version in MiniappDbContext. Paths are
 * stored relative through IEnvironmentService and converted back to absolute on every read.
 * Download saves a zip into DownloadRootPath and hands its path to a callback. Install takes a zip
 * path, unpacks it into a fresh folder, reads app.json and inserts or updates the row.
 */
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.MiniApp.Management;
using Tallara.MiniApp.Management.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 小应用包管理器
    /// </summary>
    public class MiniappPackageManager : IMiniappPackageManager
    {
        /// <summary>
        /// 获取小应用的安装根目录
        /// </summary>
        public string MiniappRootPath { get; private set; }
        /// <summary>
        /// 获取下载文件的目录
        /// </summary>
        public string DownloadRootPath { get; private set; }

        private MiniappDbContext DbContext;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="miniappRootPath"></param>
        /// <param name="downloadRootPath"></param>
        public MiniappPackageManager(MiniappDbContext dbContext, string miniappRootPath, string downloadRootPath)
        {
            MiniappRootPath = miniappRootPath;
            DownloadRootPath = downloadRootPath;
            DbContext = dbContext;

            // The download folder is wiped and recreated on every construction, so zips left from
            // before are discarded.
            ClearDownloadFiles();
        }

        /// <summary>
        /// 安装小应用包
        /// </summary>
        /// <param name="packageFilePath"></param>
        public void Install(string packageFilePath)
        {
            // Each install gets its own folder named by 32 hex digits, so extraction never writes
            // into an existing package folder.
            var subPath = Guid.NewGuid().ToString("N");
            var runPath = Path.Combine(MiniappRootPath, subPath);
            try
            {
                using (ZipArchive archive = ZipFile.Open(packageFilePath, ZipArchiveMode.Read))
                {
                    archive.ExtractToDirectory(runPath);
                }
                var entity = MiniappEntityDto.From(
                    AppManifestInfo.Read(File.ReadAllText(Path.Combine(runPath, "app.json"), Encoding.UTF8)));
                entity.SavePath = runPath;
                entity.SubPathName = subPath;
                // Icon from app.json is relative to the package. The check below rejects a value
                // such as "../../x.png", or an absolute path, that resolves outside runPath. It
                // throws, which triggers the cleanup in the catch.
                entity.Icon = Path.Combine(runPath, entity.Icon);
                if (!IsInsideFolder(runPath, entity.Icon))
                {
                    throw new InvalidDataException("app.json 中的图标路径无效");
                }
                var miniapp = entity.ToEntity();

                var envService = DependencyResolver.Resolve<IEnvironmentService>();
                // Rows hold relative paths. Get, GetAll and Uninstall turn them back into absolute
                // ones with GetAbsolutePath.
                miniapp.SavePath = envService.GetRelativePath(miniapp.SavePath);
                miniapp.Icon = envService.GetRelativePath(miniapp.Icon);

                // Name plus Version identifies a row. Reinstalling the same version reuses its Id
                // and overwrites it with the new folder; otherwise a new row is inserted.
                var existsEntity = DbContext.Table<MiniappEntity>().FirstOrDefault(m => m.Name == miniapp.Name && m.Version == miniapp.Version);
                if (existsEntity != null)
                {
                    miniapp.Id = existsEntity.Id;
                    DbContext.Update(miniapp);
                }
                else
                {
                    DbContext.Insert(miniapp);
                }
                DbContext.Commit();
            }
            catch (Exception)
            {
                // Any failure, such as a bad zip, a missing app.json or a rejected icon, removes
                // the partly extracted folder and rethrows the original exception.
                if (Directory.Exists(runPath))
                {
                    Directory.Delete(runPath, true);
                }
                throw;
            }
        }

        /// <summary>
        /// 卸载小应用
        /// </summary>
        /// <param name="id">小应用编号</param>
        public void Uninstall(int id)
        {
            try
            {
                // An unknown id returns without changes. Exceptions raised while removing the row
                // or the folder are caught and not rethrown.
                var existsEntity = DbContext.Table<MiniappEntity>().FirstOrDefault(m => m.Id == id);
                if (existsEntity == null)
                {
                    return;
                }

                var envService = DependencyResolver.Resolve<IEnvironmentService>();
                var savePath = envService.GetAbsolutePath(existsEntity.SavePath);

                DbContext.Delete(existsEntity);
                if (Directory.Exists(savePath))
                {
                    Directory.Delete(savePath, true);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 按名称和版本查询指定的小应用记录
        /// 如果版本号为空返回最新版的小应用
        /// </summary>
        /// <param name="name">小应用名称</param>
        /// <param name="version">小应用版本</param>
        /// <returns></returns>
        public MiniappEntityDto Get(string name, string version = null)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            MiniappEntity item = null;
            // The name is lowercased before the lookup, so only rows holding a lowercase name can
            // match.
            name = name.ToLower();
            // ToList loads the rows before sorting, so ParseVersion runs in memory. Sorting by
            // parsed Version puts "1.10.0" ahead of "1.9.0", which plain string order would
            // reverse. Unparseable versions become null, sort after all valid ones, and among
            // themselves fall back to descending string order.
            var items = DbContext.Table<MiniappEntity>()
                .Where(m => m.Name == name).ToList()
                .OrderByDescending(m => ParseVersion(m.Version))
                .ThenByDescending(m => m.Version).ToList();
            // A requested version that is not found, including an empty string, falls back to the
            // newest entry rather than giving null.
            if (version != null)
            {
                item = items.FirstOrDefault(m => m.Version == version);
            }
            if (item == null)
            {
                item = items.FirstOrDefault();
            }
            if (item != null)
            {
                var service = DependencyResolver.Resolve<IEnvironmentService>();
                // The fetched entity's paths are made absolute before it is mapped to the DTO.
                item.SavePath = service.GetAbsolutePath(item.SavePath);
                item.Icon = service.GetAbsolutePath(item.Icon);
                return MiniappEntityDto.From(item);
            }

            return null;
        }

        /// <summary>
        /// 查询全部已安装的小应用
        /// </summary>
        /// <returns></returns>
        public IEnumerable<MiniappEntityDto> GetAll()
        {
            // Versions are ordered here as strings, so unlike Get, "1.9.0" is listed before
            // "1.10.0" for the same name.
            var existsEntities = DbContext.Table<MiniappEntity>().OrderBy(m => m.Name).ThenByDescending(m => m.Version)
                .ToList();

            var results = new List<MiniappEntityDto>();
            var envService = DependencyResolver.Resolve<IEnvironmentService>();

            foreach (var entity in existsEntities)
            {
                entity.SavePath = envService.GetAbsolutePath(entity.SavePath);
                entity.Icon = envService.GetAbsolutePath(entity.Icon);
                results.Add(MiniappEntityDto.From(entity));
            }

            return results;
        }

        /// <summary>
        /// 下载小应用包文件
        /// </summary>
        /// <param name="url">小应用包文件的下载地址</param>
        /// <param name="callback">下载完成后的回调</param>
        public void Download(string url, Action<string> callback)
        {
            // Runs synchronously by blocking on Result and Wait. The callback receives the saved
            // zip path, or null when the request or the write throws.
            var client = new HttpClient();
            var downloadFile = Guid.NewGuid().ToString("N") + ".zip";
            var savePath = Path.Combine(DownloadRootPath, downloadFile);
            try
            {
                using (var stream = client.GetStreamAsync(url).Result)
                {
                    using (var writeStream = File.Open(savePath, FileMode.Create))
                    {
                        stream.CopyToAsync(writeStream).Wait();
                    }
                    stream.Close();
                }
                callback(savePath);
            }
            catch (Exception)
            {
                callback(null);
            }
        }

        private static Version ParseVersion(string version)
        {
            Version result;
            // Returns null for text that Version cannot parse, such as "1.0-beta".
            return Version.TryParse(version, out result) ? result : null;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // The trailing separator stops a sibling folder with a shared prefix from passing:
            // with root /apps/ab12, the path /apps/ab12x/icon.png does not start with
            // "/apps/ab12/". An empty folder stands for the current directory, and the comparison
            // is ordinal.
            var rootPath = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(rootPath, StringComparison.Ordinal);
        }

        private void ClearDownloadFiles()
        {
            if (Directory.Exists(DownloadRootPath))
            {
                Directory.Delete(DownloadRootPath, recursive: true);
            }
            if (!Directory.Exists(DownloadRootPath))
            {
                Directory.CreateDirectory(DownloadRootPath);
            }
        }
    }
}
