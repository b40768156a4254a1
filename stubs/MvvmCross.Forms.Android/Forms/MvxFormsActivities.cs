// Stands in for MvvmCross.Forms' Android activities (MvxFormsSplashScreenActivity<,,>,
// MvxFormsAppCompatActivity<>): the splash runs the setup, the Forms activity loads the Forms
// application and starts the app start; both report their lifetime to the setup.
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using MvvmCross.Forms.Platforms.Android.Core;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using Xamarin.Forms.Platform.Android;

namespace MvvmCross.Forms.Platforms.Android.Views
{
    public abstract class MvxFormsSplashScreenActivity<TMvxAndroidSetup, TApplication, TFormsApplication> : Activity
        where TMvxAndroidSetup : MvxFormsAndroidSetup<TApplication, TFormsApplication>, new()
        where TApplication : class, IMvxApplication, new()
        where TFormsApplication : Xamarin.Forms.Application, new()
    {
        private readonly int ResourceId;

        private bool AppStartRun;

        protected MvxFormsSplashScreenActivity(int resourceId)
        {
            ResourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(ResourceId);
            MvxFormsAndroidSetup.EnsureInitialized(typeof(TMvxAndroidSetup), ApplicationContext).LifetimeMonitor.OnActivityChanged(this, MvxActivityState.OnCreate);
        }

        /// <summary>The app start runs once the splash is on screen (a splash finished in OnCreate never gets here).</summary>
        protected override void OnResume()
        {
            base.OnResume();
            MvxFormsAndroidSetup.Instance.LifetimeMonitor.OnActivityChanged(this, MvxActivityState.OnResume);
            if (!AppStartRun)
            {
                AppStartRun = true;
                RunAppStartAsync(Intent?.Extras);
            }
        }

        protected override void OnPause()
        {
            MvxFormsAndroidSetup.Instance.LifetimeMonitor.OnActivityChanged(this, MvxActivityState.OnPause);
            base.OnPause();
        }

        protected virtual Task RunAppStartAsync(Bundle bundle) => Task.CompletedTask;
    }

    public class MvxFormsAppCompatActivity<TViewModel> : FormsAppCompatActivity
        where TViewModel : class, IMvxViewModel
    {
        protected override void OnCreate(Bundle bundle)
        {
            var setup = MvxFormsAndroidSetup.EnsureInitialized(GetType().Assembly.GetTypes().First(t => !t.IsAbstract && typeof(MvxFormsAndroidSetup).IsAssignableFrom(t)), ApplicationContext);
            base.OnCreate(bundle);
            Xamarin.Forms.Forms.Init(this, bundle);
            LoadApplication(setup.FormsApplication);
            setup.LifetimeMonitor.OnActivityChanged(this, MvxActivityState.OnCreate);
            new Handler(Looper.MainLooper).Post(StartAppStart);
        }

        /// <summary>
        /// The app registers its start at the end of its (asynchronous) Initialize, so this waits on
        /// the main looper until it is there, then starts it once.
        /// </summary>
        private void StartAppStart()
        {
            if (!Mvx.IoCProvider.CanResolve<IMvxAppStart>())
            {
                new Handler(Looper.MainLooper).PostDelayed(StartAppStart, 20);
                return;
            }
            var appStart = Mvx.IoCProvider.Resolve<IMvxAppStart>();
            if (!appStart.IsStarted)
            {
                appStart.StartAsync();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            MvxFormsAndroidSetup.Instance.LifetimeMonitor.OnActivityChanged(this, MvxActivityState.OnResume);
        }

        protected override void OnPause()
        {
            MvxFormsAndroidSetup.Instance.LifetimeMonitor.OnActivityChanged(this, MvxActivityState.OnPause);
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            MvxFormsAndroidSetup.Instance.LifetimeMonitor.OnActivityChanged(this, MvxActivityState.OnDestroy);
            base.OnDestroy();
        }
    }
}
