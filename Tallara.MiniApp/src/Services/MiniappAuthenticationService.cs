/*
 * Gives mini-apps one place to read and write the access token, on top of the classroom link and
 * the platform login. Writes reach only the classroom link, while reads fall back to the platform
 * token whenever the link's token is null or empty.
 */
using Tallara.Mobile.Services;

namespace Tallara.MiniApp.Services
{
    /// <summary>
    /// 小应用访问令牌：优先使用教室连接的令牌，没有时使用平台登录的令牌
    /// </summary>
    public class MiniappAuthenticationService : IMiniappAuthenticationService
    {
        private readonly IClassroomLinkService ClassroomLinkService;
        private readonly IAuthenticationService AuthenticationService;

        public MiniappAuthenticationService(IClassroomLinkService classroomLinkService, IAuthenticationService authenticationService)
        {
            ClassroomLinkService = classroomLinkService;
            AuthenticationService = authenticationService;
        }

        public void SetAccessToken(string token = null)
        {
            ClassroomLinkService.SetAccessToken(token);
        }

        public string GetAccessToken()
        {
            var token = ClassroomLinkService.GetAccessToken();
            return string.IsNullOrEmpty(token) ? AuthenticationService.GetAccessToken() : token;
        }
    }
}
