namespace Tallara.Mobile.Services
{
    /// <summary>
    /// Details of a Wi-Fi network. Any field is null until it is set.
    /// </summary>
    public class WifiNetworkDetail
    {
        /// <summary>
        /// Service Set Identifier
        /// </summary>
        public string SSID { get; set; }
        /// <summary>
        /// Basic Service Set Identifier
        /// </summary>
        public string BSSID { get; set; }
        /// <summary>
        /// ip地址
        /// </summary>
        public string IpAddress { get; set; }
    }
}
