namespace Tallara.Mobile.Services
{
    public interface ICrossPlatformFileProvider
    {
        /// <summary>
        /// The URI under which other apps and the web view may read the file.
        /// </summary>
        string GetUriFromFilePath(string filePath);
    }
}
