/*
 * Serves the mini app's "AccessToken" bridge event. It decodes the JSON arguments and uses the
 * Action text to either read the token from the resolved IClassroomLinkService and return it, or
 * store the supplied Token there. It answers through the base class Success or Fail calls keyed by
 * callbackId.
 */
using Tallara.Mobile.Services;
using System;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    /// <summary>
    /// 旧蟹小应用运行时桥接事件处理器
    /// </summary>
    public class OnAccessTokenEventHandler : BridgeEventHandlerBase
    {
        /// <summary>
        /// 处理的事件名称
        /// </summary>
        public override string EventName => "AccessToken";

        /// <summary>
        /// 桥接事件处理方法
        /// </summary>
        /// <param name="context">小应用运行时上下文</param>
        /// <param name="content">小应用传来的经过JSON编码的参数备份文本</param>
        /// <param name="callbackId">方法执行的回调函数编号</param>
        /// <returns></returns>
        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var classroomLinkService = context.Resolve<IClassroomLinkService>();

            // Decoding runs before the try block, so an exception thrown here leaves HandleEvent
            // instead of being reported through Fail.
            var eventInput = Decode<AccessTokenInput>(content);
            try
            {
                // Action is matched without regard to case: "get", "Get" and "GET" all reach the
                // GET branch. A null or empty Action becomes an empty string and falls to the
                // default Fail.
                switch ((string.IsNullOrEmpty(eventInput.Action) ? string.Empty : eventInput.Action).ToUpper())
                {
                    case "GET":
                        {
                            var accessToken = classroomLinkService.GetAccessToken();
                            Success(context, callbackId, accessToken);
                            break;
                        }
                    case "SET":
                        {
                            // Token is passed to the service as decoded, even when it is null, and
                            // the reply to SET carries no payload.
                            classroomLinkService.SetAccessToken(eventInput.Token);
                            Success(context, callbackId, null);
                            break;
                        }
                    default:
                        Fail(context, callbackId, "无效的操作");
                        break;
                }

            }
            catch (Exception ex)
            {
                // Any exception from the service reaches the mini app as its message, through the
                // same callbackId.
                Fail(context, callbackId, ex.Message);
            }
        }

        /// <summary>
        /// “AccessToken”事件的输入参数
        /// </summary>
        public class AccessTokenInput
        {
            /// <summary>
            /// 获取或设置操作类型和子事件名称："Get" or "Set"
            /// </summary>
            public string Action { get; set; }

            /// <summary>
            /// 获取或设置当 Action="Set" 时设置的 AccessToken 令牌值
            /// </summary>
            public string Token { get; set; }
        }
    }
}
