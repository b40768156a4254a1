/*
 * Contract for switching debug mode and announcing each change.
 */
using System;

namespace Tallara.Mobile.Core
{
    public interface IDebugController
    {
        bool DebugMode { get; }

        void SetMode(bool isDebugMode);

        event EventHandler<bool> DebugModeChanged;
    }
}
