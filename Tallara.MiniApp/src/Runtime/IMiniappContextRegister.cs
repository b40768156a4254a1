/*
 * Registers a context built from launch options with a close callback, and unregisters it.
 */
using System;

namespace Tallara.MiniApp.Runtime
{
    public interface IMiniappContextRegister
    {
        IMiniappContext Register(MiniappLaunchOptions parameter, Action closeCallback);

        void Unregister(IMiniappContext context);
    }
}
