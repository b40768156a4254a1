// Stands in for Xamarin.Essentials.MainThread: posts to the main thread the host gave Platform.Init, else runs inline.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        internal static Func<bool> IsMainThreadCheck;

        internal static Action<Action> Dispatcher;

        /// <summary>
        /// True whenever Platform.Init was given no check, while Xamarin.Essentials compares the
        /// current looper with Android's main looper.
        /// </summary>
        public static bool IsMainThread => IsMainThreadCheck == null || IsMainThreadCheck();

        public static void BeginInvokeOnMainThread(Action action)
        {
            if (IsMainThread || Dispatcher == null)
            {
                action();
            }
            else
            {
                Dispatcher(action);
            }
        }

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            return InvokeOnMainThreadAsync(() => { action(); return true; });
        }

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func)
        {
            var tcs = new TaskCompletionSource<T>();
            BeginInvokeOnMainThread(() =>
            {
                try
                {
                    tcs.TrySetResult(func());
                }
                catch (Exception ex)
                {
                    tcs.TrySetException(ex);
                }
            });
            return tcs.Task;
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        {
            return InvokeOnMainThreadAsync<Task>(funcTask).Unwrap();
        }

        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask)
        {
            return InvokeOnMainThreadAsync<Task<T>>(funcTask).Unwrap();
        }
    }
}
