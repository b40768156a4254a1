namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 迷你应用身份标识服务
    /// </summary>
    public interface IMiniappAuthenticationService
    {
        /// <summary>
        /// 设置访问令牌
        /// </summary>
        /// <param name="token">令牌。如果为null，则表示移除访问令牌</param>
        void SetAccessToken(string token = null);
        /// <summary>
        /// 获取访问令牌
        /// </summary>
        /// <returns></returns>
        string GetAccessToken();
    }
}
