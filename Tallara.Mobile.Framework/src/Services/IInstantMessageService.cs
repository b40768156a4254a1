using Tallara.Mobile.Core.Dependency;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 即时消息服务
    /// </summary>
    public interface IInstantMessageService : ISingletonDependency, IDisposable
    {
        /// <summary>
        /// 收到消息
        /// </summary>
        Action<InstantMessageContent> OnMessage { get; set; }
        /// <summary>
        /// 启动服务
        /// </summary>
        /// <param name="options">有访问权限的配置</param>
        /// <returns>如果启动成功,会返回启动成功的主机</returns>
        /// <exception cref="TallaraException">可以用于处理业务错误</exception>
        Task<InstantMessageStartResult> Start(InstantMessageStartOptions options);
        /// <summary>
        /// 停止服务
        /// </summary>
        Task Stop();
        /// <summary>
        /// 订阅消息
        /// </summary>
        /// <param name="topics"></param>
        Task Subscribe(IEnumerable<string> topics);
        /// <summary>
        /// 取消订阅
        /// </summary>
        /// <param name="topics"></param>
        Task Unsubscribe(IEnumerable<string> topics);
        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msgContent"></param>
        /// <returns></returns>
        Task SendMessages(InstantMessageContent msgContent);
        /// <summary>
        /// 恢复连接
        /// </summary>
        void Resume();
        /// <summary>
        /// 暂停连接
        /// </summary>
        void Pause();
    }
}
