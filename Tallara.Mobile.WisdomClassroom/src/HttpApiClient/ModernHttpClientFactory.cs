/*
 * A Flurl client factory whose handlers decompress gzip and deflate, keep cookies, and pass every
 * response through AuthenticationHttpHandler, so a 401 starts a token refresh.
 */
using System.Net;
using System.Net.Http;
using Flurl.Http;
using Flurl.Http.Configuration;
using Newtonsoft.Json;

namespace Tallara.Mobile.WisdomClassroom.HttpApiClient
{
    public class ModernHttpClientFactory : DefaultHttpClientFactory
    {
        public override HttpMessageHandler CreateMessageHandler()
        {
            return new AuthenticationHttpHandler(new HttpClientHandler
            {
                AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip,
                UseCookies = true
            });
        }
    }
}
