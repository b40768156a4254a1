namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 连接wifi选项
    /// </summary>
    public class ConnectWifiOptions
    {
        /// <summary>
        /// SSID
        /// </summary>
        public string Ssid { get; set; }
        /// <summary>
        /// WIFI密码
        /// </summary>
        public string Passphrase { get; set; }
        /// <summary>
        /// 加密方式
        /// </summary>
        public string Security { get; set; }
        /// <summary>
        /// 连接方式 1-android10
        /// </summary>
        public int Mode { get; set; }
    }
}
