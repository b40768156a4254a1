/*
 * Sends JSON requests from mini apps to the server WebAPI through one static FlurlClient, created
 * on first use and shared by all instances. Each request first reads the access token from
 * IMiniappAuthenticationService. GetClient then resets the client-wide headers to Accept,
 * User-Agent and, when a token exists, a TOKEN cookie, after which the request is built and sent.
 * Because these headers live on the shared client, every call rewrites them for its own token.
 */
using Flurl.Http;
using Tallara.Mobile.Core.ApiClient;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 小应用请求服务端 WebAPI 的客户端
    /// </summary>
    public class MiniappHttpClient : HttpApiClientBase, ISingletonDependency, IDisposable
    {
        /// <summary>
        /// 客户端的用户代理
        /// </summary>
        public const string UserAgent = "TallaraMobileApiClient/Miniapp";

        /// <summary>
        /// 获取或设置网络请求的超时时间，单位秒
        /// </summary>
        public static int? TimeoutSeconds { get; set; } = 10;

        private readonly IMiniappAuthenticationService AuthenticationService;
        /// <summary>
        /// Static, so every MiniappHttpClient instance uses this one client and its default
        /// headers.
        /// </summary>
        private static FlurlClient _client;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="authenticationService"></param>
        public MiniappHttpClient(IMiniappAuthenticationService authenticationService)
            : base()
        {
            AuthenticationService = authenticationService;
        }

        /// <summary>
        /// 发送请求
        /// </summary>
        /// <param name="endpoint">URL 的路径部分(如果 baseUrl 是 http://a.com/b，endpoint 是 /c/d，则URL是 http://a.com/b/c/d)</param>
        /// <param name="method">请求方法</param>
        /// <param name="inputData">要提交的数据</param>
        /// <param name="headers">附加的请求消息头</param>
        /// <returns></returns>
        public Task<IFlurlResponse> SendAsync(string endpoint, HttpMethod method, object inputData, Dictionary<string, string> headers)
        {
            var accessToken = AuthenticationService.GetAccessToken();

            // GetClient rewrites the client-wide headers for this token before the request is
            // created from the endpoint.
            var request = GetClient(accessToken).Request(endpoint);
            if (headers != null)
            {
                SetHeaders(accessToken);
                foreach (var header in headers)
                {
                    // Extra headers are attached to this request only, not to the shared client.
                    request.WithHeader(header.Key, header.Value);
                }
            }

            // inputData is serialized as the JSON body of a request using the given method.
            return request.SendJsonAsync(method, inputData);
        }

        /// <summary>
        /// 基类抽象方法的实现，获取客户端对象
        /// </summary>
        /// <param name="accessToken">访问令牌</param>
        /// <returns></returns>
        protected override FlurlClient GetClient(string accessToken)
        {
            if (_client == null)
            {
                CreateClient();
            }
            SetHeaders(accessToken);
            return _client;
        }

        /// <summary>
        /// 基类抽象方法的实现，获取访问令牌
        /// </summary>
        /// <returns></returns>
        protected override string GetAccessToken()
        {
            return AuthenticationService.GetAccessToken();
        }

        /// <summary>
        /// 创建客户端对象
        /// </summary>
        private static void CreateClient()
        {
            _client = new FlurlClient();
            // The "*" range makes Flurl accept every HTTP status without throwing, so a 4xx or 5xx
            // reply comes back as a response whose status callers must check.
            _client.Settings.AllowedHttpStatusRange = "*";
            // The timeout is read only here at creation, so changing TimeoutSeconds afterwards
            // does not affect the existing client. Setting it to null leaves the library default.
            if (TimeoutSeconds != null)
            {
                _client.WithTimeout(TimeoutSeconds.Value);
            }
        }

        /// <summary>
        /// 设置请求消息头
        /// </summary>
        /// <param name="accessToken"></param>
        private void SetHeaders(string accessToken)
        {
            // Both header collections are cleared so that a token from an earlier call cannot
            // remain on the shared client.
            _client.HttpClient.DefaultRequestHeaders.Clear();
            _client.Headers.Clear();
            _client.WithHeader("Accept", "application/json");
            _client.WithHeader("User-Agent", UserAgent);

            if (!string.IsNullOrEmpty(accessToken))
            {
                // For a token "abc" this sends "Cookie: TOKEN=abc". With a null or empty token no
                // cookie header is added.
                _client.WithHeader("Cookie", $"{"TOKEN"}={accessToken}");
            }
        }

        /// <summary>
        /// 销毁对象
        /// </summary>
        public void Dispose()
        {
            _client?.Dispose();
        }
    }
}
