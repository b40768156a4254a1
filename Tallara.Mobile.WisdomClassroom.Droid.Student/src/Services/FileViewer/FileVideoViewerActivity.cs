/*
 * Plays the video passed to the viewer in a JzvdStd player placed in the shared viewer layout. The
 * base class calls OnContainerCreated and then OnOpenFile during creation. This class adds the
 * player and starts playback. It also ties the accelerometer listener that drives automatic
 * fullscreen to the resume and pause callbacks.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using AndroidX.AppCompat.App;
using Android.Media;
using Android.Hardware;
using AndroidX.AppCompat.Widget;
using Tallara.Mobile.Services;
using Tallara.Mobile.Core.Dependency;
using CN.Jzvd;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer
{
    /// <summary>
    /// 视频播放器窗口
    /// </summary>
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class FileVideoViewerActivity : FileViewerActivityBase
    {
        /// <summary>
        /// Extensions are matched exactly, dot included and case-sensitive: ".mp4" opens, while
        /// ".MP4" and "mp4" do not.
        /// </summary>
        private static string[] SupportExts = new string[] { ".mp4", ".flv", ".3gp", ".mkv", ".wav", ".mov" };

        public static bool CanOpen(string fileExt)
        {
            return SupportExts.Contains(fileExt);
        }

        private JzvdStd mWindowPlayer;
        private Android.Hardware.SensorManager mSensorManager;
        /// <summary>
        /// Registered on the accelerometer in OnResume and unregistered in OnPause, so sensor
        /// events reach it only while the activity is in the foreground.
        /// </summary>
        private Jzvd.JZAutoFullscreenListener mSensorEventListener = new Jzvd.JZAutoFullscreenListener();

        /// <summary>
        /// OnCreate
        /// </summary>
        /// <param name="container"></param>
        protected override void OnContainerCreated(LinearLayout container)
        {
            mWindowPlayer = new JzvdStd(this);
            mSensorManager = (Android.Hardware.SensorManager)GetSystemService(Context.SensorService);

            var layout = new LinearLayout(this);
            // -1 is MatchParent, so both the wrapper and the player fill the container.
            container.AddView(layout, new ViewGroup.LayoutParams(-1, -1));
            layout.AddView(mWindowPlayer, new ViewGroup.LayoutParams(-1, -1));
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="filePath"></param>
        protected override void OnOpenFile(string filePath)
        {
            // The player gets a fixed title and starts playing as soon as the file is set.
            mWindowPlayer.SetUp(filePath, "视频");
            mWindowPlayer.StartVideo();
        }

        /// <summary>
        /// OnPause事件
        /// </summary>
        protected override void OnPause()
        {
            // Playback is paused, the sensor is released and the screen returns to portrait before
            // the player leaves fullscreen. Failures while leaving fullscreen are ignored, so
            // base.OnPause still runs.
            Jzvd.GoOnPlayOnPause();

            mSensorManager.UnregisterListener(mSensorEventListener);
            RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            if (mWindowPlayer != null)
            {
                try
                {
                    mWindowPlayer.GotoNormalScreen();
                }
                catch (Exception)
                {
                }
            }

            base.OnPause();
        }

        /// <summary>
        /// OnResume事件
        /// </summary>
        protected override void OnResume()
        {
            var mOrientationSensor = this.mSensorManager.GetDefaultSensor(SensorType.Accelerometer);
            this.mSensorManager.RegisterListener(this.mSensorEventListener, mOrientationSensor, Android.Hardware.SensorDelay.Normal);
            base.OnResume();
        }

        /// <summary>
        /// OnBackPressed事件
        /// </summary>
        public override void OnBackPressed()
        {
            // When the player handles Back, for example by leaving fullscreen, the activity stays
            // open.
            if (Jzvd.BackPress())
            {
                return;
            }
            base.OnBackPressed();
        }

        /// <summary>
        /// OnDestroy事件
        /// </summary>
        protected override void OnDestroy()
        {
            try
            {
                // All players are released before the activity is destroyed; errors here are
                // ignored.
                Jzvd.ReleaseAllVideos();
            }
            catch (Exception)
            {
            }

            base.OnDestroy();
        }
    }
}
