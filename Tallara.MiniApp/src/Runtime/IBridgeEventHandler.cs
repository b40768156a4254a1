/*
 * Handles one named bridge event for a mini-app context, given the message content and a callback
 * id.
 */
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime
{
    public interface IBridgeEventHandler
    {
        string EventName { get; }

        Task HandleEvent(IMiniappContext context, string content, string callbackId);
    }
}
