/*
 * Registry of bridge event handlers keyed by event name, with add, lookup and removal.
 */
namespace Tallara.MiniApp.Runtime
{
    public interface IBridgeEventHandlerController
    {
        void AddHandler(IBridgeEventHandler handler);

        IBridgeEventHandler Get(string eventName);

        void RemoveHandler(string eventName);
    }
}
