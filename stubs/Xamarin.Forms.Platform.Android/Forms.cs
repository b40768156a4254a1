// Stands in for Xamarin.Forms.Forms (Xamarin.Forms.Platform.Android): Init installs Xamarin.Forms' platform services
// (main-thread calls and timers on the stand-in device's main looper, sizes, the system resources provider) and starts
// recording the pages' dialogs (PageDialogs).
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
                return;
            IsInitialized = true;
            Device.PlatformServices = new AndroidPlatformServices(activity);
            Device.Info = new AndroidDeviceInfo(activity.Resources.DisplayMetrics);
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            PageDialogs.Subscribe();
        }
    }
}
