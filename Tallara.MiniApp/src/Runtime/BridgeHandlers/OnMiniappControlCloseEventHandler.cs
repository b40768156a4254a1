/*
 * Handles miniapp lifecycle bridge events: closing the calling miniapp, closing another miniapp by
 * id, closing every running instance for a list of names, and locking the caller. Closing the
 * caller sends no reply, and a failure there is only logged. Close-by-name gathers one result per
 * instance, so a close that throws does not stop the rest.
 */
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.MiniApp.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    public class OnMiniappControlCloseEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "MiniappControlClose";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            try
            {
#pragma warning disable CS0618 // 类型或成员已过时
                // No callback is sent, whether the close succeeds or fails.
                context.Close();
#pragma warning restore CS0618 // 类型或成员已过时
            }
            catch (Exception ex)
            {
                Acr.UserDialogs.Infrastructure.Log.Debug("MiniappContext Runtime", ex.Message);
            }
            return Task.CompletedTask;
        }
    }
    public class OnMiniappControlRequestCloseEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "MiniappControlRequestClose";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            // Content must be a bare Guid string.
            var id = Guid.Parse(content);
            try
            {
                var miniappContext = context.Resolve<IMiniappManager>().Get(id);
                // An unknown id is not an error: nothing is closed, and success is still sent
                // unless the id is the caller's own.
                if (miniappContext != null)
                {
                    miniappContext.Close();
                }

                //这里要主动关闭，因为WebView也有可能卡死
                if (id != context.Id)
                {
                    Success(context, callbackId, null);
                }
            }
            catch (Exception ex)
            {
                Fail(context, callbackId, ex.Message);
            }
            return Task.CompletedTask;
        }
    }
    public class OnMiniappControlRequestCloseForNameEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "MiniappControlRequestCloseForName";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            try
            {
                // Content is a JSON array of miniapp names.
                var list = Decode<List<string>>(content);
                var miniappManager = context.Resolve<IMiniappManager>();
                var list2 = new List<MiniappInfoCloseOutput>();
                foreach (var item in list)
                {
                    // ToList takes a snapshot of the instances before closing them; for one name
                    // with two running instances, the reply holds two entries, each with its own
                    // success flag and error message.
                    foreach (var subItem in miniappManager.GetAll(item).ToList())
                    {
                        try
                        {
                            subItem.Close();
                            list2.Add(new MiniappInfoCloseOutput(subItem.Id, item, true));
                        }
                        catch (Exception ex)
                        {
                            list2.Add(new MiniappInfoCloseOutput(subItem.Id, item, false) { ErrorInfo = ex.Message });
                        }
                    }
                }
                Success(context, callbackId, list2);
            }
            catch (Exception ex)
            {
                Fail(context, callbackId, ex.Message);
            }
            return Task.CompletedTask;
        }
    }
    public class OnMiniappControlLockEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "MiniappControlLock";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            // Locks without any condition and replies success with no data; the content is not
            // read.
            context.ChangeLockStatus(true);
            Success(context, callbackId, null);
            return Task.CompletedTask;
        }
    }
}
