/*
 * Tracks running mini-app contexts: it opens them, lists them by optional name, finds one by id,
 * sends app events, and pauses or resumes them.
 */
using System;
using System.Collections.Generic;

namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 小程序管理器
    /// </summary>
    public interface IMiniappManager : IMiniappNavigation, IDisposable
    {
        // 获取指定小程序实例
        IEnumerable<IMiniappContext> GetAll(string name = null);

        IMiniappContext Get(Guid id);

        void SendAppEventMessage(string eventName, object content);

        void Pause();

        void Resume();
    }
}
