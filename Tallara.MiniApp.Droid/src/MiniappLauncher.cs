/*
 * Starts the mini-app container activity by copying the launch options into intent extras, and
 * relays activity results to a single stored callback. Results reach the callback through
 * CallActivityResult only after SetActivityResultCallback has stored one.
 */
using Android.App;
using Android.Content;
using Tallara.MiniApp.Runtime;
using System;

namespace Tallara.MiniApp.Droid
{
    public class MiniappLauncher : IMiniappLauncher, IActivityResultMiniappLauncher
    {
        Context CurrentContext;

        public MiniappLauncher(Context currentContext)
        {
            CurrentContext = currentContext;
        }

        /// <summary>
        /// 生命周期回调
        /// </summary>
        Action<int, Result, Intent> ActivityResultCallback;

        public void Open(MiniappLaunchOptions options)
        {
            try
            {
                // Uses the application context instead of the stored one. Because that context is
                // not an activity, the NewTask flag set below is required for StartActivity to
                // succeed.
                var context = Android.App.Application.Context;

                //小程序容器 Activity
                var intent = new Intent();
                intent.SetClass(context, typeof(MiniappActivity));
                intent.SetFlags(ActivityFlags.NewTask);

                intent.PutExtra("IsWebUrl", options.IsWebUrl);
                intent.PutExtra("Name", options.Name);
                intent.PutExtra("ParamString", options.ParamString);
                intent.PutExtra("LaunchPath", options.LaunchPath);
                intent.PutExtra("Version", options.Version);
                context.StartActivity(intent);
                System.TallaraConsole.WriteLine("启动小程序 StartActivity：{0}", new object[] { options.Name });
            } catch (Exception ex) {
                System.TallaraConsole.WriteLine("启动小程序失败：{0}", new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Replaces any earlier callback, since only one is held.
        /// </summary>
        public void SetActivityResultCallback(Action<int, Result, Intent> callback)
        {
            ActivityResultCallback = callback;
        }

        public void CallActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // If no callback has been set, the result is dropped.
            ActivityResultCallback?.Invoke(requestCode, resultCode, data);
        }
    }
}
