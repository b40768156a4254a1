// Stands in for Android.OS.Build and BuildVersionCodes (Mono.Android): the device's API level and maker, as the
// stand-in device is set up (AndroidDevice.SdkInt); its ABI is the machine's process architecture.
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.OS
{
    public static class Build
    {
        public static string Manufacturer => Android.StandIn.AndroidDevice.Current?.Manufacturer ?? "";

        public static string Model => Android.StandIn.AndroidDevice.Current?.Model ?? "";

        public static IList<string> SupportedAbis => new[]
        {
            RuntimeInformation.ProcessArchitecture switch
            {
                Architecture.Arm64 => "arm64-v8a",
                Architecture.Arm => "armeabi-v7a",
                Architecture.X86 => "x86",
                _ => "x86_64",
            }
        };

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => Android.StandIn.AndroidDevice.Current?.SdkInt ?? BuildVersionCodes.Q;

            /// <summary>The Android release of the API level, e.g. "11" for API 30.</summary>
            public static string Release => SdkInt switch
            {
                BuildVersionCodes.Kitkat => "4.4",
                BuildVersionCodes.Lollipop => "5.0",
                BuildVersionCodes.M => "6.0",
                BuildVersionCodes.N => "7.0",
                BuildVersionCodes.NMr1 => "7.1",
                BuildVersionCodes.O => "8.0",
                BuildVersionCodes.OMr1 => "8.1",
                BuildVersionCodes.SV2 => "12",
                _ => ((int)SdkInt - (SdkInt > BuildVersionCodes.SV2 ? 20 : 19)).ToString(),
            };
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
