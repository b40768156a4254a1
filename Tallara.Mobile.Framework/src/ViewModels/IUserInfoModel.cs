using System;
using System.IO;
using System.Threading.Tasks;

namespace Tallara.Mobile.ViewModels
{
    /// <summary>
    /// 用户信息模型
    /// </summary>
    public interface IUserInfoModel
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        string DisplayName { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        DateTime Birthday { get; set; }
        /// <summary>
        /// 性别。 需要符合<see cref="Core.Extensions.Gender"/>的取值
        /// </summary>
        string Gender { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        string RoleName { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        string InstitutionId { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        string InstitutionName { get; set; }
        /// <summary>
        /// 组织
        /// </summary>
        string UnitId { get; set; }
        /// <summary>
        /// 组织名称
        /// </summary>
        string UnitName { get; set; }
        /// <summary>
        /// 正在保存的头像数据ID，如果这个值是保存的最新头像，则内容与PortraitId相同，
        /// 但是当使用者使用Base64方式保存头像数据时，这个属性值将不等于PortraitId
        /// </summary>
        string PortraitId { get; set; }
        /// <summary>
        /// 头像数据
        /// </summary>
        string PortraitDataPackage { get; set; }
        /// <summary>
        /// 头像路径
        /// </summary>
        string PortraitPath { get; set; }
        /// <summary>
        /// 异步加载用户信息
        /// </summary>
        Task ReloadUserInfoAsync();
        /// <summary>
        /// 保存用户信息
        /// </summary>
        Task SaveAsync();
        /// <summary>
        /// 保存头像数据
        /// </summary>
        /// <param name="portraitId">头像的数据ID</param>
        /// <param name="dataPackage">头像数据</param>
        void SavePortrait(string portraitId, Stream dataPackage);
        /// <summary>
        /// 保存头像数据
        /// </summary>
        /// <param name="portraitId">头像的数据ID</param>
        /// <param name="fileUserAvatarDataPackage">头像数据</param>
        /// <remarks>
        /// 如果保存的数据时Base64编码，并同时需要保存PortraitId时使用
        /// </remarks>
        void SavePortrait(string portraitId, string fileUserAvatarDataPackage);
    }
}
