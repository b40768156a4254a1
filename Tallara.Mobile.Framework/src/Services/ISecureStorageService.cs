using Tallara.Mobile.Core.Dependency;
using System.Threading.Tasks;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 安全存储服务
    /// </summary>
    public interface ISecureStorageService : ISingletonDependency
    {
        /// <summary>
        /// 移除存储的数据
        /// </summary>
        /// <returns></returns>
        Task RemoveAll();
        /// <summary>
        /// 移除数据
        /// </summary>
        /// <param name="key"></param>
        bool Remove(string key);
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        Task SetAsync(string key, string value);
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        Task<string> GetAsync(string key);
        /// <summary>
        /// 获取设备唯一序列号
        /// </summary>
        /// <returns></returns>
        Task<string> GetDeviceSerialNumberAsync();
    }
}
