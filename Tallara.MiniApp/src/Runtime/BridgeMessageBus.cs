/*
 * Carries messages both ways between native code and the miniapp's web page. Incoming calls arrive
 * through ReceiveMessage and go to OnMessage. Outgoing replies and app events are serialized to
 * JSON and wrapped in a self-invoking JavaScript snippet that calls a receiver function on the
 * page. The snippet is then passed to OnEvaluateJavascript for the host to run. The small classes
 * at the end are the shapes serialized into those snippets.
 */
using Newtonsoft.Json;
using System;

namespace Tallara.MiniApp.Runtime
{
    public class BridgeMessageBus
    {
        /// <summary>
        /// 小程序内执行回调代码的函数名称
        /// </summary>
        public const string ReceiveInvokeResultFunctionName = "window.miniappBridgeService.receiveInvokeResult";
        /// <summary>
        /// 小程序内执行应用事件通知的函数名称
        /// </summary>
        public const string ReceiveAppEventFunctionName = "window.miniappBridgeService.receiveAppEvent";
        /// <summary>
        /// 回调执行代码模板
        /// </summary>
        public const string CallbackJsTextTemplate = "(function(){{ try{{ {0}({1}); }}catch(e){{ console.log('Native callback invoke error! %o', e); }} }})();";

        /// <summary>
        /// 小程序上下文事件回调
        /// </summary>
        public Action<string, string, string> OnMessage { get; set; }

        /// <summary>
        /// 小程序上下文文脚本发送回调
        /// </summary>
        public Action<string> OnEvaluateJavascript { get; set; }

        /// <summary>
        /// 收到小程序消息
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="content"></param>
        /// <param name="callBackId"></param>
        public void ReceiveMessage(string eventName, string content, string callBackId)
        {
            // With no subscriber the message is dropped silently.
            OnMessage?.Invoke(eventName, content, callBackId);
        }

        /// <summary>
        /// 发送小程序调用回调函数结果
        /// </summary>
        /// <param name="callbackId"></param>
        /// <param name="content"></param>
        /// <param name="errorMessage"></param>
        public void SendMessage(string callbackId, object content, bool isSuccess = true, string errorMessage = null)
        {
            // For example, SendMessage("cb1", null, false, "boom") produces a script that calls
            // receiveInvokeResult with an object holding cb1, a null data content, a false success
            // flag and the text boom.
            var output = new BridgeMessageContentOutput()
            {
                CallbackId = callbackId,
                DataContent = content,
                Success = isSuccess,
                ErrorMessage = errorMessage
            };
            var script = BuildCallbackScript(output, ReceiveInvokeResultFunctionName);
            OnEvaluateJavascript?.Invoke(script);
        }

        /// <summary>
        /// 小程序应用事件通知
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="content"></param>
        public void SendAppEventMessage(string eventName, object content)
        {
            var output = new BridgeAppEventContentOutput()
            {
                EventName = eventName,
                DataContent = content,
            };
            var script = BuildCallbackScript(output, ReceiveAppEventFunctionName);
            OnEvaluateJavascript?.Invoke(script);
        }

        /// <summary>
        /// 创建消息通知脚本
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string CreateMessageNotifyScript(string eventName, object content)
        {
            // Builds the same app-event script as SendAppEventMessage but returns it instead of
            // sending it, so no bus instance is needed.
            var output = new BridgeAppEventContentOutput()
            {
                EventName = eventName,
                DataContent = content,
            };
            return BuildCallbackScript(output, ReceiveAppEventFunctionName);
        }

        /// <summary>
        /// 发送脚本
        /// </summary>
        /// <param name="script"></param>
        public void SendScript(string script)
        {
            OnEvaluateJavascript?.Invoke(script);
        }

        /// <summary>
        /// 构建回调脚本
        /// </summary>
        /// <param name="content"></param>
        /// <param name="receiveFunName"></param>
        /// <returns></returns>
        private static string BuildCallbackScript(object content, string receiveFunName)
        {
            // Uses the same MiniAppConsts settings as the handlers' Decode and Encode.
            var inputJsTxt = JsonConvert.SerializeObject(content, MiniAppConsts.JsonSerializerSettings);
            var resultJsTxt = string.Format(CallbackJsTextTemplate, receiveFunName, inputJsTxt);
            return resultJsTxt;
        }
    }
    /// <summary>
    /// 小程序桥接消息输入内容
    /// </summary>
    public class BridgeMessageContentInput<T>
    {
        public string CallbackId { get; set; }
        public T DataContent { get; set; }
    }
    /// <summary>
    /// 小程序桥接消息输出内容
    /// </summary>
    public class BridgeMessageContentOutput
    {
        /// <summary>
        /// Serialized as the single argument of receiveInvokeResult. Fail sends it with Success
        /// false, null DataContent and the error text.
        /// </summary>
        public string CallbackId { get; set; }
        public object DataContent { get; set; }
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }
    /// <summary>
    /// 小程序桥接应用事件内容
    /// </summary>
    public class BridgeAppEventContentOutput
    {
        /// <summary>
        /// Serialized as the single argument of receiveAppEvent.
        /// </summary>
        public string EventName { get; set; }
        public object DataContent { get; set; }
    }
}
