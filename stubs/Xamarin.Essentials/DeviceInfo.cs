// Stands in for Xamarin.Essentials DeviceInfo, DeviceDisplay, AppInfo, Connectivity, Launcher and Clipboard on the stand-in Android device.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        private readonly string name;

        private DevicePlatform(string name)
        {
            this.name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other) => name == other.name;

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => name?.GetHashCode() ?? 0;

        public override string ToString() => name ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public enum DeviceIdiom
    {
        Unknown,
        Phone,
        Tablet
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        /// <summary>
        /// Always Phone in this stub, unlike Xamarin.Essentials, which works the idiom out from the
        /// device's screen configuration.
        /// </summary>
        public static DeviceIdiom Idiom => DeviceIdiom.Phone;

        public static string Model => global::Android.OS.Build.Model;

        public static string Manufacturer => global::Android.OS.Build.Manufacturer;

        // The device has no name set by its owner, so its model stands for it.
        public static string Name => Model;

        public static string VersionString => global::Android.OS.Build.VERSION.Release;
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density, float refreshRate)
        {
            Width = width;
            Height = height;
            Density = density;
            RefreshRate = refreshRate;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }

        public float RefreshRate { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo
        {
            get
            {
                var context = global::Android.App.Application.Context;
                var metrics = context.Resources.DisplayMetrics;
                var display = global::Android.Runtime.Extensions.JavaCast<global::Android.Views.IWindowManager>(context.GetSystemService(global::Android.Content.Context.WindowService)).DefaultDisplay;
                return new DisplayInfo(metrics.WidthPixels, metrics.HeightPixels, metrics.Density, display.RefreshRate);
            }
        }
    }

    public static class AppInfo
    {
        private static AssemblyName App => (Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly).GetName();

        public static string Name => global::Android.App.Application.Context.ApplicationInfo.LoadLabel(global::Android.App.Application.Context.PackageManager);

        public static string PackageName => global::Android.StandIn.AndroidDevice.Current?.PackageName ?? App.Name;

        /// <summary>
        /// Taken from the assembly version, so it can disagree with VersionString;
        /// Xamarin.Essentials parses Version from VersionString.
        /// </summary>
        public static Version Version => App.Version;

        public static string VersionString => global::Android.StandIn.AndroidDevice.Current?.VersionName ?? App.Version?.ToString(3);
    }

    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public enum ConnectionProfile
    {
        Unknown,
        Bluetooth,
        Cellular,
        Ethernet,
        WiFi
    }

    public static class Connectivity
    {
        /// <summary>
        /// Fixed values: Xamarin.Essentials asks Android's ConnectivityManager for the current
        /// access and profiles.
        /// </summary>
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;

        public static IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
    }

    public class ReadOnlyFile
    {
        public ReadOnlyFile(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }
    }

    public class OpenFileRequest
    {
        public ReadOnlyFile File { get; set; }
    }

    public static class Launcher
    {
        // No other app is installed on the stand-in device, so nothing opens a URI.
        public static Task<bool> CanOpenAsync(string uri)
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Does nothing in this stub, whereas Xamarin.Essentials starts an ACTION_VIEW activity for
        /// the URI.
        /// </summary>
        public static Task OpenAsync(string uri)
        {
            return Task.CompletedTask;
        }

        // Asks the device for an app that views the file (ACTION_VIEW); the stand-in device records the request.
        public static Task OpenAsync(OpenFileRequest request)
        {
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionView)
                .SetDataAndType(Android.Net.Uri.FromFile(new Java.IO.File(request.File.FullPath)), "*/*")
                .AddFlags(Android.Content.ActivityFlags.NewTask | Android.Content.ActivityFlags.GrantReadUriPermission);
            Android.App.Application.Context.StartActivity(intent);
            return Task.CompletedTask;
        }
    }

    public static class Clipboard
    {
        /// <summary>
        /// Kept only in this process's memory, not on Android's system clipboard as
        /// Xamarin.Essentials does.
        /// </summary>
        public static string Text { get; private set; }

        public static Task SetTextAsync(string text)
        {
            Text = text;
            return Task.CompletedTask;
        }
    }
}
