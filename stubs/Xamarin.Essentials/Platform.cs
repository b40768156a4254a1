// Stands in for Xamarin.Essentials.Platform: the host gives the app its data folder and main thread here.
using System;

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

        // The host's permission dialog has answered already when this is called; nothing waits on it here.
        public static void OnRequestPermissionsResult<TPermission>(int requestCode, string[] permissions, TPermission[] grantResults)
        {
        }
    }
}
