/*
 * Gives the Android side its own names for seven ClassroomLinkStep values. Each is a const alias,
 * so it compiles to the same number and compares equal with the member it names.
 */
namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    /// <summary>
    /// The link steps ClassRoomContext reports; they are the ClassroomLinkStep values from 5 to 11.
    /// </summary>
    public static class ClassroomLinkContext
    {
        public const int LINK_STEP_CONNECTING_WIFI = ClassroomLinkStep.StartWifiConnect;

        public const int LINK_STEP_WIFI_CONNECTED = ClassroomLinkStep.StartWifiConnectFinish;

        public const int LINK_STEP_CHECK_WIFI = ClassroomLinkStep.StartWifiCheck;

        /// <summary>
        /// Its value is StartWifiCheckFinish, the end of the Wi-Fi check, not a step of its own.
        /// </summary>
        public const int LINK_STEP_ROUTTABLE_READD_DONE = ClassroomLinkStep.StartWifiCheckFinish;

        public const int LINK_STEP_CONNECTING_MESSAGE = ClassroomLinkStep.StartMessageConnect;

        public const int LINK_STEP_MESSAGE_CONNTECTED = ClassroomLinkStep.StartMessageConnectFinish;

        public const int LINK_STEP_MESSAGE_TURNEL_CHECKED = ClassroomLinkStep.StartMessageConnectCheckFinish;
    }
}
