// Stands in for the Huawei HMS Scan Kit binding: StartScan opens the scan activity for a result.
// Nothing is scanned by itself: the acting person (a test or the launcher) calls
// ScanKitActivity.Scan with what the camera sees, or Cancel.
using Android.App;
using Android.Content;
using Huawei.Hms.Ml.Scan;

namespace Huawei.Hms.HmsScanKit
{
    public static class ScanUtil
    {
        public static int StartScan(Activity activity, int requestCode, HmsScanAnalyzerOptions options)
        {
            activity.StartActivityForResult(new Intent(activity, typeof(ScanKitActivity)), requestCode);
            return 0;
        }
    }

    public class ScanKitActivity : Activity
    {
        /// <summary>The person scanned a code: it goes back to the caller under "SCAN_RESULT".</summary>
        public void Scan(string originalValue)
        {
            var data = new Intent();
            data.PutExtra("SCAN_RESULT", new HmsScan(originalValue));
            SetResult(Result.Ok, data);
            Finish();
        }

        /// <summary>The person closed the scanner without scanning.</summary>
        public void Cancel()
        {
            SetResult(Result.Canceled);
            Finish();
        }
    }
}
