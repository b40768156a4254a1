using System;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 链接状态改变事件参数
    /// </summary>
    public class WifiStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 是否已经连接
        /// </summary>
        public bool IsConnected { get; set; }
        /// <summary>
        /// 状态详情
        /// </summary>
        public string StateDetail { get; set; }
        /// <summary>
        /// ssid
        /// </summary>
        public string Name { get; set; }
    }
}
