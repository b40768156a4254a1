// Stands in for Android.OS.Build and BuildVersionCodes (Mono.Android): the device's API level and maker, as the
// stand-in device is set up (AndroidDevice.SdkInt).
namespace Android.OS
{
    public static class Build
    {
        public static string Manufacturer => Android.StandIn.AndroidDevice.Current?.Manufacturer ?? "";

        public static string Model => Android.StandIn.AndroidDevice.Current?.Model ?? "";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => Android.StandIn.AndroidDevice.Current?.SdkInt ?? BuildVersionCodes.Q;

            public static string Release => ((int)SdkInt).ToString();
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19,
        Lollipop = 21,
        M = 23,
        N = 24,
        NMr1 = 25,
        O = 26,
        OMr1 = 27,
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
        SV2 = 32,
        Tiramisu = 33,
        UpsideDownCake = 34,
    }
}
