/*
 * Wraps the screen share service so it can be reached through the wrapper, as
 * ClassroomInteractManagerService does, and stopped when the wrapper is disposed.
 */
using Tallara.Mobile.Services;

namespace Tallara.MiniApp.Services
{
    public class ScreenShareScopeService : IScreenShareScopeService
    {
        public ScreenShareScopeService(IScreenShareService screenShareService)
        {
            ScreenShareService = screenShareService;
        }

        public IScreenShareService ScreenShareService { get; private set; }

        public void Dispose()
        {
            ScreenShareService?.Stop();
        }
    }
}
