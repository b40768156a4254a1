// Stands in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: the activity that shows the Forms app. It keeps
// the app (FormsApplication, its MainPage is what the person sees), marks its pages as shown on the platform, passes the
// activity's lifecycle to the app (start, sleep, resume) and the back key to the current page.
using System;
using Android.OS;
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AppCompatActivity
    {
        bool started;
        bool sleeping;

        public FormsAppCompatActivity()
        {
        }

        protected FormsAppCompatActivity(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The Forms app this activity shows.</summary>
        public Application FormsApplication { get; private set; }

        protected void LoadApplication(Application application)
        {
            FormsApplication = application ?? throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.Current = application;
            EnablePlatform(application);
            application.DescendantAdded += (s, e) => EnablePlatform(e.Element);
            application.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == "MainPage" && application.MainPage != null)
                    EnablePlatform(application.MainPage);
            };
        }

        static void EnablePlatform(Element element)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
            foreach (var child in ((IElementController)element).LogicalChildren)
                EnablePlatform(child);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (FormsApplication != null && !started)
            {
                started = true;
                FormsApplication.SendStart();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (FormsApplication != null && sleeping)
            {
                sleeping = false;
                FormsApplication.SendResume();
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            if (FormsApplication != null && started && !sleeping)
            {
                sleeping = true;
                FormsApplication.SendSleep();
            }
        }

        public override void OnBackPressed()
        {
            if (FormsApplication?.MainPage?.SendBackButtonPressed() == true)
                return;
            base.OnBackPressed();
        }
    }
}
