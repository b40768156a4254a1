/*
 * Keeps the screen bright by holding a single PowerManager wake lock, acquired in Activate and
 * released in Unactivate. IsActivated is true exactly while the lock field is set. Errors in
 * either step are written to the console rather than thrown.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Java.Lang;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services
{
    public class ScreenLockService : IScreenLockService, ISingletonDependency, IDisposable
    {
        private Context CurrentContext;
        public ScreenLockService(Context currentContext)
        {
            CurrentContext = currentContext;
        }

        private PowerManager.WakeLock CurrentWakeLock;

        public bool IsActivated => CurrentWakeLock != null;

        public void Activate()
        {
            try
            {
                // Repeated calls while a lock exists do nothing, so one Unactivate is enough to
                // release it.
                if (CurrentWakeLock == null)
                {
                    var pm = (PowerManager)CurrentContext.GetSystemService(Context.PowerService);
                    CurrentWakeLock = pm.NewWakeLock(WakeLockFlags.ScreenBright, "keep_screen_on_tag");
                    CurrentWakeLock.Acquire();
                }
            }
            catch(System.Exception ex)
            {
                TallaraConsole.WriteLine("ScreenLockService Activate Error:{0}", ex.Message);
            }

        }

        public void Unactivate()
        {
            try
            {
                if (CurrentWakeLock!=null)
                {
                    CurrentWakeLock.Release();
                    CurrentWakeLock.Dispose();
                    CurrentWakeLock = null;
                }
            }
            catch (System.Exception ex)
            {
                TallaraConsole.WriteLine("ScreenLockService Unactivate Error:{0}", ex.Message);
            }
        }

        public void Dispose()
        {
            Unactivate();

            // This line is reached with a lock only if Unactivate failed before clearing the
            // field.
            CurrentWakeLock?.Dispose();
            CurrentWakeLock = null;
        }
    }
}
