/*
 * Every request starts in CreateRequest, which reads the current token from the subclass and then
 * asks it for a client prepared for that token, so a token changed between calls is used from the
 * next request. The helpers add headers and query parameters to that request and send any body as
 * JSON. The generic forms deserialize the JSON reply into T and take no headers argument.
 */
using Flurl.Http;
using System.Threading.Tasks;

namespace Tallara.Mobile.Core.ApiClient
{
    /// <summary>
    /// JSON requests on the client the subclass gives for the current access token.
    /// </summary>
    public abstract class HttpApiClientBase
    {
        protected HttpApiClientBase()
        {
        }

        protected abstract FlurlClient GetClient(string accessToken);

        protected abstract string GetAccessToken();

        public IFlurlRequest CreateRequest(string url)
        {
            // The token is read on each call and not cached. In AppServiceApiClient both steps act
            // on one shared client, so its header changes carry over to later requests.
            return GetClient(GetAccessToken()).Request(url);
        }

        public Task<IFlurlResponse> GetAsync(string url, object query = null, object headers = null)
        {
            return CreateRequest(url).WithHeaders(headers).SetQueryParams(query).GetAsync();
        }

        public Task<T> GetAsync<T>(string url, object query = null)
        {
            return CreateRequest(url).SetQueryParams(query).GetJsonAsync<T>();
        }

        public Task<IFlurlResponse> PostAsync(string url, object data = null, object query = null, object headers = null)
        {
            return CreateRequest(url).WithHeaders(headers).SetQueryParams(query).PostJsonAsync(data);
        }

        public Task<IFlurlResponse> PutAsync(string url, object data = null, object query = null, object headers = null)
        {
            return CreateRequest(url).WithHeaders(headers).SetQueryParams(query).PutJsonAsync(data);
        }

        public Task<T> PutAsync<T>(string url, object data = null, object query = null)
        {
            return CreateRequest(url).SetQueryParams(query).PutJsonAsync(data).ReceiveJson<T>();
        }

        public Task<IFlurlResponse> DeleteAsync(string url, object query = null, object headers = null)
        {
            return CreateRequest(url).WithHeaders(headers).SetQueryParams(query).DeleteAsync();
        }
    }
}
