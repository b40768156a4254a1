// Stands in for the OkHttp Java binding (OkHttpClient, Request, Call, Response, ResponseBody):
// a synchronous request over HttpClient. A failed connection throws; any HTTP status is a response.
using System;
using System.Collections.Generic;
using System.Net.Http;
using Java.Util.Concurrent;

namespace OkHttp
{
    public class OkHttpClient
    {
        internal TimeSpan ConnectTimeout { get; private set; } = TimeSpan.FromSeconds(10);

        public void SetConnectTimeout(long timeout, TimeUnit unit)
        {
            ConnectTimeout = TimeSpan.FromMilliseconds(unit.ToMillis(timeout));
        }

        public Call NewCall(Request request) => new Call(this, request);
    }

    public class Request
    {
        internal string Url { get; private set; }
        internal HttpMethod Method { get; private set; } = HttpMethod.Get;
        internal List<KeyValuePair<string, string>> Headers { get; } = new List<KeyValuePair<string, string>>();

        public class Builder
        {
            private readonly Request Request = new Request();

            public Builder Url(string url) { Request.Url = url; return this; }
            public Builder Get() { Request.Method = HttpMethod.Get; return this; }
            public Builder AddHeader(string name, string value) { Request.Headers.Add(new KeyValuePair<string, string>(name, value)); return this; }
            /// <summary>
            /// OkHttp's build throws when no URL was set and returns a new Request, while this one
            /// hands back the builder's own instance, so later builder calls still change it.
            /// </summary>
            public Request Build() => Request;
        }
    }

    public class Call
    {
        private readonly OkHttpClient Client;
        private readonly Request Request;

        internal Call(OkHttpClient client, Request request)
        {
            Client = client;
            Request = request;
        }

        /// <summary>
        /// OkHttp throws when a Call is executed a second time, but this stub sends the request
        /// again on each call.
        /// </summary>
        public Response Execute()
        {
            using (var http = new HttpClient(new SocketsHttpHandler { ConnectTimeout = Client.ConnectTimeout }))
            using (var message = new HttpRequestMessage(Request.Method, Request.Url))
            {
                foreach (var header in Request.Headers)
                {
                    message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
                using (var response = http.Send(message))
                {
                    return new Response(new ResponseBody(response.Content.ReadAsStringAsync().GetAwaiter().GetResult()));
                }
            }
        }
    }

    public class Response
    {
        private readonly ResponseBody ResponseBody;

        internal Response(ResponseBody body)
        {
            ResponseBody = body;
        }

        public ResponseBody Body() => ResponseBody;
    }

    public class ResponseBody
    {
        private readonly string Content;

        internal ResponseBody(string content)
        {
            Content = content;
        }

        public string String() => Content;
    }
}
