/*
 * Opens a local file for the LocalFileOpener bridge event. The content string is a temp file
 * manager value that Get maps back to the real path, which is handed to the platform file opener;
 * an exception while opening becomes a failure.
 */
using Tallara.Mobile.Services;
using Tallara.MiniApp.Runtime;
using System;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    public class OnLocalFileOpenerEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "LocalFileOpener";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            IMiniappTempFileManager miniappTempFileManager = context.Resolve<IMiniappTempFileManager>();
            var localFileOpener=context.Resolve<ILocalFileOpener>();
            var path = miniappTempFileManager.Get(content);
            try
            {
                localFileOpener.Open(path);
                // The reply carries the real path returned by Get, not the value the caller sent.
                Success(context, callbackId, path);
            }catch(Exception ex)
            {
                Fail(context, callbackId, ex.Message);
            }
 
            return Task.CompletedTask;
        }
    }
}
