/*
 * Holds a debug flag and raises DebugModeChanged with the new value only when SetMode actually
 * changes it; an exception from any handler is swallowed and the flag stays set.
 */
using System;

namespace Tallara.Mobile.Core
{
    public class DebugController : IDebugController
    {
        public bool DebugMode { get; private set; }

        public void SetMode(bool isDebugMode)
        {
            if(DebugMode != isDebugMode)
            {
                DebugMode = isDebugMode;
                try
                {
                    DebugModeChanged?.Invoke(this, DebugMode);
                }
                catch (Exception e)
                {
                    //出现错误时，直接忽略
                }
            }
        }

        public event EventHandler<bool> DebugModeChanged;
    }
}
