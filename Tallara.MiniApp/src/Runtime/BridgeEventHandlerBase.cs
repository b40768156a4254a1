/*
 * Gives bridge event handlers a shared base. Subclasses supply an event name and a handler method,
 * and use the helpers here for two things: replying to a callback id through the context's
 * BridgeBus, and converting JSON payloads with the shared MiniAppConsts serializer settings. Both
 * reply helpers end in BridgeMessageBus.SendMessage, and neither lets an error escape to the
 * caller.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime
{
    public abstract class BridgeEventHandlerBase : IBridgeEventHandler
    {
        /// <summary>
        /// BridgeEventHandlerController registers the handler under this name lowercased, so the
        /// name matches regardless of case.
        /// </summary>
        public abstract string EventName { get; }
        /// <summary>
        /// MiniappContext.OnMessage calls this without awaiting the returned task.
        /// </summary>
        public abstract Task HandleEvent(IMiniappContext context, string content, string callbackId);

        /// <summary>
        /// 发送成功消息
        /// </summary>
        /// <param name="context"></param>
        /// <param name="callbackId"></param>
        /// <param name="content"></param>
        public void Success(IMiniappContext context, string callbackId, object content)
        {
            // An empty callback id means the page expects no reply, so nothing is sent.
            if (string.IsNullOrEmpty(callbackId))
            {
                return;
            }
            try
            {
                // A null context, or a context whose BridgeBus was cleared by Dispose, makes this
                // a no-op. Any exception thrown while sending is swallowed.
                context?.BridgeBus?.SendMessage(callbackId, content);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 发送失败消息
        /// </summary>
        /// <param name="context"></param>
        /// <param name="callbackId"></param>
        /// <param name="errorMsg"></param>
        public void Fail(IMiniappContext context, string callbackId, string errorMsg)
        {
            if (string.IsNullOrEmpty(callbackId))
            {
                return;
            }
            try
            {
                // The reply carries no data, a false success flag and the error text.
                context?.BridgeBus?.SendMessage(callbackId, null, false, errorMsg);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 解码输入数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <returns></returns>
        public T Decode<T>(string input) where T : class
        {
            // Empty input yields null instead of a deserialization error.
            if ( string.IsNullOrEmpty(input) )
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(input, MiniAppConsts.JsonSerializerSettings);
        }
        /// <summary>
        /// 编码输出数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string Encode(object input)
        {
            if ( input==null )
            {
                return null;
            }
            return JsonConvert.SerializeObject(input, MiniAppConsts.JsonSerializerSettings);
        }
    }
}
