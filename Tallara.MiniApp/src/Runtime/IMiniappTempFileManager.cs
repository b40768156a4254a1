/*
 * Adds temporary files from a source file name, then gets, removes, recognises or types them by
 * URL.
 */
namespace Tallara.MiniApp.Runtime
{
    public interface IMiniappTempFileManager
    {
        string Add(string sourceFileName);

        string Get(string url);

        void Remove(string url);

        bool IsMiniappTempFile(string url);

        string GetMiniType(string url);
    }
}
