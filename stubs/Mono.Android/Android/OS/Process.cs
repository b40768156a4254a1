// Stands in for Android.OS.Process and Android.OS.Environment (Mono.Android): the process id, a recorded kill, and the
// public external folders, which lie under the stand-in device's data folder.
using System.IO;

namespace Android.OS
{
    public static class Process
    {
        public static int MyPid() => System.Environment.ProcessId;

        /// <summary>Recorded on the device (AndroidDevice.Killed); the test process itself goes on.</summary>
        public static void KillProcess(int pid) => Android.StandIn.AndroidDevice.Current?.Kill();
    }

    public static class Environment
    {
        public const string MediaMounted = "mounted";

        public static string DirectoryDocuments => "Documents";
        public static string DirectoryDownloads => "Download";
        public static string DirectoryDcim => "DCIM";

        public static string ExternalStorageState => MediaMounted;

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var path = Path.Combine(Android.StandIn.AndroidDevice.Current.ExternalRoot, type ?? "");
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }
}
