/*
 * Maps the classroom-link bridge events onto the classroom link service: starting and stopping the
 * link, subscribing and unsubscribing by a list of strings, reading status, restoring a session,
 * and joining or leaving a lesson. Join and TryRestore reach the service through the scope
 * service's ClassroomLinkService property, while the others resolve IClassroomLinkService
 * directly. Whether later events see the link started here therefore depends on both lookups
 * giving the same instance. Join selects an auto or manual mode on a wrapper before starting. Only
 * Join catches exceptions and reports them as failures; in the other handlers an exception leaves
 * HandleEvent without any callback being sent.
 */
using Tallara.Mobile.Core.Dependency;
using Tallara.MiniApp.Services;
using Tallara.MiniApp.Runtime;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Tallara.Mobile.Services;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    /// <summary>
    /// 开始课堂连接
    /// </summary>
    public class OnClassroomLinkJoinEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ClassroomLinkJoin";
        /// <summary>
        /// Runs synchronously and returns a completed task; the status sent back is read
        /// immediately after StartLink returns.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            IClassroomLinkScopeService classroomLinkScopeService = context.Resolve<IClassroomLinkScopeService>();

            try
            {
                var classroomLinkServiceWarpper = context.Resolve<IClassroomLinkServiceWarpper>();
                var option = Decode<ClassroomLinkOption>(content);
                // Mode 1 selects "auto"; any other value selects "manual".
                if (option.Mode == 1)
                {
                    // Use is called before the scope service's ClassroomLinkService is read and
                    // StartLink runs.
                    classroomLinkServiceWarpper.Use("auto");
                }
                else
                {
                    classroomLinkServiceWarpper.Use("manual");
                }
                var service = classroomLinkScopeService.ClassroomLinkService;
                service.StartLink(option);
                var statusInfo = service.GetStatus();
                Success(context, callbackId, statusInfo);
            }
            catch (Exception ex)
            {
                // Only the exception's message reaches the caller.
                Fail(context, callbackId, ex.Message);
            }
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// 结束连接（离开课堂）
    /// </summary>
    public class OnClassroomLinkLeaveEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ClassroomLinkLeave";
        /// <summary>
        /// Stops the link and replies with the status read after stopping.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var service = context.Resolve<IClassroomLinkService>();
            service.StopLink();
            var statusInfo = service.GetStatus();

            Success(context, callbackId, statusInfo);
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// 订阅课堂消息
    /// </summary>
    public class OnClassroomLinkSubscribeEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ClassroomLinkSubscribe";
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var service = context.Resolve<IClassroomLinkService>();
            // Content is a JSON array of strings that is passed to Subscribe as it is; the success
            // reply carries no data.
            var input = Decode<List<string>>(content);
            service.Subscribe(input);
            Success(context, callbackId, null);
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// 取消订阅课堂消息
    /// </summary>
    public class OnClassroomLinkUnsubscribeEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ClassroomLinkUnsubscribe";
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var service = context.Resolve<IClassroomLinkService>();
            // Content is a JSON array of strings, mirroring subscribe; the success reply carries
            // no data.
            var input = Decode<List<string>>(content);
            service.Unsubscribe(input);
            Success(context, callbackId, null);
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// 刷新课堂连接状态
    /// </summary>
    public class OnClassroomLinkRefreshStatusEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ClassroomLinkGetStatus";
        /// <summary>
        /// Answers the ClassroomLinkGetStatus event with the current status and does not call any
        /// method that changes the link.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var info = context.Resolve<IClassroomLinkService>().GetStatus();
            Success(context, callbackId, info);
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// 尝试恢复会话(如果 之前账号没有断开连接也退出APP；内存会话因故被释放 但实际连接尚存)
    /// </summary>
    public class OnClassroomLinkTryRestoreEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ClassroomLinkTryRestore";
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            // Whatever TryRestore returns is sent as success, even when it is null.
            var item = context.Resolve<IClassroomLinkScopeService>().ClassroomLinkService.TryRestore();
            Success(context, callbackId, item);
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// 加入课堂
    /// </summary>
    public class OnClassroomLinkJoinLessonEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ClassroomLinkJoinLesson";
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var service = context.Resolve<IClassroomLinkService>();
            var input = Decode<ClassroomInteractOption>(content);
            service.JoinLesson(input);
            // Replies by echoing the decoded lesson option, not a status.
            Success(context, callbackId, input);
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// 离开课堂
    /// </summary>
    public class OnClassroomLinkLeaveLessonEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ClassroomLinkLeaveLesson";
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var service = context.Resolve<IClassroomLinkService>();
            // Content is not read; leaving a lesson takes no arguments.
            service.LeaveLesson();
            Success(context, callbackId, null);
            return Task.CompletedTask;
        }
    }


}
