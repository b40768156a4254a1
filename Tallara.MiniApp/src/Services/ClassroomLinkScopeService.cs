/*
 * Wraps the classroom link service so that disposing the wrapper leaves the current lesson and
 * then stops the link. If no service was injected, disposal does nothing.
 */
using Tallara.Mobile.Services;

namespace Tallara.MiniApp.Services
{
    public class ClassroomLinkScopeService : IClassroomLinkScopeService
    {
        public ClassroomLinkScopeService(IClassroomLinkService classroomLinkService)
        {
            ClassroomLinkService = classroomLinkService;
        }

        public IClassroomLinkService ClassroomLinkService { get; private set; }

        public void Dispose()
        {
            if (ClassroomLinkService != null)
            {
                ClassroomLinkService.LeaveLesson();
                ClassroomLinkService.StopLink();
            }
        }
    }
}
