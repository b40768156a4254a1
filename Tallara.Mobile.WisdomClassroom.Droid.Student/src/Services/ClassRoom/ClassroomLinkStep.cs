/*
 * Integer step values for the classroom link. Values 0 to 11 form one ordered sequence in which
 * each action step is followed by its Finish step. Callers compare these values numerically: for
 * example, the status view treats StartMessageConnectCheckFinish (11) or any higher value as the
 * end of the link. The order and the numbers must therefore be kept.
 */
namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    public class ClassroomLinkStep
    {
        /// <summary>
        /// The link service handles None the same way as StartService, by starting the Android
        /// service.
        /// </summary>
        public const int None = 0;

        public const int StartService = 1;

        public const int StartServiceFinish = 2;

        public const int StartServiceConnect = 3;

        public const int StartServiceConnectFinish = 4;

        public const int StartWifiConnect = 5;

        public const int StartWifiConnectFinish = 6;

        public const int StartWifiCheck = 7;

        public const int StartWifiCheckFinish = 8;

        public const int StartMessageConnect = 9;

        public const int StartMessageConnectFinish = 10;

        public const int StartMessageConnectCheckFinish = 11;

        // The steps the in-process link services switch on; each equals the ClassroomLinkContext
        // step that ClassRoomContext reports when that step is reached.

        public const int CheckConnectTarget = ClassroomLinkContext.LINK_STEP_CONNECTING_WIFI;

        public const int TryConnectRouter = ClassroomLinkContext.LINK_STEP_WIFI_CONNECTED;

        public const int ConnectRouter = ClassroomLinkContext.LINK_STEP_CHECK_WIFI;

        public const int TryConnectTarget = ClassroomLinkContext.LINK_STEP_ROUTTABLE_READD_DONE;

        public const int SubscribeMessage = ClassroomLinkContext.LINK_STEP_CONNECTING_MESSAGE;

        public const int Connected = ClassroomLinkContext.LINK_STEP_MESSAGE_TURNEL_CHECKED;
    }
}
