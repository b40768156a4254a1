// Stands in for Android.Content.PM.PackageManager, PackageInfo, ApplicationInfo and their enums (Mono.Android): the
// package's name, version and label come from the head's AndroidManifest.xml.
using System;
using Android.Graphics.Drawables;

namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        readonly Android.StandIn.AndroidDevice device;

        internal PackageManager(Android.StandIn.AndroidDevice device)
        {
            this.device = device;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Only the head's own package is known here, so any other name throws
            // NameNotFoundException, where Android finds every installed package; the flags are
            // ignored.
            if (packageName != device.PackageName)
                throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = device.VersionName, VersionCode = device.VersionCode, ApplicationInfo = GetApplicationInfo(packageName, 0) };
        }

        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != device.PackageName)
                throw new NameNotFoundException(packageName);
            return new ApplicationInfo { PackageName = packageName, Label = device.ApplicationLabel ?? packageName };
        }

        public Drawable GetApplicationIcon(ApplicationInfo info) => new Drawable { Name = "application_icon" };

        /// <summary>
        /// Any package name gives the same placeholder here, where Android throws
        /// NameNotFoundException for a package that is not installed.
        /// </summary>
        public Drawable GetApplicationIcon(string packageName) => new Drawable { Name = "application_icon" };

        public sealed class NameNotFoundException : Android.Util.AndroidException
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName;
        public string VersionName;
        public int VersionCode;
        public ApplicationInfo ApplicationInfo;
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName;
        internal string Label;

        public string LoadLabel(PackageManager pm) => Label;
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        Receivers = 2,
        Services = 4,
        MetaData = 128,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        User = 2,
        Behind = 3,
        Sensor = 4,
        Nosensor = 5,
        SensorLandscape = 6,
        SensorPortrait = 7,
        FullSensor = 10,
    }

    [Flags]
    public enum ConfigChanges
    {
        Mcc = 1,
        Mnc = 2,
        Locale = 4,
        Touchscreen = 8,
        Keyboard = 16,
        KeyboardHidden = 32,
        Navigation = 64,
        Orientation = 128,
        ScreenLayout = 256,
        UiMode = 512,
        ScreenSize = 1024,
        SmallestScreenSize = 2048,
        Density = 4096,
        LayoutDirection = 8192,
        FontScale = 1073741824,
    }

    [Flags]
    public enum ForegroundService
    {
        TypeNone = 0,
        TypeDataSync = 1,
        TypeMediaPlayback = 2,
        TypePhoneCall = 4,
        TypeLocation = 8,
        TypeConnectedDevice = 16,
        TypeMediaProjection = 32,
        TypeCamera = 64,
        TypeMicrophone = 128,
    }
}
