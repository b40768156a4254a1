/*
 * Handler that passes every Message to a delegate, acting as the dispatch target of the service's
 * Messenger.
 */
using Android.OS;
using System;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    public class ClassRoomServerMessageHandler : Handler
    {
        public ClassRoomServerMessageHandler(Action<Message> onMessage)
        {
            OnMessage = onMessage;
        }

        /// <summary>
        /// 消息处理函数
        /// </summary>
        public Action<Message> OnMessage { get; set; }

        /// <summary>
        /// Messages are silently dropped when OnMessage is null.
        /// </summary>
        public override void HandleMessage(Message msg)
        {
            OnMessage?.Invoke(msg);
        }
    }
}
