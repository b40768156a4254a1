// Stand-in only (no Android counterpart): how the stand-in device runs activities (the task's back stack and the
// lifecycle the OS drives), and what it records where a person or another app would act: activities no app component
// handles (system pages, capture or scan screens) and permission prompts, each answered by a public call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace Android.StandIn
{
    /// <summary>An activity the device has no app component for (a system page, another app); a test answers it.</summary>
    public sealed class ActivityRequest
    {
        internal ActivityRequest(Activity caller, Intent intent, int requestCode)
        {
            Caller = caller;
            Intent = intent;
            RequestCode = requestCode;
        }

        public Activity Caller { get; }
        public Intent Intent { get; }

        /// <summary>-1 when started without asking for a result.</summary>
        public int RequestCode { get; }

        public bool Answered { get; internal set; }
    }

    /// <summary>A permission prompt shown to the person; a test answers it.</summary>
    public sealed class PermissionRequest
    {
        internal PermissionRequest(Activity activity, string[] permissions, int requestCode)
        {
            Activity = activity;
            Permissions = permissions;
            RequestCode = requestCode;
        }

        public Activity Activity { get; }
        public string[] Permissions { get; }
        public int RequestCode { get; }
        public bool Answered { get; internal set; }
    }

    public sealed partial class AndroidDevice
    {
        readonly List<ActivityRequest> activityRequests = new List<ActivityRequest>();
        readonly List<PermissionRequest> permissionRequests = new List<PermissionRequest>();
        readonly HashSet<string> grantedPermissions = new HashSet<string>();

        /// <summary>The task's activities, bottom first.</summary>
        public IReadOnlyList<Activity> Activities
        {
            get { lock (activities) return activities.ToList(); }
        }

        /// <summary>The activity on top (the one the person sees), or null.</summary>
        public Activity TopActivity
        {
            get { lock (activities) return activities.LastOrDefault(); }
        }

        /// <summary>Starts the activity type as the launcher would (new task) and pumps until the main looper is idle.</summary>
        public Activity Launch(Type activityType, int timeoutMillis = 10000)
        {
            var intent = new Intent(Intent.ActionMain);
            intent.AddCategory(Intent.CategoryLauncher);
            intent.SetClass(Application, activityType);
            intent.AddFlags(ActivityFlags.NewTask);
            StartActivity(Application, intent, -1);
            RunUntilIdle(timeoutMillis);
            return TopActivity;
        }

        /// <summary>Starts the app's MainLauncher activity (from its [Activity] attribute) and pumps until idle.</summary>
        public Activity LaunchMainActivity(int timeoutMillis = 10000)
        {
            var intent = LaunchIntentFor(PackageName) ?? throw new InvalidOperationException("The app has no MainLauncher activity.");
            return Launch(intent.ComponentType, timeoutMillis);
        }

        /// <summary>Activities started that no app component handles, in order; answer them with AnswerActivity.</summary>
        public IReadOnlyList<ActivityRequest> ActivityRequests
        {
            get { lock (activityRequests) return activityRequests.ToList(); }
        }

        /// <summary>
        /// Acts as the started system page or app closing: its result goes to the caller's OnActivityResult, and the
        /// caller, which the page covered (paused and stopped), comes back (OnRestart, OnStart, OnResume).
        /// </summary>
        public void AnswerActivity(ActivityRequest request, Result resultCode, Intent data = null)
        {
            request.Answered = true;
            var caller = request.Caller;
            if (caller == null)
                return;
            Post(() =>
            {
                if (caller.State == Activity.LifecycleState.Destroyed)
                    return;
                if (request.RequestCode >= 0)
                    caller.PerformActivityResult(request.RequestCode, resultCode, data);
                if (caller == TopActivity && caller.State != Activity.LifecycleState.Resumed)
                    Resume(caller);
            });
        }

        /// <summary>Permission prompts shown, in order; answer them with AnswerPermissions.</summary>
        public IReadOnlyList<PermissionRequest> PermissionRequests
        {
            get { lock (permissionRequests) return permissionRequests.ToList(); }
        }

        /// <summary>Acts as the person on a permission prompt: grants or refuses all its permissions.</summary>
        public void AnswerPermissions(PermissionRequest request, bool grant)
        {
            request.Answered = true;
            lock (grantedPermissions)
                foreach (var p in request.Permissions)
                    if (grant) grantedPermissions.Add(p); else grantedPermissions.Remove(p);
            var results = request.Permissions.Select(_ => grant ? Permission.Granted : Permission.Denied).ToArray();
            Post(() => request.Activity.OnRequestPermissionsResult(request.RequestCode, request.Permissions, results));
        }

        internal Permission CheckPermission(string permission)
        {
            lock (grantedPermissions)
                return grantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
        }

        internal void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            lock (permissionRequests)
                permissionRequests.Add(new PermissionRequest(activity, permissions, requestCode));
        }

        // ---- the task's back stack ----

        internal void StartActivity(Context from, Intent intent, int requestCode)
        {
            var caller = from as Activity;
            var type = ResolveActivity(intent);
            if (type == null)
            {
                lock (activityRequests)
                    activityRequests.Add(new ActivityRequest(caller, intent, requestCode));
                Post(() =>
                {
                    if (caller != null && caller == TopActivity && caller.State == Activity.LifecycleState.Resumed)
                    {
                        caller.PerformPause();
                        caller.PerformStop();
                    }
                });
                return;
            }
            Post(() => LaunchActivity(type, intent, caller, requestCode));
        }

        void LaunchActivity(Type type, Intent intent, Activity caller, int requestCode)
        {
            var attribute = type.GetCustomAttribute<ActivityAttribute>();
            if (attribute != null && (attribute.LaunchMode == LaunchMode.SingleTask || attribute.LaunchMode == LaunchMode.SingleTop))
            {
                var existing = Activities.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
                if (existing != null && (attribute.LaunchMode == LaunchMode.SingleTask || existing == TopActivity))
                {
                    foreach (var above in Activities.SkipWhile(a => a != existing).Skip(1).Reverse())
                        Destroy(above);
                    existing.Intent = intent;
                    existing.CallOnNewIntent(intent);
                    if (existing.State != Activity.LifecycleState.Resumed)
                        Resume(existing);
                    return;
                }
            }
            var previous = TopActivity;
            var activity = CreateComponent<Activity>(type);
            activity.Intent = intent;
            activity.ResultTo = requestCode >= 0 ? caller : null;
            activity.RequestCode = requestCode;
            activity.NoHistory = attribute?.NoHistory == true || (intent.Flags & ActivityFlags.NoHistory) != 0;
            if (previous != null && previous.State == Activity.LifecycleState.Resumed)
                previous.PerformPause();
            lock (activities)
                activities.Add(activity);
            activity.PerformCreate(null);
            if (activity.IsFinishing)
            {
                Destroy(activity);
                if (previous != null && previous.State != Activity.LifecycleState.Resumed)
                    Resume(previous);
                return;
            }
            activity.PerformStart();
            activity.PerformResume();
            if (previous != null)
            {
                if (previous.NoHistory || previous.IsFinishing)
                    Destroy(previous);
                else
                    previous.PerformStop();
            }
        }

        void Resume(Activity activity)
        {
            if (activity.State == Activity.LifecycleState.Stopped)
            {
                activity.PerformRestart();
                activity.PerformStart();
            }
            activity.PerformResume();
        }

        internal void FinishActivity(Activity activity)
        {
            Post(() =>
            {
                if (activity.State == Activity.LifecycleState.Destroyed || !Activities.Contains(activity))
                    return;
                bool wasTop = activity == TopActivity;
                if (activity.State == Activity.LifecycleState.Resumed)
                    activity.PerformPause();
                lock (activities)
                    activities.Remove(activity);
                var resultTo = activity.ResultTo;
                if (resultTo != null && resultTo.State != Activity.LifecycleState.Destroyed)
                    resultTo.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                var top = TopActivity;
                if (wasTop && top != null && top.State != Activity.LifecycleState.Resumed)
                    Resume(top);
                Destroy(activity);
            });
        }

        void Destroy(Activity activity)
        {
            if (activity.State == Activity.LifecycleState.Resumed)
                activity.PerformPause();
            if (activity.State == Activity.LifecycleState.Started || activity.State == Activity.LifecycleState.Paused)
                activity.PerformStop();
            lock (activities)
                activities.Remove(activity);
            if (activity.State != Activity.LifecycleState.Destroyed)
                activity.PerformDestroy();
        }

        /// <summary>Presses the back key on the top activity.</summary>
        public void PressBack() => Post(() => TopActivity?.OnBackPressed());

        internal bool IsTaskRoot(Activity activity)
        {
            lock (activities)
                return activities.FirstOrDefault() == activity;
        }

        internal void ForEachLifecycleCallback(Action<Application.IActivityLifecycleCallbacks> call)
        {
            foreach (var callback in Application?.LifecycleCallbacks.ToList() ?? new List<Application.IActivityLifecycleCallbacks>())
                call(callback);
        }
    }
}
