/*
 * Contract for creating cancellation tokens and finding them again by string task id or by Guid.
 */
using System;

namespace Tallara.Mobile.Services
{
    public interface ICancellationTokenService : IDisposable
    {
        CancellationTokenService.Token Create();

        CancellationTokenService.Token Get(string userTaskId);

        CancellationTokenService.Token Get(Guid id);
    }
}
