using System;
using Android.App;
using Android.Runtime;

namespace Tallara.Mobile.WisdomClassroom.Droid
{
    /// <summary>
    /// The app's process: joins the crash handler, which tracks the activities and, on an uncaught
    /// exception, finishes them and ends the process.
    /// </summary>
    [Application]
    public class MainApplication : Application
    {
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            var manager = new ActivityLifecycleManager();
            RegisterActivityLifecycleCallbacks(manager);
            Java.Lang.Thread.DefaultUncaughtExceptionHandler = manager;
        }
    }
}
