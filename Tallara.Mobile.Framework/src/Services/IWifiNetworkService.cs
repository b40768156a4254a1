using Tallara.Mobile.Core.Dependency;
using System;
using System.Threading.Tasks;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 无线网络连接服务
    /// </summary>
    public interface IWifiNetworkService : ISingletonDependency, IDisposable
    {
        /// <summary>
        /// 无线连接的最大超时时间
        /// </summary>
        int WifiConnectTimeoutSeconds { get; set; }
        /// <summary>
        /// 当前是否开启无线连接
        /// </summary>
        /// <returns></returns>
        bool HasWifiEnabled();
        /// <summary>
        /// 获取无线连接
        /// </summary>
        /// <returns></returns>
        WifiNetworkDetail GetDetail();
        /// <summary>
        /// 连接无线网络
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        Task<WifiNetworkDetail> ConnectWifi(ConnectWifiOptions options);
        /// <summary>
        /// 断开无线连接
        /// </summary>
        /// <param name="ssid"></param>
        Task DisconnectWifi(string ssid);
        /// <summary>
        /// 无线连接状态改变的通知
        /// </summary>
        event EventHandler<WifiStateChangedEventArgs> WifiStateChanged;
    }
}
