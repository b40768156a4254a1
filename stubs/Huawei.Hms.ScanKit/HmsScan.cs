// Stands in for the Huawei HMS Scan Kit binding: the scan result and the analyzer options.
using Android.OS;

namespace Huawei.Hms.Ml.Scan
{
    public class HmsScan : Java.Lang.Object, IParcelable
    {
        public const int QrcodeScanType = 1;

        public const int DatamatrixScanType = 2;

        public HmsScan(string originalValue)
        {
            OriginalValue = originalValue;
        }

        public string OriginalValue { get; }
    }

    public class HmsScanAnalyzerOptions : Java.Lang.Object
    {
        public class Creator : Java.Lang.Object
        {
            public Creator SetHmsScanTypes(int type, params int[] otherTypes)
            {
                return this;
            }

            public HmsScanAnalyzerOptions Create() => new HmsScanAnalyzerOptions();
        }
    }
}
