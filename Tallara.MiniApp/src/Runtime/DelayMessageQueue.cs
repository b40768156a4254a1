/*
 * Buffers string messages in arrival order and hands them to OnMessage. Messages are held back
 * while the queue is paused or while no receiver is set. Pause and Resume toggle delivery, and
 * Resume drains whatever has built up.
 */
using System;
using System.Collections.Generic;
using static System.TallaraConsole;

namespace Tallara.MiniApp.Runtime
{
    public class DelayMessageQueue
    {
        Queue<string> List = new Queue<string>();

        private bool IsPaused = false;

        public void Pause()
        {
            if ( IsPaused == false )
            {
                WriteLine("小程序上下文管理器 MiniappRunningStatusChanged DelayMessageQueue 消息处理-暂停");
                IsPaused = true;
            }
        }
        public void Resume()
        {
            if ( IsPaused )
            {
                WriteLine("小程序上下文管理器 MiniappRunningStatusChanged DelayMessageQueue 消息处理-恢复");
                IsPaused = false;
                // Flushes the backlog collected while paused.
                InvokeSend();
            }
        }

        public Action<string> OnMessage { get; set; }

        public void Send(string message)
        {
            List.Enqueue(message);

            // Assigning OnMessage alone does not drain the queue. Buffered messages go out on the
            // next Send or Resume.
            InvokeSend();
        }

        private void InvokeSend()
        {
            if (OnMessage == null || IsPaused == true)
            {
                return;
            }
            // Drains until empty, so messages added from inside OnMessage are delivered in the
            // same pass.
            while (List.Count > 0)
            {
                var message = List.Dequeue();
                OnMessage(message);
            }
        }
    }
}
