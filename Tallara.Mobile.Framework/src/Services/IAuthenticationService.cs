using System.Threading.Tasks;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// The platform access token of the signed-in user.
    /// </summary>
    public interface IAuthenticationService
    {
        bool IsAuthenticated { get; }

        string GetAccessToken();

        void SetAccessToken(string accessToken);

        Task RefreshAccessToken();
    }
}
