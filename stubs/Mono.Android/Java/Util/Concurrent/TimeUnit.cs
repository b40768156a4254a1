// Stands in for Java.Util.Concurrent.TimeUnit (Mono.Android): java.util.concurrent.TimeUnit.
using Android.Runtime;
using Java.Interop;

namespace Java.Util.Concurrent
{
    [Register("java/util/concurrent/TimeUnit", DoNotGenerateAcw = true)]
    public sealed class TimeUnit : Java.Lang.Enum
    {
        readonly long millis;

        TimeUnit(long millis)
            : base(JniHandles.NewObject("java/util/concurrent/TimeUnit"), JniHandleOwnership.TransferLocalRef)
        {
            this.millis = millis;
        }

        public static TimeUnit Seconds { get; } = new TimeUnit(1000);

        /// <summary>
        /// Overflow wraps here; Java's toMillis saturates at Long.MAX_VALUE.
        /// </summary>
        public long ToMillis(long duration) => duration * millis;
    }
}
