using Android.App;
using Android.Net;
using Java.IO;
using Tallara.Mobile.Services;

using P_Environment = Android.OS.Environment;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services
{
    public class CrossPlatformFileProvider : ICrossPlatformFileProvider
    {
        readonly Activity ActivityContext;

        readonly string AppId;

        public CrossPlatformFileProvider(Activity activityContext)
        {
            ActivityContext = activityContext;
            // The authority is the package name plus ".fileprovider", so package "a.b" gives
            // "a.b.fileprovider".
            AppId = activityContext.PackageName + ".fileprovider";
        }

        public string GetUriFromFilePath(string filePath)
        {
            return Uri.FromFile(new File(filePath)).ToString();
        }
    }
}
