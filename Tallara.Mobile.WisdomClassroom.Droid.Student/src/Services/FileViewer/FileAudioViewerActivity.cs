/*
 * Plays an audio file as soon as the viewer opens it, shows the file's name, and stops and
 * releases the player when the activity is destroyed. OnOpenFile writes into the text view made in
 * OnContainerCreated, so the container must be built first.
 */
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Media;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.FileViewer
{
    /// <summary>
    /// 音频播放窗口：打开即播放，关闭时释放
    /// </summary>
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class FileAudioViewerActivity : FileViewerActivityBase
    {
        private static string[] SupportExts = new string[] { ".mp3", ".aac", ".amr", ".m4a", ".ogg" };

        /// <summary>
        /// The match is exact and case-sensitive: ".mp3" opens here, but ".MP3" or "mp3" does not.
        /// </summary>
        public static bool CanOpen(string fileExt)
        {
            return SupportExts.Contains(fileExt);
        }

        private MediaPlayer mMediaPlayer;

        private TextView mTextView;

        protected override void OnContainerCreated(LinearLayout container)
        {
            mTextView = new TextView(this);
            container.AddView(mTextView, new ViewGroup.LayoutParams(-1, -1));
        }

        protected override void OnOpenFile(string filePath)
        {
            mTextView.Text = System.IO.Path.GetFileName(filePath);
            // MediaPlayer.Create returns null when the file cannot be prepared; the file name is
            // still shown and nothing plays.
            mMediaPlayer = MediaPlayer.Create(this, Android.Net.Uri.FromFile(new Java.IO.File(filePath)));
            mMediaPlayer?.Start();
        }

        protected override void OnDestroy()
        {
            // The player is stopped and released before base.OnDestroy, and the field is set to
            // null so it is never released twice.
            if (mMediaPlayer != null)
            {
                mMediaPlayer.Stop();
                mMediaPlayer.Release();
                mMediaPlayer = null;
            }
            base.OnDestroy();
        }
    }
}
