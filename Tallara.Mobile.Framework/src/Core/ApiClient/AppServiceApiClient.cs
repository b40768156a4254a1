using Flurl.Http;
using Tallara.Mobile.Services;

namespace Tallara.Mobile.Core.ApiClient
{
    /// <summary>
    /// Client of the school platform's API. URLs are absolute; the platform token travels as the
    /// TOKEN cookie, and only when there is one (a request with a Cookie counts as authenticated).
    /// </summary>
    public class AppServiceApiClient : HttpApiClientBase
    {
        public const string UserAgent = "TallaraMobileApiClient";

        private readonly IAuthenticationService AuthenticationService;

        private readonly FlurlClient Client = new FlurlClient();

        public AppServiceApiClient(IAuthenticationService authenticationService)
        {
            AuthenticationService = authenticationService;
        }

        protected override FlurlClient GetClient(string accessToken)
        {
            Client.WithHeader("Accept", "application/json");
            Client.WithHeader("User-Agent", UserAgent);
            if (string.IsNullOrEmpty(accessToken))
            {
                Client.Headers.Remove("Cookie");
            }
            else
            {
                Client.WithHeader("Cookie", $"TOKEN={accessToken}");
            }
            return Client;
        }

        protected override string GetAccessToken()
        {
            return AuthenticationService.GetAccessToken();
        }
    }
}
