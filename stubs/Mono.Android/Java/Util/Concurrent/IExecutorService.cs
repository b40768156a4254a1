// Stands in for Java.Util.Concurrent.IExecutorService (Mono.Android): a return type of a binding.
using Android.Runtime;

namespace Java.Util.Concurrent
{
    [Register("java/util/concurrent/ExecutorService", "", "Java.Util.Concurrent.IExecutorServiceInvoker")]
    public interface IExecutorService : IJavaObject
    {
    }

    [Register("java/util/concurrent/ExecutorService", DoNotGenerateAcw = true)]
    internal class IExecutorServiceInvoker : Java.Lang.Object, IExecutorService
    {
        public IExecutorServiceInvoker(System.IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
