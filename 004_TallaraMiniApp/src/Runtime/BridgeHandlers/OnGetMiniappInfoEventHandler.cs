using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    public class OnGetMiniappInfoEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "GetMiniappInfo";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            // Returns a fixed object rather than real user data, and replies through SendMessage
            // directly instead of Success.
            context.BridgeBus.SendMessage(callbackId, new { UserId = "demo.user", UserName = "演示用户", Age = 170 }, true, null);
            return Task.CompletedTask;
        }
    }
}
