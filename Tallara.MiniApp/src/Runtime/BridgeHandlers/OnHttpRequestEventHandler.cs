/*
 * Performs an HTTP request for the miniapp through MiniappHttpClient and returns the status code,
 * headers and body as text. The method name selects GET, POST, PUT or DELETE, and any other method
 * fails. A response with a non-success status fails with its body as the message unless
 * AllowAllStatusCode is set, and a 401 also triggers an access token refresh before failing. Every
 * exception, Flurl errors included, ends in the outer catch and is reported by its message.
 */
using Flurl.Http;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.MiniApp.Runtime;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    public class OnHttpRequestEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "HttpRequest";

        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            try
            {
                var input = Decode<HttpRequestInput>(content);
                var h = context.Resolve<MiniappHttpClient>();
                Task<IFlurlResponse> responseTask;
                // Upper-cased, so "get" also works; a null Method throws here and ends as a
                // failure in the outer catch.
                switch (input.Method.ToUpper())
                {
                    case "GET":
                        responseTask = h.GetAsync(input.Url, input.QueryParameters, input.Header);
                        break;
                    case "POST":
                        responseTask = h.PostAsync(input.Url, input.Data, input.QueryParameters, input.Header);
                        break;
                    case "PUT":
                        responseTask = h.PutAsync(input.Url, input.Data, input.QueryParameters, input.Header);
                        break;
                    case "DELETE":
                        responseTask = h.DeleteAsync(input.Url, input.QueryParameters, input.Header);
                        break;
                    default:
                        throw new Exception($"不支持的 Method {input.Method}");
                }
                try
                {
                    // ReceiveString on the same task awaits the already-completed request and
                    // reads its body, so the request is sent only once.
                    var response = await responseTask;
                    var responseBody = await responseTask.ReceiveString();
                    // Success needs AllowAllStatusCode or a 2xx status; for example, a 404 with
                    // AllowAllStatusCode false fails with the body text.
                    if (input.AllowAllStatusCode || response.ResponseMessage.IsSuccessStatusCode)
                    {
                        var header = new Dictionary<string, string>();
                        foreach (var item in response.Headers)
                        {
                            // Assigning by name means a later header entry with the same name
                            // replaces an earlier one in the dictionary.
                            header[item.Name] = string.Join(";", item.Value);
                        }
                        var output = new HttpRequestOutput()
                        {
                            StatusCode = response.StatusCode,
                            Header = header,
                            Data = responseBody
                        };
                        Success(context, callbackId, output);
                    }
                    else
                    {
                        //token 过期处理
                        if(response.StatusCode == 401)
                        {
                           // The refresh service comes from the global DependencyResolver, not the
                           // context; the request is not retried, and the caller still gets the
                           // failure.
                           await DependencyResolver.Resolve<IAuthenticationService>().RefreshAccessToken();
                            Fail(context, callbackId, responseBody);
                        }
                        else
                        {
                            Fail(context, callbackId, responseBody);
                        }
                        
                    }
                }
                catch (FlurlHttpException flurlError)
                {
                    // Written to the console, then rethrown to the outer catch.
                    System.Console.WriteLine(flurlError);
                    throw flurlError;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                Fail(context, callbackId, ex.Message);
            }

        }
    }
    /// <summary>
    /// Data is sent as the body only for POST and PUT; QueryParameters and Header are passed with
    /// every method.
    /// </summary>
    public class HttpRequestInput
    {
        public string Url { get; set; }
        public object Data { get; set; }
        public Dictionary<string, object> QueryParameters { get; set; }
        public Dictionary<string, string> Header { get; set; }
        public string Method { get; set; }
        public bool AllowAllStatusCode { get; set; }
    }
    /// <summary>
    /// Header holds one joined string per header name.
    /// </summary>
    public class HttpRequestOutput
    {
        public string Data { get; set; }
        public int StatusCode { get; set; }
        public object Header { get; set; }
    }
}
