/*
 * Disposable context-scoped service that exposes a classroom link service.
 */
using Tallara.Mobile.Services;
using System;

namespace Tallara.MiniApp.Services
{
    public interface IClassroomLinkScopeService : IContextScopeService, IDisposable
    {
        IClassroomLinkService ClassroomLinkService { get; }
    }
}
