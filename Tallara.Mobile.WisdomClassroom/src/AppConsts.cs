/*
 * Holds the secure-storage key names used by startup, the token refresh handler and debug setup.
 * It also has a check for demo-mode device tokens and a settable delegate for user agreement text.
 */
using Tallara.Mobile.WisdomClassroom.Pages;
using System;

namespace Tallara.Mobile.WisdomClassroom
{
    public class AppConsts
    {
        public const string App_DebugModeSettingValue = "AppDebugModeSettingValue";

        /// <summary>
        /// 保存在设备安全存储区的Key。【平台访问令牌】
        /// </summary>
        public const string StorageKey_PlatformAccessToken = "PlatformAccessToken";

        /// <summary>
        /// 保存在设备安全存储区的Key。【平台设备令牌】
        /// </summary>
        public const string StorageKey_PlatformDeviceToken = "PlatformDeviceToken";

        /// <summary>
        /// 保存在设备安全存储区的Key。【平台相关性代码】
        /// </summary>
        public const string StorageKey_PlatformCorrelativeCode = "PlatformCorrelativeCode";

        /// <summary>
        /// True only when the token begins with "LocalDemo_"; null or empty tokens return false
        /// instead of throwing.
        /// </summary>
        public static bool IsLocalDemoMode(string platformDeviceToken)
        {
            if (string.IsNullOrEmpty(platformDeviceToken))
            {
                return false;
            }

            return platformDeviceToken.StartsWith("LocalDemo_");
        }

        /// <summary>
        /// Holds null until something assigns it, so invoking it before then fails.
        /// </summary>
        public static Func<string> ReadUserAgreementContent
        {
            get; set;
        }
    }
}
