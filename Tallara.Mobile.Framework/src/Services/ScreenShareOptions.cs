namespace Tallara.Mobile.Services
{
    /// <summary>
    /// Settings for a screen-share session. Any value the caller leaves unset keeps its default.
    /// </summary>
    public class ScreenShareOptions
    {
        /// <summary>
        /// 共享源ip
        /// </summary>
        public string SourceHostname { get; set; }

        /// <summary>
        /// 共享类型
        /// </summary>
        public string SourceType { get; set; }

        /// <summary>
        /// 流序号
        /// </summary>
        public int StreamIndex { get; set; }

        /// <summary>
        /// 接受者名称
        /// </summary>
        public string ReceiveName { get; set; }

        /// <summary>
        /// 观看设备的ip
        /// </summary>
        public string ReceiveIp { get; set; }

        /// <summary>
        /// 观看设备的端口
        /// </summary>
        public int ReceivePort { get; set; }

        /// <summary>
        /// 客户端名称
        /// </summary>
        public string ClientName { get; set; }

        /// <summary>
        /// pin码
        /// </summary>
        public string PinPass { get; set; } = string.Empty;

        /// <summary>
        /// The default values are 1500000, SD resolution and Realtime play mode. PinPass defaults
        /// to an empty string, not null.
        /// </summary>
        public int ConfBitrate { get; set; } = 1500000;

        public ScreenShareResolutionLevel ConfResolution { get; set; } = ScreenShareResolutionLevel.SD;

        public ScreenSharePlayModeLevel ConfPlayMode { get; set; } = ScreenSharePlayModeLevel.Realtime;

    }
}
