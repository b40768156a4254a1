/*
 * Minimal identity of a running mini-app: instance id, name and whether bootstrap succeeded.
 */
using System;

namespace Tallara.MiniApp.Runtime
{
    public interface IMiniappInfo
    {
        Guid Id { get; }

        string Name { get; }

        bool BootstrapSuccess { get; }
    }
}
