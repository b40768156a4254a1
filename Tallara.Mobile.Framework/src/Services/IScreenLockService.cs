using Tallara.Mobile.Core.Dependency;
using System;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 屏幕锁定状态管理
    /// </summary>
    public interface IScreenLockService : ISingletonDependency, IDisposable
    {
        /// <summary>
        /// 是否激活
        /// </summary>
        bool IsActivated { get; }
        /// <summary>
        /// 激活
        /// </summary>
        void Activate();
        /// <summary>
        /// 取消激活
        /// </summary>
        void Unactivate();
    }
}
