using System.Collections.Generic;
using Tallara.Mobile.Services;
using Android.Content;
using Android.Runtime;
using Android.OS;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.InstantMessage
{
    /// <summary>
    /// 消息推送端口
    /// </summary>
    public interface IInstantMessageAndroidService
    {

        /// <summary>
        /// 停止服务
        /// </summary>
        void Stop();

        /// <summary>
        /// 订阅主题
        /// </summary>
        void Subscribe(IEnumerable<string> topics);

        /// <summary>
        /// 取消订阅
        /// </summary>
        void Unsubscribe(IEnumerable<string> topics);

        /// <summary>
        /// 发送消息
        /// </summary>
        void SendMessages(InstantMessageContent msgContent);

        /// <summary>
        /// 恢复服务
        /// </summary>
        void Resume();

        /// <summary>
        /// 暂停服务
        /// </summary>
        void Pause();
    }
}
