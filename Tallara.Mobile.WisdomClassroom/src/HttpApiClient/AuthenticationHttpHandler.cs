/*
 * Sits in the HTTP handler chain built by ModernHttpClientFactory. When a request that carried a
 * Cookie header gets 401, it clears the stored access token and asks IAuthenticationService to
 * refresh it. The semaphore makes concurrent 401s refresh one after another instead of all at
 * once. The original 401 response is still returned and the request is not retried, so the caller
 * must send it again.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;

namespace Tallara.Mobile.WisdomClassroom.HttpApiClient
{
    public class AuthenticationHttpHandler : DelegatingHandler
    {
        /// <summary>
        /// One permit, so only one refresh runs at a time across all requests through this handler.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        public AuthenticationHttpHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {
        }

        protected override async Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken);
            if (response.StatusCode == HttpStatusCode.Unauthorized && HasAuthorizationHeader(request))
            {
                return await HandleUnauthorizedResponseAsync(request, response, cancellationToken);
            }
            else
            {
                return response;
            }
        }

        private async Task<HttpResponseMessage> HandleUnauthorizedResponseAsync(HttpRequestMessage request,
            HttpResponseMessage response, CancellationToken cancellationToken)
        {
            // If cancelled while waiting, this throws before any refresh and the semaphore is not
            // taken.
            await _semaphore.WaitAsync(cancellationToken); 
            try
            {
                var tokenManager = DependencyResolver.Resolve<IAuthenticationService>();
                await HandleSessionExpiredAsync(tokenManager);
            }
            finally
            {
                _semaphore.Release();
            }

            return response;
        }

        private async Task HandleSessionExpiredAsync(IAuthenticationService tokenManager)
        {
            // The token is cleared before the refresh, so a refresh that fails leaves no stale
            // token in place.
            tokenManager.SetAccessToken(null);
            await tokenManager.RefreshAccessToken();
        }

        /// <summary>
        /// A request counts as authenticated when it carries a Cookie header. 401s on requests
        /// without one are passed through untouched.
        /// </summary>
        private static bool HasAuthorizationHeader(HttpRequestMessage request)
        {
            if (!request.Headers.Contains("Cookie"))
            {
                return false;
            }
            return true;
        }
    }
}
