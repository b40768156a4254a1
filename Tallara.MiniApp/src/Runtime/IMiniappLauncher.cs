/*
 * Opens a mini-app from the given launch options.
 */
namespace Tallara.MiniApp.Runtime
{
    public interface IMiniappLauncher
    {
        void Open(MiniappLaunchOptions options);
    }
}
