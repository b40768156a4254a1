/*
 * Disposable context-scoped service that exposes a screen share service.
 */
using Tallara.Mobile.Services;
using System;

namespace Tallara.MiniApp.Services
{
    public interface IScreenShareScopeService : IContextScopeService, IDisposable
    {
        IScreenShareService ScreenShareService { get; }
    }
}
