/*
 * Gates actions behind Xamarin.Essentials runtime permissions. Each entry point checks the
 * permission status, asks for it on the main thread if it is not yet granted, and runs the
 * caller's delegate only when every required permission ends up Granted. The async variants await
 * the prompt. Run blocks the calling thread instead, and on the main thread it only starts the
 * prompt and returns false. The result-returning variants give default(TResult) on refusal, so a
 * caller cannot tell a refusal from a delegate that itself returned default.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using static Xamarin.Essentials.Permissions;
using Tallara.Mobile.Core.Dependency;
using Xamarin.Forms;

namespace Tallara.Mobile.Services
{
    public class RequestPermissionService : IRequestPermissionService, ISingletonDependency
    {
        /// <summary>
        /// Only checks and never prompts, so every status other than Granted reads as false.
        /// </summary>
        public async Task<bool> CheckAsync<TPermission>()
    where TPermission : BasePermission, new()
        {
            var status = await Permissions.CheckStatusAsync<TPermission>();
            return status == PermissionStatus.Granted;
        }

        /// <summary>
        /// Blocks the calling thread until the check and any prompt finish. Returns false, without
        /// running the action, when the permission is refused. On the main thread it does not wait
        /// for a prompt: the prompt is shown and false is returned until the permission is granted.
        /// </summary>
        public bool Run<TPermission>(Action action)
            where TPermission : BasePermission, new()
        {
            // Waits synchronously on the async check so the method can return a plain bool.
            var status = Permissions.CheckStatusAsync<TPermission>().GetAwaiter().GetResult();
            if (status != PermissionStatus.Granted)
            {
                if (MainThread.IsMainThread)
                {
                    // Waiting here would block the main thread that has to show the prompt, so the
                    // request is started but not awaited; the caller gets false and must call
                    // again after the user answers.
                    _ = Permissions.RequestAsync<TPermission>();
                    return false;
                }
                // Off the main thread the request is sent to the main thread, and this thread
                // blocks until the user answers.
                status = MainThread.InvokeOnMainThreadAsync(async () => await Permissions.RequestAsync<TPermission>()).GetAwaiter().GetResult();
            }
            if (status == PermissionStatus.Granted)
            {
                action.Invoke();
                return true;
            }
            return false;
        }

        public async Task RunAsync<TPermission>(Func<Task> func)
                where TPermission : BasePermission, new()
        {
            var status = await Permissions.CheckStatusAsync<TPermission>();
            if (status != PermissionStatus.Granted)
            {
                // The prompt is sent to the main thread whatever thread this method runs on.
                status = await MainThread.InvokeOnMainThreadAsync(async () => await Permissions.RequestAsync<TPermission>());

            }

            // On refusal the task completes without running func and without throwing, so the
            // caller cannot tell from the task whether func ran.
            if (status == PermissionStatus.Granted)
            {
                await func.Invoke();
            }
        }

        public async Task RunAsync<TPermission1, TPermission2>(Func<Task> func)
            where TPermission1 : BasePermission, new()
            where TPermission2 : BasePermission, new()
        {
            var status1 = await Permissions.CheckStatusAsync<TPermission1>();
            var status2 = await Permissions.CheckStatusAsync<TPermission2>();
            // Both statuses are read before any prompt, and the prompts then run one after
            // another; the second prompt is still shown when the first permission was refused.
            if (status1 != PermissionStatus.Granted)
                status1 = await MainThread.InvokeOnMainThreadAsync(async () => await Permissions.RequestAsync<TPermission1>());

            if (status2 != PermissionStatus.Granted)
                status2 = await MainThread.InvokeOnMainThreadAsync(async () => await Permissions.RequestAsync<TPermission2>());

            // func runs only when both permissions are granted; for example, camera granted and
            // storage denied skips it.
            if (status1 == PermissionStatus.Granted && status2 == PermissionStatus.Granted)
            {
                await func.Invoke();
            }
        }

        public async Task<TResult> RunResultAsync<TResult, TPermission>(Func<Task<TResult>> func) where TPermission : BasePermission, new()
        {
            var status = await Permissions.CheckStatusAsync<TPermission>();
            if (status != PermissionStatus.Granted)
            {
                status = await MainThread.InvokeOnMainThreadAsync(async () => await Permissions.RequestAsync<TPermission>());
            }
            if (status == PermissionStatus.Granted)
            {
                return await func.Invoke();
            }
            // This is null for reference results and zero or false for value types.
            return default;
        }

        /// <summary>
        /// 使用示例：
        /// 1. 请求方法必须带返回值 Task<TResult> XXXAsync()
        /// 2. 参照：
        /// var image = await this.RequestPermissionService.RunResultAsync<ImageSource, CameraPermission, StoragePermission>(async () =>
        /// {
        ///     return await CaptureImageAsync();
        /// });
        /// </summary>
        public async Task<TResult> RunResultAsync<TResult, TPermission1, TPermission2>(Func<Task<TResult>> func)
            where TPermission1 : BasePermission, new()
            where TPermission2 : BasePermission, new()
        {
            var status1 = await Permissions.CheckStatusAsync<TPermission1>();
            var status2 = await Permissions.CheckStatusAsync<TPermission2>();
            // Both statuses are read before the prompts, which then run in turn, as in the
            // two-permission RunAsync.
            if (status1 != PermissionStatus.Granted)
                status1 = await MainThread.InvokeOnMainThreadAsync(async () => await Permissions.RequestAsync<TPermission1>());

            if (status2 != PermissionStatus.Granted)
                status2 = await MainThread.InvokeOnMainThreadAsync(async () => await Permissions.RequestAsync<TPermission2>());

            if (status1 == PermissionStatus.Granted && status2 == PermissionStatus.Granted)
            {
                return await func.Invoke();
            }
            return default;
        }
    }
}
