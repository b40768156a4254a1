/*
 * Keeps one registry that maps bridge event names, lowercased, to their handlers. MiniappContext
 * looks up a handler here for each message the page sends.
 */
using Tallara.Mobile.Core.Dependency;
using System.Collections.Generic;

namespace Tallara.MiniApp.Runtime
{
    public class BridgeEventHandlerController : IBridgeEventHandlerController,ISingletonDependency
    {
        /// <summary>
        /// Every key is lowercased on add, remove and lookup, so "GetInfo" and "getinfo" share one
        /// entry.
        /// </summary>
        readonly Dictionary<string, IBridgeEventHandler> BridgeEventHandlers = new Dictionary<string, IBridgeEventHandler>();

        public BridgeEventHandlerController()
        {
        }

        public void AddHandler(IBridgeEventHandler handler)
        {
            // Dictionary.Add throws if a handler with the same lowercased name is already
            // registered.
            BridgeEventHandlers.Add(handler.EventName.ToLower(), handler);
        }

        public void RemoveHandler(string eventName)
        {
            if (string.IsNullOrEmpty(eventName))
            {
                return;
            }
            var key = eventName.ToLower();
            if (BridgeEventHandlers.ContainsKey(key))
            {
                BridgeEventHandlers.Remove(key);
            }
        }
        public IBridgeEventHandler Get(string eventName)
        {
            if (string.IsNullOrEmpty(eventName))
            {
                return null;
            }
            var key = eventName.ToLower();
            // Unknown or empty names return null, and MiniappContext then ignores the message.
            if (BridgeEventHandlers.ContainsKey(key))
            {
                return BridgeEventHandlers[key];
            }
            return null;
        }
    }
}
