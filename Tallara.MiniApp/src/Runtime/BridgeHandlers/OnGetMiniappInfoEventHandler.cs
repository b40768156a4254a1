/*
 * Answers the GetMiniappInfo bridge event with the calling context's id, its info name and whether
 * its bootstrap succeeded; the request content is not read.
 */
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    public class OnGetMiniappInfoEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "GetMiniappInfo";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            Success(context, callbackId, new MiniappInfoOutput(context.Id, context.Info.Name, context.BootstrapSuccess));
            return Task.CompletedTask;
        }
    }
}
