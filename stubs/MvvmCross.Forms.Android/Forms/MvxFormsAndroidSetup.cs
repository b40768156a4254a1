// Stands in for MvvmCross.Forms' Android setup (MvxFormsAndroidSetup<TApp,TFormsApp>): runs once
// per process, builds the app and the Forms navigation, and later the Forms application.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Android.OS;
using MvvmCross.Forms.Presenters;
using MvvmCross.Platforms.Android;
using MvvmCross.ViewModels;

namespace MvvmCross.Forms.Platforms.Android.Core
{
    public abstract class MvxFormsAndroidSetup
    {
        /// <summary>The setup of this process, made by the first Mvx activity.</summary>
        internal static MvxFormsAndroidSetup Instance { get; private set; }

        internal static MvxFormsAndroidSetup EnsureInitialized(Type setupType, Context applicationContext)
        {
            // A new stand-in device is a new app process: it starts from a new container and runs its own setup.
            if (Instance == null || Instance.Device != global::Android.StandIn.AndroidDevice.Current)
            {
                if (Instance != null)
                    Mvx.IoCProvider = new MvvmCross.IoC.MvxIoCProvider();
                Instance = (MvxFormsAndroidSetup)Activator.CreateInstance(setupType);
                Instance.Device = global::Android.StandIn.AndroidDevice.Current;
                Instance.Initialize(applicationContext);
            }
            return Instance;
        }

        private global::Android.StandIn.AndroidDevice Device;

        internal MvxAndroidLifetimeMonitor LifetimeMonitor { get; } = new MvxAndroidLifetimeMonitor();

        protected global::Android.Content.Context ApplicationContext { get; private set; }

        private void Initialize(Context applicationContext)
        {
            ApplicationContext = applicationContext;
            Mvx.IoCProvider.RegisterSingleton<IMvxAndroidCurrentTopActivity>(LifetimeMonitor);
            Mvx.IoCProvider.RegisterSingleton<IMvxAndroidActivityLifetimeListener>(LifetimeMonitor);

            // Page changes go to the main looper, or run at once when already on it.
            var mainHandler = new Handler(Looper.MainLooper);
            Mvx.MainThreadDispatcher = action =>
            {
                if (Looper.MyLooper() == Looper.MainLooper)
                {
                    action();
                }
                else
                {
                    mainHandler.Post(action);
                }
            };
            MvxFormsNavigationService.Register(GetViewAssemblies());

            var app = CreateApp();
            Mvx.IoCProvider.RegisterSingleton<IMvxApplication>(app);
            app.Initialize();
        }

        public virtual IEnumerable<Assembly> GetViewAssemblies() => new[] { GetType().Assembly, FormsApplicationType.Assembly };

        protected abstract Type FormsApplicationType { get; }

        protected abstract IMvxApplication CreateApp();

        /// <summary>Made on first use, after Forms.Init.</summary>
        internal Xamarin.Forms.Application FormsApplication => formsApplication ?? (formsApplication = (Xamarin.Forms.Application)Activator.CreateInstance(FormsApplicationType));

        private Xamarin.Forms.Application formsApplication;
    }

    public abstract class MvxFormsAndroidSetup<TApp, TFormsApp> : MvxFormsAndroidSetup
        where TApp : class, IMvxApplication, new()
        where TFormsApp : Xamarin.Forms.Application, new()
    {
        protected override Type FormsApplicationType => typeof(TFormsApp);

        protected override IMvxApplication CreateApp() => Mvx.IoCProvider.IoCConstruct<TApp>();
    }
}
