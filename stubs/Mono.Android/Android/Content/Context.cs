// Stands in for Android.Content.Context and ContextWrapper (Mono.Android): every context of the app (application,
// activities, services) reaches the one stand-in device, which runs activities, services and broadcasts.
using System;
using System.IO;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.StandIn;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string ConnectivityService = "connectivity";
        public const string LayoutInflaterService = "layout_inflater";
        public const string MediaProjectionService = "media_projection";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string SensorService = "sensor";
        public const string WifiService = "wifi";
        public const string WindowService = "window";

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal AndroidDevice Device => AndroidDevice.Current;

        public virtual string PackageName => Device.PackageName;

        public virtual Resources Resources => Device.Resources;

        public virtual AssetManager Assets => Device.Assets;

        public virtual PackageManager PackageManager => Device.PackageManager;

        public virtual Context ApplicationContext => Device.Application;

        public virtual ApplicationInfo ApplicationInfo => Device.PackageManager.GetApplicationInfo(PackageName, 0);

        public virtual ContentResolver ContentResolver => Device.ContentResolver;

        public virtual Java.Lang.Object GetSystemService(string name) => Device.GetSystemService(name);

        public virtual string GetString(int resId) => Resources.GetString(resId);

        public virtual Java.IO.File FilesDir => Device.Folder("files");

        public virtual Java.IO.File ExternalCacheDir => Device.Folder(Path.Combine("external", "Android", "data", PackageName, "cache"));

        public virtual Java.IO.File GetExternalFilesDir(string type) =>
            Device.Folder(Path.Combine("external", "Android", "data", PackageName, "files", type ?? ""));

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Device.RegisterReceiver(this, receiver, filter);
            // Always null here; Android returns the current sticky broadcast that matches the
            // filter, if there is one.
            return null;
        }

        /// <summary>The stand-in holds no other app, so every receiver hears only this app's broadcasts.</summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter, ReceiverFlags flags) => RegisterReceiver(receiver, filter);

        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => Device.UnregisterReceiver(receiver);

        public virtual void SendBroadcast(Intent intent) => Device.SendBroadcast(this, intent, false);

        /// <summary>
        /// The receiver permission is ignored in this stub, as on the ordered send below; Android
        /// delivers only to receivers that hold it.
        /// </summary>
        public virtual void SendBroadcast(Intent intent, string receiverPermission) => Device.SendBroadcast(this, intent, false);

        public virtual void SendOrderedBroadcast(Intent intent, string receiverPermission) => Device.SendBroadcast(this, intent, true);

        public virtual void StartActivity(Intent intent) => Device.StartActivity(this, intent, -1);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual ComponentName StartService(Intent service) => Device.StartService(service, false);

        public virtual ComponentName StartForegroundService(Intent service) => Device.StartService(service, true);

        public virtual bool StopService(Intent service) => Device.StopService(service);

        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags) => Device.BindService(service, conn, flags);

        public virtual void UnbindService(IServiceConnection conn) => Device.UnbindService(conn);

        public virtual Permission CheckSelfPermission(string permission) => Device.CheckPermission(permission);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        public ContextWrapper(Context baseContext)
        {
            // The base context is only stored in this stub; calls still go to the device, whereas
            // Android's ContextWrapper forwards them to this base.
            BaseContext = baseContext;
        }

        protected ContextWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context BaseContext { get; private set; }
    }

    [Flags]
    public enum Bind
    {
        None = 0,
        AutoCreate = 1,
        DebugUnbind = 2,
        NotForeground = 4,
        Important = 64,
    }

    [Flags]
    public enum ReceiverFlags
    {
        VisibleToInstantApps = 1,
        Exported = 2,
        NotExported = 4,
    }

    public class ContentResolver : Java.Lang.Object
    {
    }
}
