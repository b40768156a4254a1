namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    public class ClassroomLinkStep
    {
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
    }
}
