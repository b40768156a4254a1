using Tallara.Mobile.Core.Dependency;
using System;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 屏幕投屏服务
    /// </summary>
    public interface IScreenShareService : ISingletonDependency, IDisposable
    {
        /// <summary>
        /// 获取当前状态
        /// </summary>
        ScreenShareStatus GetStatus();
        /// <summary>
        /// 开始推送
        /// </summary>
        void Start(ScreenShareOptions options);
        /// <summary>
        /// 停止推送
        /// </summary>
        void Stop();
    }
}
