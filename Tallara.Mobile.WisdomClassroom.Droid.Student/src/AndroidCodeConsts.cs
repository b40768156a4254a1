namespace Tallara.Mobile.WisdomClassroom.Droid
{
    /// <summary>
    /// Notification ids must stay distinct per service, or one foreground notification replaces the
    /// other; request codes 101 and 102 likewise must differ so activity results route correctly.
    /// UserRoleMode is mutable static state shared across the app and stays null until assigned.
    /// </summary>
    public class AndroidCodeConsts
    {
        /// <summary>
        /// 标签
        /// </summary>
        public const string TAG = "WisdomClassroom";

        /// <summary>
        /// 屏幕共享前台服务运行时的通知频道
        /// </summary>
        public const string SCREEN_SHARE_SERVICE_RUNNING_NOTIFICATION_CHANNEL_ID = "wisdomclassroom_screen";

        /// <summary>
        /// 屏幕共享前台服务运行时的通知ID
        /// </summary>
        public const int SCREEN_SHARE_SERVICE_RUNNING_NOTIFICATION_ID = 10000;

        /// <summary>
        /// 智慧课堂即时服务运行时的频道ID
        /// </summary>
        public const string INSTANT_MESSAGE_SERVICE_RUNNING_NOTIFICATION_CHANNEL_ID = "wisdomclassroom_message";

        /// <summary>
        /// 智慧课堂即时服务运行时的ID
        /// </summary>
        public const int INSTANT_MESSAGE_SERVICE_RUNNING_NOTIFICATION_ID = 10001;

        /// <summary>
        /// 华为扫一扫扫码请求码
        /// </summary>
        public const int REQUEST_CUSTOM_CODE_SCAN = 102;

        /// <summary>
        /// 屏幕投射请求码
        /// </summary>
        public const int SCREEN_SHARE_REQUEST_CODE = 101;

        /// <summary>
        /// 全局--角色
        /// </summary>
        public static string UserRoleMode { get; set; }
    }
}
