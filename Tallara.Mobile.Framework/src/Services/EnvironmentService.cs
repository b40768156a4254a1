/*
 * Serves the app's folder paths from a swappable configuration and converts paths between absolute
 * form and form relative to AppRootPath. Paths kept relative can be turned back with
 * GetAbsolutePath, while GetRelativePath shortens only paths that lie under the root.
 */
using System.IO;
using Xamarin.Essentials;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// Reads every folder from the current configuration on each call, so services built before
    /// ChangeConfig see the platform's folders afterwards. Until then the app's own data and cache
    /// folders serve for every path.
    /// </summary>
    public class EnvironmentService : IEnvironmentService
    {
        private IEnvironmentConfigration Config = new DefaultEnvironmentConfigration();

        public string AppRootPath => Config.AppRootPath;

        public string AppDatabaseRootPath => Config.AppDatabaseRootPath;

        public string AppCacheRootPath => Config.AppCacheRootPath;

        public string ExternalCacheRootPath => Config.ExternalCacheRootPath;

        public string ExternalDocumentsPath => Config.ExternalDocumentsPath;

        public void ChangeConfig(IEnvironmentConfigration config)
        {
            Config = config;
        }

        public string GetRelativePath(string path)
        {
            // Null, empty and already relative paths come back unchanged.
            if (string.IsNullOrEmpty(path) || !Path.IsPathRooted(path))
            {
                return path;
            }
            var relativePath = Path.GetRelativePath(AppRootPath, path);
            // With root /data/app, /data/app/miniapps/x gives miniapps/x. By contrast, /sdcard/x
            // gives ../../sdcard/x, which starts with .. so the absolute path is returned; a
            // rooted result, as for another drive, is refused the same way.
            return relativePath.StartsWith("..") || Path.IsPathRooted(relativePath) ? path : relativePath;
        }

        public string GetAbsolutePath(string path)
        {
            if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path))
            {
                return path;
            }
            return Path.Combine(AppRootPath, path);
        }

        /// <summary>
        /// Database, documents, downloads and DCIM paths all share the app data folder here, so
        /// files of different kinds land together until a platform configuration is set.
        /// </summary>
        private class DefaultEnvironmentConfigration : IEnvironmentConfigration
        {
            public string AppRootPath => FileSystem.AppDataDirectory;

            public string AppDatabaseRootPath => FileSystem.AppDataDirectory;

            public string AppCacheRootPath => FileSystem.CacheDirectory;

            public string ExternalDocumentsPath => FileSystem.AppDataDirectory;

            public string ExternalDownloadsPath => FileSystem.AppDataDirectory;

            public string ExternalCacheRootPath => FileSystem.CacheDirectory;

            public string PublicDCIMPath => FileSystem.AppDataDirectory;

            public string PublicDocumentsPath => FileSystem.AppDataDirectory;

            public string PublicDownloadsPath => FileSystem.AppDataDirectory;
        }
    }
}
