using Tallara.Mobile.Services;
using System;
using System.Threading.Tasks;

namespace Tallara.Mobile.Core.ApiClient
{
    /// <summary>
    /// The app's handlers for the authentication service: how to get a new access token.
    /// </summary>
    public class AuthenticationHandlers
    {
        public Func<IAuthenticationService, Task> OnRefreshAccessToken { get; set; }
    }
}
