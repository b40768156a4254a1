/*
 * Keeps a list of live activities, fed by the application's activity lifecycle callbacks. On an
 * uncaught Java exception it finishes every listed activity and then kills the app's own process.
 * Only creation and destruction events change the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Java.Lang;

namespace Tallara.Mobile.WisdomClassroom.Droid
{
    public class ActivityLifecycleManager : Java.Lang.Object, Application.IActivityLifecycleCallbacks, Java.Lang.Thread.IUncaughtExceptionHandler
    {
        List<Activity> Activities = new List<Activity>();

        public void UncaughtException(Thread t, Throwable e)
        {

            foreach (var item in Activities)
            {
                item.Finish();
            }

            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            Activities.Add(activity);
        }

        public void OnActivityDestroyed(Activity activity)
        {
            // Remove drops only the first matching entry. The Contains check skips activities that
            // were never recorded, such as ones created before this listener was attached.
            if (Activities.Contains(activity))
            {
                Activities.Remove(activity);
            }
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }
    }
}
