// Stands in for MvvmCross's Android activity tracking: the current top activity and the activity
// lifetime events (IMvxAndroidCurrentTopActivity, IMvxAndroidActivityLifetimeListener, MvxActivityEventArgs).
using System;
using MvvmCross.Platforms.Android.Views;

namespace MvvmCross.Platforms.Android
{
    public interface IMvxAndroidCurrentTopActivity
    {
        global::Android.App.Activity Activity { get; }
    }

    public interface IMvxAndroidActivityLifetimeListener
    {
        event EventHandler<MvxActivityEventArgs> ActivityChanged;
    }

    /// <summary>Fed by the Mvx activities: keeps the activity on top and raises ActivityChanged.</summary>
    public class MvxAndroidLifetimeMonitor : IMvxAndroidCurrentTopActivity, IMvxAndroidActivityLifetimeListener
    {
        public global::Android.App.Activity Activity { get; private set; }

        public event EventHandler<MvxActivityEventArgs> ActivityChanged;

        public void OnActivityChanged(global::Android.App.Activity activity, MvxActivityState state)
        {
            if (state == MvxActivityState.OnCreate || state == MvxActivityState.OnResume)
            {
                Activity = activity;
            }
            else if (state == MvxActivityState.OnDestroy && Activity == activity)
            {
                Activity = null;
            }
            ActivityChanged?.Invoke(this, new MvxActivityEventArgs(activity, state));
        }
    }
}

namespace MvvmCross.Platforms.Android.Views
{
    /// <summary>
    /// Four states only; MvvmCross also reports others such as OnStart and OnStop, which this stub
    /// cannot.
    /// </summary>
    public enum MvxActivityState
    {
        OnCreate,
        OnResume,
        OnPause,
        OnDestroy
    }

    public class MvxActivityEventArgs : EventArgs
    {
        public MvxActivityEventArgs(global::Android.App.Activity activity, MvxActivityState state)
        {
            Activity = activity;
            ActivityState = state;
        }

        public global::Android.App.Activity Activity { get; }

        public MvxActivityState ActivityState { get; }
    }
}
