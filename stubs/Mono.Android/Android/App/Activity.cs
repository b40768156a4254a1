// Stands in for Android.App.Activity (Mono.Android): a screen. The stand-in device runs its lifecycle the way the OS
// does (OnCreate → OnStart → OnResume; OnPause → OnStop → OnDestroy on Finish) on the main looper.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Activity : ContextThemeWrapper
    {
        internal enum LifecycleState { Initialized, Created, Started, Resumed, Paused, Stopped, Destroyed }

        View contentView;
        Window window;

        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal LifecycleState State { get; private set; }
        internal Activity ResultTo { get; set; }
        internal int RequestCode { get; set; } = -1;
        internal bool NoHistory { get; set; }
        internal Result ResultCode { get; private set; } = Result.Canceled;
        internal Intent ResultData { get; private set; }

        public virtual Intent Intent { get; set; }

        public Application Application => Device.Application;

        public bool IsFinishing { get; private set; }

        public bool IsDestroyed => State == LifecycleState.Destroyed;

        public bool IsTaskRoot => Device.IsTaskRoot(this);

        public Window Window => window ??= new Window(this);

        public IWindowManager WindowManager => (IWindowManager)GetSystemService(WindowService);

        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        public virtual ScreenOrientation RequestedOrientation { get; set; }

        public string Title { get; set; }

        public void SetTitle(int titleId) => Title = GetString(titleId);

        // ---- lifecycle, called by the stand-in device ----

        internal void PerformCreate(Bundle savedInstanceState)
        {
            State = LifecycleState.Created;
            OnCreate(savedInstanceState);
            Device.ForEachLifecycleCallback(c => c.OnActivityCreated(this, savedInstanceState));
        }

        internal void PerformStart()
        {
            State = LifecycleState.Started;
            OnStart();
            Device.ForEachLifecycleCallback(c => c.OnActivityStarted(this));
        }

        internal void PerformRestart() => OnRestart();

        internal void PerformResume()
        {
            State = LifecycleState.Resumed;
            OnResume();
            Device.ForEachLifecycleCallback(c => c.OnActivityResumed(this));
        }

        internal void PerformPause()
        {
            State = LifecycleState.Paused;
            OnPause();
            Device.ForEachLifecycleCallback(c => c.OnActivityPaused(this));
        }

        internal void PerformStop()
        {
            State = LifecycleState.Stopped;
            OnStop();
            Device.ForEachLifecycleCallback(c => c.OnActivityStopped(this));
        }

        internal void PerformDestroy()
        {
            State = LifecycleState.Destroyed;
            OnDestroy();
            Device.ForEachLifecycleCallback(c => c.OnActivityDestroyed(this));
        }

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        internal void CallOnNewIntent(Intent intent) => OnNewIntent(intent);
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults) { }

        public virtual void OnConfigurationChanged(Configuration newConfig) { }

        public virtual bool OnKeyDown([Android.Runtime.GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Android's Activity only starts tracking the Back key here and calls OnBackPressed
            // when the key comes up; this stub calls OnBackPressed, and so by default Finish, on
            // the key-down itself.
            if (keyCode == Keycode.Back)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        public virtual void OnBackPressed() => Finish();

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        // ---- what the app calls ----

        public virtual void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            Device.FinishActivity(this);
        }

        public void SetResult(Result resultCode) => SetResult(resultCode, null);

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public override void StartActivity(Intent intent) => Device.StartActivity(this, intent, -1);

        public virtual void StartActivityForResult(Intent intent, int requestCode) => Device.StartActivity(this, intent, requestCode);

        public void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);

        public void RequestPermissions(string[] permissions, int requestCode) => Device.RequestPermissions(this, permissions, requestCode);

        /// <summary>
        /// Always false in this stub, unlike Android, which returns true after the person has
        /// denied the permission without asking not to be asked again.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) => false;

        public void RunOnUiThread(Action action)
        {
            if (Device.IsMainThread)
                action();
            else
                Device.Post(action);
        }

        /// <summary>
        /// Records nothing and always returns true in this stub; Android applies the feature and
        /// throws if content has already been set.
        /// </summary>
        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        public virtual void SetContentView(int layoutResID) => SetContentView(Device.Inflate(this, layoutResID, null, false));

        public virtual void SetContentView(View view)
        {
            contentView = view;
            Window.ContentView = view;
        }

        /// <summary>The view set with SetContentView.</summary>
        public View ContentView => contentView;

        public virtual T FindViewById<T>(int id) where T : View => contentView?.FindViewById<T>(id);

        public View FindViewById(int id) => FindViewById<View>(id);

        public override string ToString() => GetType().Name;
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }
}
