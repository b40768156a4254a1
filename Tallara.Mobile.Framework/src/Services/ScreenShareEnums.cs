namespace Tallara.Mobile.Services
{
    /// <summary>
    /// 屏幕投屏分辨率等级
    /// </summary>
    public enum ScreenShareResolutionLevel
    {
        /// <summary>
        /// 标清模式：1920×1440
        /// </summary>
        /// <remarks>
        /// 使用范围广、兼容性强的分辨率规格
        /// </remarks>
        SD = 1,
        /// <summary>
        /// 高清模式：2560×2048
        /// </summary>
        /// <remarks>
        /// 支持高清模式的视频显示清晰度极佳，但可能存在部分设备无法正常使用
        /// </remarks>
        HD,
        Level720p = SD,
        Level1080p = HD,
        UltraDefinition720 = SD,
        UltraDefinition1080 = HD
    }
    /// <summary>
    /// 屏幕投屏播放模式等级
    /// </summary>
    public enum ScreenSharePlayModeLevel
    {
        /// <summary>
        /// 实长模式：5500kbps
        /// </summary>
        /// <remarks>
        /// 最佳实时性，对网络带宽要求最高。适用于体育比赛和无延时画面展示
        /// </remarks>
        Realtime = 1,
        /// <summary>
        /// 流畅模式：3500kbps
        /// </summary>
        /// <remarks>
        /// 良好实时性，对网络带宽要求中等。适用于绝大多大数日常教学
        /// </remarks>
        Normal = 2,
        /// <summary>
        /// 动影模式：2000kbps
        /// </summary>
        /// <remarks>
        /// 良好的画面对比度，对网络带宽要求最低。适用于电影播放和动画展示
        /// </remarks>
        Media = 3,
        Smooth = Realtime,
        Balance = Normal,
        Clear = Media
    }
    /// <summary>
    /// 屏幕投屏的当前状态
    /// </summary>
    public enum ScreenShareStatus
    {
        /// <summary>
        /// 停止状态
        /// </summary>
        Stop = 0,
        /// <summary>
        /// 启动中状态
        /// </summary>
        Starting = 1,
        /// <summary>
        /// 运行状态
        /// </summary>
        Running = 2,
        Stoped = Stop,
        Waitting = Starting,
        Started = Running
    }
}
