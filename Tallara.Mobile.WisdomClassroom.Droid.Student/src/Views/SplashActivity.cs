/*
 * A launcher splash screen that boots the MvvmCross setup and then starts MainActivity. On
 * creation it finishes early when the app's task already exists and it was launched from the
 * launcher. Otherwise it derives a user role from the package name and fills in the splash
 * layout's version text and logo. NoHistory keeps it out of the back stack.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Widget;
using MvvmCross.Forms.Platforms.Android.Core;
using MvvmCross.Forms.Platforms.Android.Views;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using MvvmCross.Forms.Presenters.Attributes;

namespace Tallara.Mobile.WisdomClassroom.Droid.Views
{
    [Activity(
        NoHistory = true,
        MainLauncher = true,
        LaunchMode = LaunchMode.SingleTask,
        Theme = "@style/AppTheme.Splash",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity
        : MvxFormsSplashScreenActivity<Setup, MobileApplication, App>
    {
        protected override Task RunAppStartAsync(Bundle bundle)
        {
            // Starts MainActivity when app start runs. No asynchronous work is done, so an already
            // completed task is returned.
            StartActivity(typeof(MainActivity));
            return Task.CompletedTask;
        }

        public SplashActivity()
            : base(Resource.Layout.SplashScreen)
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // If this activity is not the task root and was launched as MAIN with the LAUNCHER
            // category, an existing task is being brought forward. The splash then closes instead
            // of starting the app again.
            if (!IsTaskRoot
               && Intent != null)
            {
                String intentAction = Intent.Action;

                if (Intent.HasCategory(Intent.CategoryLauncher) && Intent.ActionMain.Equals(intentAction))
                {
                    Finish();
                    return;
                    // finish this activity. MainActivity will handle the intent
                    // base.OnCreate needs to be called here, or else there will 
                    // be a crash
                }
            }
            try
            {
                SetUserRole();
            }
            catch (System.Exception ex)
            {
                // Failures in role detection or view setup are written to the console and do not
                // stop the splash.
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 根据 PackageName 来判断当前是教师端盒子安装包，还是学生端盒子安装包
        /// </summary>
        private void SetUserRole()
        {
            // The role is the last dot-separated segment of the package name in upper case; for
            // example, "x.y.student" gives "STUDENT".
            AndroidCodeConsts.UserRoleMode = PackageName.Split('.').Last().ToUpper();

            PackageInfo pi = PackageManager.GetPackageInfo(PackageName, PackageInfoFlags.Activities);
            ApplicationInfo appinfo = PackageManager.GetApplicationInfo(PackageName, PackageInfoFlags.Activities);
            var subjectThumbIcon = PackageManager.GetApplicationIcon(appinfo);


            // Only "TEACHER" and "STUDENT" change the views, and both do so the same way; any
            // other role leaves the layout as it is. Each view is looked up again and set only if
            // it exists.
            switch (AndroidCodeConsts.UserRoleMode)
            {
                case "TEACHER":

                    if (FindViewById<TextView>(Resource.Id.appCurrentVersion) != null)
                        FindViewById<TextView>(Resource.Id.appCurrentVersion).Text = $"version: {pi.VersionName}";

                    if (FindViewById<ImageView>(Resource.Id.appLogo) != null)
                        FindViewById<ImageView>(Resource.Id.appLogo).SetImageDrawable(subjectThumbIcon);

                    break;
                case "STUDENT":

                    if (FindViewById<TextView>(Resource.Id.appCurrentVersion) != null)
                        FindViewById<TextView>(Resource.Id.appCurrentVersion).Text = $"version: {pi.VersionName}";

                    if (FindViewById<ImageView>(Resource.Id.appLogo) != null)
                        FindViewById<ImageView>(Resource.Id.appLogo).SetImageDrawable(subjectThumbIcon);

                    break;
            }
        }
    }
}
