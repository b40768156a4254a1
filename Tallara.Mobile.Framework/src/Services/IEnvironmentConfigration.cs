/*
 * Lists the folder paths that one environment configuration supplies: the app's own root, database
 * and cache folders, external app folders, and the public media, documents and downloads folders.
 */
namespace Tallara.Mobile.Services
{
    public interface IEnvironmentConfigration
    {
        string AppRootPath { get; }

        string AppDatabaseRootPath { get; }

        string AppCacheRootPath { get; }

        string ExternalDocumentsPath { get; }

        string ExternalDownloadsPath { get; }

        string ExternalCacheRootPath { get; }

        string PublicDCIMPath { get; }

        string PublicDocumentsPath { get; }

        string PublicDownloadsPath { get; }
    }
}
