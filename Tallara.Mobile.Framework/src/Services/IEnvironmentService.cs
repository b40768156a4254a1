namespace Tallara.Mobile.Services
{
    /// <summary>
    /// The app's folders, from the current environment configuration.
    /// </summary>
    public interface IEnvironmentService
    {
        string AppRootPath { get; }

        string AppDatabaseRootPath { get; }

        string AppCacheRootPath { get; }

        string ExternalCacheRootPath { get; }

        string ExternalDocumentsPath { get; }

        /// <summary>
        /// A path under AppRootPath becomes relative to it, so it still resolves when the app
        /// folder moves; other paths are returned unchanged.
        /// </summary>
        string GetRelativePath(string path);

        /// <summary>
        /// Turns a path from GetRelativePath back into an absolute one.
        /// </summary>
        string GetAbsolutePath(string path);

        void ChangeConfig(IEnvironmentConfigration config);
    }
}
