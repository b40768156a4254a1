/*
 * Gathers app, device and display facts from Xamarin.Essentials into plain output objects, plus
 * the device serial taken from the secure storage service. The CPU ABI is not read from the
 * platform here: GetDeviceInfo copies the static CpuAbi, which stays null until some code assigns
 * it.
 */
using Tallara.Mobile.Core.Dependency;
using System;
using Xamarin.Essentials;

namespace Tallara.Mobile.Services
{
    public class SystemInfoService : ISystemInfoService, ISingletonDependency
    {
        /// <summary>
        /// Static, so one value is shared by every instance and must be set before GetDeviceInfo
        /// reads it.
        /// </summary>
        public static string CpuAbi { get; set; }

        public string GetDeviceSerialNumber()
        {
            // Resolves the storage service at call time and blocks on its async method, so a first
            // call can wait for a secure storage read and possibly a write.
            return DependencyResolver.Resolve<ISecureStorageService>().GetDeviceSerialNumberAsync().GetAwaiter().GetResult();
        }

        public AppInfoOutput GetAppInfo()
        {
            // Version becomes null when AppInfo.Version is null; VersionString is passed through
            // unchanged.
            return new AppInfoOutput()
            {
                Name = AppInfo.Name,
                PackageName = AppInfo.PackageName,
                Version = AppInfo.Version?.ToString(),
                VersionString = AppInfo.VersionString
            };
        }

        public DisplayInfo GetDeviceDisplay()
        {
            return DeviceDisplay.MainDisplayInfo;
        }

        public DeviceInfoOutput GetDeviceInfo()
        {
            // Idiom and Platform are turned into their text names with ToString, so the output
            // holds no Essentials types apart from what callers pass on.
            return new DeviceInfoOutput()
            {
                DeviceModel = DeviceInfo.Model,
                Manufacturer = DeviceInfo.Manufacturer,
                DeviceName = DeviceInfo.Name,
                OSVersion = DeviceInfo.VersionString,
                Idiom = DeviceInfo.Idiom.ToString(),
                Platform = DeviceInfo.Platform.ToString(),
                CpuAbi = CpuAbi
            };
        }
    }

    /// <summary>
    /// App信息
    /// </summary>
    public class AppInfoOutput
    {
        /// <summary>
        /// App名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// AppPackName
        /// </summary>
        public string PackageName { get; set; }
        /// <summary>
        /// App版本号
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// App版本名称
        /// </summary>
        public string VersionString { get; set; }
    }

    /// <summary>
    /// 设备信息
    /// </summary>
    public class DeviceInfoOutput
    {
        /// <summary>
        /// 型号
        /// 手机的型号
        /// </summary>
        public string DeviceModel { get; set; }
        /// <summary>
        /// 制造商
        /// 手机制造商的名称
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// 设备名称。在iOS上，这是用户分配的设备名称，以及此参数在Android上表示制造商和型号名称的组合，格式化为"Manufacturer Model"
        /// </summary>
        public string DeviceName { get; set; }
        /// <summary>
        /// 操作系统版本
        /// </summary>
        public string OSVersion { get; set; }
        /// <summary>
        /// 平台
        /// </summary>
        public string Platform { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public string Idiom { get; set; }
        /// <summary>
        /// Cpu架构
        /// </summary>
        public string CpuAbi { get; set; }
    }
}
