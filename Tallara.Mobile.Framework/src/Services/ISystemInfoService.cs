using Tallara.Mobile.Core.Dependency;
using Xamarin.Essentials;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 系统信息服务
    /// </summary>
    public interface ISystemInfoService : ISingletonDependency
    {
        /// <summary>
        /// 获取设备唯一序列号
        /// </summary>
        /// <returns></returns>
        string GetDeviceSerialNumber();
        /// <summary>
        /// 获取当前应用信息
        /// </summary>
        /// <returns></returns>
        AppInfoOutput GetAppInfo();
        /// <summary>
        /// 获取当前设备显示信息
        /// </summary>
        /// <returns></returns>
        DisplayInfo GetDeviceDisplay();
        /// <summary>
        /// 获取当前手机设备信息
        /// </summary>
        /// <returns></returns>
        DeviceInfoOutput GetDeviceInfo();
    }
}
