// Stands in for Android.Media.MediaPlayer (Mono.Android): a player that keeps its state (source, playing, looping);
// no sound is made.
using System;
using Android.Content;

namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        public MediaPlayer()
        {
        }

        protected MediaPlayer(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The raw resource or path being played.</summary>
        public string Source { get; private set; }

        public bool IsPlaying { get; private set; }

        public bool Looping { get; set; }

        public static MediaPlayer Create(Context context, int resid) =>
            new MediaPlayer { Source = Android.StandIn.AndroidDevice.Current.ResourceName("raw", resid) };

        public static MediaPlayer Create(Context context, Android.Net.Uri uri) => new MediaPlayer { Source = uri?.ToString() };

        public void Prepare()
        {
        }

        /// <summary>
        /// Start is accepted in any state here, even after Stop or Release; Android needs the
        /// player prepared again after Stop and rejects calls after Release.
        /// </summary>
        public void Start() => IsPlaying = true;

        public void Pause() => IsPlaying = false;

        public void Stop() => IsPlaying = false;

        /// <summary>
        /// Source is kept here; Android's reset returns the player to its idle state with no data
        /// source.
        /// </summary>
        public void Reset() => IsPlaying = false;

        public void Release() => IsPlaying = false;

        public interface IOnBufferingUpdateListener : Android.Runtime.IJavaObject
        {
            void OnBufferingUpdate(MediaPlayer mp, int percent);
        }

        public interface IOnCompletionListener : Android.Runtime.IJavaObject
        {
            void OnCompletion(MediaPlayer mp);
        }

        public interface IOnErrorListener : Android.Runtime.IJavaObject
        {
            bool OnError(MediaPlayer mp, [Android.Runtime.GeneratedEnum] MediaError what, int extra);
        }

        public interface IOnInfoListener : Android.Runtime.IJavaObject
        {
            bool OnInfo(MediaPlayer mp, [Android.Runtime.GeneratedEnum] MediaInfo what, int extra);
        }

        public interface IOnPreparedListener : Android.Runtime.IJavaObject
        {
            void OnPrepared(MediaPlayer mp);
        }

        public interface IOnSeekCompleteListener : Android.Runtime.IJavaObject
        {
            void OnSeekComplete(MediaPlayer mp);
        }

        public interface IOnVideoSizeChangedListener : Android.Runtime.IJavaObject
        {
            void OnVideoSizeChanged(MediaPlayer mp, int width, int height);
        }
    }
}
