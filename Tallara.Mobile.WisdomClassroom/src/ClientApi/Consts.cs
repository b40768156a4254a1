/*
 * Keeps the server host that later requests build their URLs from, in a static field that is also
 * saved to secure storage. LoadRemoteUrl reads the saved host, falls back to the built-in default,
 * and reports whether a saved value existed. SetRemoteUrl changes the field and saves the new
 * value. Callers read RemoteUrlHost, so one of these two methods must run first.
 */
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Core.Threading;
using Tallara.Mobile.Services;

namespace Tallara.Mobile.WisdomClassroom.ClientApi
{
    public class Consts
    {
        public const string RemoteUrlHostKey = "RemoteUrlHost";
        public static string RemoteUrlHost;

        public const string RemoteSourceUrlHost = "https://www.classroom-cloud.example";

        public const string MiniappMapping = "MiniappMapping";
        public const string RemoteMiniappServiceUrl = "http://miniapp-repository.classroom-cloud.example";

        public static bool LoadRemoteUrl()
        {
            bool localdatabase = false;
            // Blocks the calling thread until the secure-storage read completes.
            string urlhost = DependencyResolver.Resolve<ISecureStorageService>().GetAsync(RemoteUrlHostKey).GetAwaiter().GetResult();

            if (string.IsNullOrEmpty(urlhost))
            {
                urlhost = RemoteSourceUrlHost;
                localdatabase = false;
            }
            else
            {
                // Returns true only when a non-empty host had been saved earlier; the default host
                // yields false.
                localdatabase = true;
            }

            RemoteUrlHost = urlhost;

            return localdatabase;
        }

        public static void SetRemoteUrl(string url)
        {
            RemoteUrlHost = url;

            AsyncRunner.Run(DependencyResolver.Resolve<ISecureStorageService>().SetAsync(RemoteUrlHostKey, url));
        }
    }
}
