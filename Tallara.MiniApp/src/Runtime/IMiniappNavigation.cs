/*
 * Single entry point for opening a mini-app from launch options.
 */
namespace Tallara.MiniApp.Runtime
{
    public interface IMiniappNavigation
    {
        void Open(MiniappLaunchOptions options);
    }
}
