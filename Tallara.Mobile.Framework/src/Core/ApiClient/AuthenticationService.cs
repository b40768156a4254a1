/*
 * The token lives only in a field. Refreshing passes this service to the handler, so the handler
 * can store the new token with SetAccessToken.
 */
using Tallara.Mobile.Services;
using System.Threading.Tasks;

namespace Tallara.Mobile.Core.ApiClient
{
    /// <summary>
    /// Holds the platform access token in memory; refreshing is left to the app's handler.
    /// </summary>
    public class AuthenticationService : IAuthenticationService
    {
        private readonly AuthenticationHandlers Handlers;

        private string AccessToken;

        public AuthenticationService(AuthenticationHandlers handlers)
        {
            Handlers = handlers;
        }

        public bool IsAuthenticated => !string.IsNullOrEmpty(AccessToken);

        public string GetAccessToken()
        {
            return AccessToken;
        }

        public void SetAccessToken(string accessToken)
        {
            AccessToken = accessToken;
        }

        public Task RefreshAccessToken()
        {
            // Without a handler, or when the handler returns null, an already completed task comes
            // back and the token is unchanged.
            return Handlers.OnRefreshAccessToken?.Invoke(this) ?? Task.CompletedTask;
        }
    }
}
