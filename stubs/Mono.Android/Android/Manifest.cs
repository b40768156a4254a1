// Stands in for Android.Manifest and Android.Resource (Mono.Android): permission names and the framework's own ids.
namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string ChangeNetworkState = "android.permission.CHANGE_NETWORK_STATE";
            public const string AccessBackgroundLocation = "android.permission.ACCESS_BACKGROUND_LOCATION";
            public const string ChangeWifiState = "android.permission.CHANGE_WIFI_STATE";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string Camera = "android.permission.CAMERA";
            public const string WakeLock = "android.permission.WAKE_LOCK";
            public const string Internet = "android.permission.INTERNET";
        }
    }

    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
            public const int Content = 16908290;
        }
    }
}
