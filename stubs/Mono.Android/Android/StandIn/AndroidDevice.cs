// Stand-in only (no Android counterpart): the plain Android device the app runs on. A launcher or test creates it with
// the head assembly, the head folder (AndroidManifest.xml, Assets/, Resources/) and a data folder, launches an activity,
// pumps the one main looper and acts where a person would (answers started system activities, permission prompts).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;

namespace Android.StandIn
{
    public sealed partial class AndroidDevice
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        readonly List<Activity> activities = new List<Activity>();
        readonly List<Exception> uncaught = new List<Exception>();
        readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object>();
        readonly Thread mainThread;

        AndroidDevice(Assembly appAssembly, string headFolder, string dataFolder)
        {
            AppAssembly = appAssembly;
            HeadFolder = Path.GetFullPath(headFolder);
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
            var manifestPath = Path.Combine(HeadFolder, "AndroidManifest.xml");
            if (File.Exists(manifestPath))
            {
                var manifest = XDocument.Load(manifestPath).Root;
                PackageName = (string)manifest.Attribute("package");
                VersionName = (string)manifest.Attribute(AndroidNs + "versionName");
                VersionCode = int.TryParse((string)manifest.Attribute(AndroidNs + "versionCode"), out var code) ? code : 0;
                var label = (string)manifest.Element("application")?.Attribute(AndroidNs + "label");
                ApplicationLabel = label != null && label.StartsWith("@string/") ? ResourceString(label.Substring(8)) : label;
            }
            PackageName ??= appAssembly.GetName().Name.ToLowerInvariant();
            Resources = new Resources(this);
            Assets = new AssetManager(Path.Combine(HeadFolder, "Assets"));
            PackageManager = new PackageManager(this);
            ContentResolver = new ContentResolver();

            var ready = new ManualResetEventSlim();
            mainThread = new Thread(() =>
            {
                Looper.PrepareMainLooper();
                MainLooper = Looper.MyLooper();
                SynchronizationContext.SetSynchronizationContext(new MainThreadSynchronizationContext(this));
                ready.Set();
                Looper.Loop();
            }) { IsBackground = true, Name = "main" };
            mainThread.Start();
            ready.Wait();
        }

        /// <summary>The device the app runs on (the last one created).</summary>
        public static AndroidDevice Current { get; private set; }

        /// <summary>
        /// Creates the device (replacing the previous one) and the app's Application object (the app assembly's
        /// [Application] class, else a plain one), whose OnCreate runs on the main looper.
        /// </summary>
        public static AndroidDevice Create(Assembly appAssembly, string headFolder, string dataFolder)
        {
            Current?.MainLooper.Quit();
            var device = new AndroidDevice(appAssembly, headFolder, dataFolder);
            Current = device;
            device.Invoke(() =>
            {
                var type = appAssembly.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && !t.IsAbstract
                    && t.GetCustomAttribute<ApplicationAttribute>() != null);
                device.Application = type == null ? new Application() : CreateComponent<Application>(type);
                device.Application.OnCreate();
            });
            return device;
        }

        public Assembly AppAssembly { get; }
        public string HeadFolder { get; }
        public string DataFolder { get; }
        public string PackageName { get; }
        public string VersionName { get; }
        public int VersionCode { get; }
        /// <summary>The manifest's application label (a @string/ resource resolved).</summary>
        internal string ApplicationLabel { get; }

        /// <summary>The API level the device reports (Build.VERSION.SdkInt).</summary>
        public BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Q;
        public string Manufacturer { get; set; } = "";
        public string Model { get; set; } = "";
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        /// <summary>Whether the app may draw over other apps (Settings.CanDrawOverlays), as the person set it.</summary>
        public bool CanDrawOverlays { get; set; }

        public Application Application { get; private set; }
        public Looper MainLooper { get; private set; }
        internal Resources Resources { get; }
        internal AssetManager Assets { get; }
        internal PackageManager PackageManager { get; }
        internal ContentResolver ContentResolver { get; }

        /// <summary>Set once the app killed its own process (Process.KillProcess).</summary>
        public bool Killed { get; private set; }

        internal string ExternalRoot => Folder("external").Path;

        internal Java.IO.File Folder(string relative)
        {
            var path = Path.Combine(DataFolder, relative);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        internal void Kill()
        {
            // Only the flag is set and nothing stops here, whereas Android's Process.KillProcess
            // on the app's own pid ends the process.
            Killed = true;
        }

        // ---- main looper ----

        public bool IsMainThread => Thread.CurrentThread == mainThread;

        public void Post(Action action) => new Handler(MainLooper).Post(action);

        /// <summary>Runs the action on the main looper and waits for it (runs it at once on the main thread).</summary>
        public void Invoke(Action action) => Invoke<object>(() => { action(); return null; });

        public T Invoke<T>(Func<T> func)
        {
            if (IsMainThread)
                return func();
            T result = default;
            Exception error = null;
            using var done = new ManualResetEventSlim();
            Post(() =>
            {
                try { result = func(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null)
                throw new TargetInvocationException(error.Message, error);
            return result;
        }

        internal static void ReportUncaught(Exception ex)
        {
            Console.Error.WriteLine("AndroidRuntime: FATAL EXCEPTION: main " + ex);
            var device = Current;
            if (device != null)
                lock (device.uncaught)
                    device.uncaught.Add(ex);
            // The handler gets a new Java.Lang.Thread, not the thread that failed as on Android,
            // and a non-Java exception arrives as a Throwable carrying only its message. With no
            // handler set, the failure is only logged and recorded, where Android ends the
            // process.
            device?.DefaultUncaughtExceptionHandler?.UncaughtException(new Java.Lang.Thread(), ex as Java.Lang.Throwable ?? new Java.Lang.Throwable(ex.Message));
        }

        /// <summary>The process's Thread.DefaultUncaughtExceptionHandler.</summary>
        internal Java.Lang.Thread.IUncaughtExceptionHandler DefaultUncaughtExceptionHandler { get; set; }

        /// <summary>
        /// Pumps until the main looper has stayed idle (nothing due) for a short while, or the timeout passes. Throws
        /// when a main-looper message failed since the last pump. Returns false on timeout.
        /// </summary>
        public bool RunUntilIdle(int timeoutMillis = 10000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            int idleChecks = 0;
            while (DateTime.UtcNow < end)
            {
                idleChecks = MainLooper.IsIdle ? idleChecks + 1 : 0;
                if (idleChecks >= 5)
                    break;
                Thread.Sleep(20);
            }
            ThrowIfCrashed();
            return idleChecks >= 5;
        }

        /// <summary>Pumps until the condition (checked on the main thread) holds or the timeout passes.</summary>
        public bool RunUntil(Func<bool> condition, int timeoutMillis = 10000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            while (true)
            {
                ThrowIfCrashed();
                if (Invoke(condition))
                    return true;
                if (DateTime.UtcNow >= end)
                    return false;
                Thread.Sleep(20);
            }
        }

        /// <summary>Lets the main looper run for the given time.</summary>
        public void RunFor(int millis)
        {
            Thread.Sleep(millis);
            ThrowIfCrashed();
        }

        int reportedCrashes;

        void ThrowIfCrashed()
        {
            lock (uncaught)
            {
                if (uncaught.Count > reportedCrashes)
                {
                    var ex = uncaught[reportedCrashes];
                    reportedCrashes = uncaught.Count;
                    throw new InvalidOperationException("The app failed on the main thread: " + ex.Message, ex);
                }
            }
        }

        sealed class MainThreadSynchronizationContext : SynchronizationContext
        {
            readonly AndroidDevice device;

            public MainThreadSynchronizationContext(AndroidDevice device)
            {
                this.device = device;
            }

            public override void Post(SendOrPostCallback d, object state) => device.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => device.Invoke(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }

        // ---- system services ----

        internal Java.Lang.Object GetSystemService(string name)
        {
            lock (systemServices)
            {
                if (!systemServices.TryGetValue(name, out var service))
                {
                    // Only the names listed get a manager. Any other name, including real Android
                    // services such as Context.AudioService or Context.LocationService, gives
                    // null, and that null is cached, where Android returns a manager.
                    service = name switch
                    {
                        Context.ActivityService => new ActivityManager(this),
                        Context.NotificationService => new NotificationManager(),
                        Context.PowerService => new PowerManager(),
                        Context.WifiService => new Android.Net.Wifi.WifiManager(this),
                        Context.ConnectivityService => new Android.Net.ConnectivityManager(this),
                        Context.MediaProjectionService => new Android.Media.Projection.MediaProjectionManager(),
                        Context.WindowService => new Android.Views.WindowManagerImpl(this),
                        Context.SensorService => new Android.Hardware.SensorManager(),
                        Context.LayoutInflaterService => new Android.Views.LayoutInflater(Application),
                        _ => null,
                    };
                    systemServices[name] = service;
                }
                return service;
            }
        }

        /// <summary>The device's system service of that name (Context.NotificationService, WifiService...), to read or set its state.</summary>
        public T GetSystemService<T>(string name) where T : Java.Lang.Object => (T)GetSystemService(name);

        public NotificationManager Notifications => GetSystemService<NotificationManager>(Context.NotificationService);
        public Android.Net.Wifi.WifiManager Wifi => GetSystemService<Android.Net.Wifi.WifiManager>(Context.WifiService);
        public Android.Net.ConnectivityManager Connectivity => GetSystemService<Android.Net.ConnectivityManager>(Context.ConnectivityService);

        /// <summary>Views the app put over other apps (WindowManager.AddView).</summary>
        public IReadOnlyList<Android.Views.View> OverlayViews => ((Android.Views.WindowManagerImpl)GetSystemService(Context.WindowService)).Views;

        // ---- components ----

        internal static T CreateComponent<T>(Type type) where T : class
        {
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null)
                return (T)ctor.Invoke(null);
            return (T)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer }, null);
        }

        IEnumerable<Type> AppTypes()
        {
            var assemblies = new List<Assembly> { AppAssembly };
            foreach (var name in AppAssembly.GetReferencedAssemblies())
            {
                try { assemblies.Add(Assembly.Load(name)); }
                catch (Exception) { }
            }
            foreach (var assembly in assemblies.Distinct())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    yield return t;
            }
        }

        List<Type> componentTypes;

        List<Type> ComponentTypes
        {
            get
            {
                if (componentTypes == null)
                    componentTypes = AppTypes().Where(t => !t.IsAbstract && (typeof(Activity).IsAssignableFrom(t) || typeof(Service).IsAssignableFrom(t)
                        || typeof(BroadcastReceiver).IsAssignableFrom(t))).ToList();
                return componentTypes;
            }
        }

        /// <summary>The Java class name the manifest gives a component: its attribute's Name, else the lower-cased namespace and the type name.</summary>
        internal static string ComponentClassName(Type type)
        {
            if (type == null)
                return null;
            var name = type.GetCustomAttribute<ActivityAttribute>()?.Name ?? type.GetCustomAttribute<ServiceAttribute>()?.Name
                ?? type.GetCustomAttribute<BroadcastReceiverAttribute>()?.Name;
            // Xamarin.Android's build names a component without a Name using a hashed package
            // prefix by default; this stub uses the lower-cased namespace instead, so such
            // components get different class names here.
            return name ?? (type.Namespace?.ToLowerInvariant() + "." + type.Name);
        }

        internal Type FindComponentType(string className) =>
            className == null ? null : ComponentTypes.FirstOrDefault(t => ComponentClassName(t) == className || t.FullName == className);

        internal Intent LaunchIntentFor(string packageName)
        {
            var main = ComponentTypes.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            // Any other package gives null here, where Android's GetLaunchIntentForPackage also
            // finds launcher activities of other installed apps.
            if (packageName != PackageName || main == null)
                return null;
            var intent = new Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryLauncher);
            intent.SetClass(Application, main);
            intent.AddFlags(ActivityFlags.NewTask);
            return intent;
        }

        Type ResolveActivity(Intent intent)
        {
            if (intent.ComponentType != null)
                return intent.ComponentType;
            if (intent.Action == null)
                return null;
            // Only the action is matched here, and the first match wins. Android's implicit
            // startActivity also needs CATEGORY_DEFAULT in the filter, checks categories and data,
            // and asks the person to choose when several activities match.
            return ComponentTypes.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t)
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)));
        }
    }
}
