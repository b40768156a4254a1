namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 用户角色名称获取器
    /// </summary>
    public interface IUserRoleGetter
    {
        /// <summary>
        /// 获取当前用户的角色名称
        /// </summary>
        /// <returns>无法获取角色则返回null</returns>
        string GetRoleName();
    }
}
