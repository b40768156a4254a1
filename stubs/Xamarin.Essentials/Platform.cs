// Stands in for Xamarin.Essentials.Platform: the host gives the app its data folder and main thread here; permission
// prompts go to the Android device and their answers come back through OnRequestPermissionsResult.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content.PM;
using Android.StandIn;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        internal static string AppDataFolder;

        /// <summary>
        /// Called by the Android host when the app process starts: the app's data folder (files/ and
        /// cache/ lie under it, secure storage too) and, optionally, how to reach its main thread.
        /// </summary>
        public static void Init(string appDataFolder, Func<bool> isMainThread = null, Action<Action> beginInvokeOnMainThread = null)
        {
            AppDataFolder = appDataFolder;
            MainThread.IsMainThreadCheck = isMainThread;
            MainThread.Dispatcher = beginInvokeOnMainThread;
        }

        internal static string GetAppDataFolder()
        {
            return AppDataFolder ?? throw new InvalidOperationException("Xamarin.Essentials.Platform.Init has not been given the app data folder.");
        }

        static readonly Dictionary<int, TaskCompletionSource<PermissionStatus>> permissionRequests = new Dictionary<int, TaskCompletionSource<PermissionStatus>>();
        static int lastPermissionRequestCode;

        internal static PermissionStatus CheckPermissions(string[] permissions)
        {
            var app = AndroidDevice.Current?.Application;
            return app == null || permissions.All(p => app.CheckSelfPermission(p) == Permission.Granted) ? PermissionStatus.Granted : PermissionStatus.Denied;
        }

        internal static Task<PermissionStatus> RequestPermissionsAsync(string[] permissions)
        {
            var request = new TaskCompletionSource<PermissionStatus>(TaskCreationOptions.RunContinuationsAsynchronously);
            int requestCode;
            lock (permissionRequests)
                permissionRequests[requestCode = ++lastPermissionRequestCode] = request;
            AndroidDevice.Current.TopActivity.RequestPermissions(permissions, requestCode);
            return request.Task;
        }

        // The activity hands the prompt's answer here; the request waiting on that code completes.
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            TaskCompletionSource<PermissionStatus> request;
            lock (permissionRequests)
                if (permissionRequests.Remove(requestCode, out request))
                    request.TrySetResult(grantResults.All(g => g == Permission.Granted) ? PermissionStatus.Granted : PermissionStatus.Denied);
        }
    }
}
