/*
 * Gives app code a single static entry point for debug output, forwarding to a replaceable viewer
 * that starts as the empty one.
 */
using Tallara.Mobile.Services;

namespace System
{
    public static class TallaraConsole
    {
        public static IDebugViewerService Debug { get; private set; } = new EmptyDebugViewerService();

        public static void Init(IDebugViewerService service)
        {
            // A null service is ignored, so Debug is never null and WriteLine can always call
            // Post.
            if (service == null)
            {
                return;
            }

            Debug = service;
        }

        public static void WriteLine(string format, params object[] args)
        {
            Debug.Post(format, args);
        }
    }
}
