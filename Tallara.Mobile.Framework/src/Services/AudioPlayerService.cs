/*
 * Plays one audio source at a time through a SimpleAudioPlayer created anew on each Open. Each
 * Open first closes the previous player and any file stream it opened, then loads the new source
 * and returns its duration, or NaN when nothing was loaded. Playback controls do nothing while no
 * player exists, and Close or Dispose releases both the player and the file stream this class
 * opened.
 */
using Tallara.Mobile.Core.Dependency;
using Plugin.SimpleAudioPlayer;
using System.IO;
using Xamarin.Essentials;

namespace Tallara.Mobile.Services
{
    public class AudioPlayerService : IAudioPlayerService, ITransientDependency
    {
        /// <summary>
        /// Null until an Open succeeds and again after Close; every control method checks it.
        /// </summary>
        private ISimpleAudioPlayer AudioPlayer = null;

        /// <summary>
        /// Only streams opened by Open(string) are kept here and disposed by Close; a stream passed
        /// to Open(Stream) stays owned by the caller.
        /// </summary>
        private Stream MyOpenedFileStream;

        public void Dispose()
        {
            Close();
        }

        public double GetPosition()
        {
            if (AudioPlayer == null)
            {
                // NaN means no source is loaded, the same value Open returns when it cannot load.
                return double.NaN;
            }
            return AudioPlayer.CurrentPosition;
        }

        public double Open(string filePath)
        {
            if (File.Exists(filePath))
            {
                // GetAudioPlayer calls Close, which disposes the previous file stream, so it must
                // run before the new stream is assigned.
                var player = GetAudioPlayer();
                MyOpenedFileStream = File.Open(filePath, FileMode.Open);
                player.Load(MyOpenedFileStream);
                // Looping is switched off on every new player, so playback stops at the end of the
                // source.
                player.Loop = false;
                return player.Duration;
            }
            return double.NaN;
        }

        public double Open(Stream stream)
        {
            if (stream != null && stream.CanRead)
            {
                var player = GetAudioPlayer();
                player.Load(stream);
                player.Loop = false;
                return player.Duration;
            }
            return double.NaN;
        }

        private ISimpleAudioPlayer GetAudioPlayer()
        {
            if (AudioPlayer != null)
            {
                Close();
            }

            AudioPlayer = Plugin.SimpleAudioPlayer.CrossSimpleAudioPlayer.CreateSimpleAudioPlayer();
            return AudioPlayer;
        }

        public void Close()
        {
            if (AudioPlayer != null)
            {
                // Stopping before Dispose halts playback; clearing the field then turns the
                // control methods into no-ops.
                AudioPlayer.Stop();
                AudioPlayer.Dispose();
                AudioPlayer = null;
            }

            if (MyOpenedFileStream != null)
            {
                MyOpenedFileStream.Dispose();
                MyOpenedFileStream = null;
            }
        }

        public void Pause()
        {
            if(AudioPlayer!=null)
            {
                AudioPlayer.Pause();
            }
        }

        public void Play()
        {
            if(AudioPlayer!=null)
            {
                AudioPlayer.Play();
            }
        }

        public void Seek(double position)
        {
            if (AudioPlayer != null)
            {
                AudioPlayer.Seek(position);
            }
        }

        public void Stop()
        {
            if (AudioPlayer != null)
            {
                AudioPlayer.Stop();
            }
        }
    }
}
