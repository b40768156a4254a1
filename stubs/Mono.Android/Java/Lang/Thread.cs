// Stands in for Java.Lang.Thread (Mono.Android): the process's default handler of uncaught exceptions (the stand-in
// device hands it the exceptions that escape a main-looper message) and the handler interface.
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Thread", DoNotGenerateAcw = true)]
    public partial class Thread : Object
    {
        public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler
        {
            get => Android.StandIn.AndroidDevice.Current?.DefaultUncaughtExceptionHandler;
            set { if (Android.StandIn.AndroidDevice.Current is { } device) device.DefaultUncaughtExceptionHandler = value; }
        }

        [Register("java/lang/Thread$UncaughtExceptionHandler", "", "Java.Lang.Thread/IUncaughtExceptionHandlerInvoker")]
        public interface IUncaughtExceptionHandler : IJavaObject
        {
            void UncaughtException(Thread t, Throwable e);
        }
    }
}
