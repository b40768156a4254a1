// Stands in for Plugin.SimpleAudioPlayer: the length comes from the WAV header (NAudio), the position follows the clock while playing; nothing is heard.
using System;
using System.Diagnostics;
using System.IO;
using NAudio.Utils;
using NAudio.Wave;

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer : IDisposable
    {
        double Duration { get; }
        double CurrentPosition { get; }
        bool Loop { get; set; }
        bool Load(Stream audioStream);
        void Play();
        void Pause();
        void Stop();
        void Seek(double position);
    }

    public static class CrossSimpleAudioPlayer
    {
        public static ISimpleAudioPlayer CreateSimpleAudioPlayer()
        {
            return new SimpleAudioPlayerImplementation();
        }
    }

    public class SimpleAudioPlayerImplementation : ISimpleAudioPlayer
    {
        private readonly Stopwatch clock = new Stopwatch();

        private double startPosition;

        public double Duration { get; private set; }

        public bool Loop { get; set; }

        public double CurrentPosition
        {
            get
            {
                var position = startPosition + clock.Elapsed.TotalSeconds;
                if (Duration <= 0)
                {
                    return 0;
                }
                return Loop ? position % Duration : Math.Min(position, Duration);
            }
        }

        public bool Load(Stream audioStream)
        {
            Stop();
            try
            {
                // Duration is read only from a WAV header here, so any other stream gives 0, while
                // the plugin's platform players also measure formats such as MP3.
                using (var reader = new WaveFileReader(new IgnoreDisposeStream(audioStream)))
                {
                    Duration = reader.TotalTime.TotalSeconds;
                }
            }
            catch (Exception)
            {
                // Not a readable WAV file: its length is unknown.
                Duration = 0;
            }
            return true;
        }

        public void Play()
        {
            if (!Loop && CurrentPosition >= Duration)
            {
                startPosition = 0;
            }
            clock.Start();
        }

        public void Pause()
        {
            startPosition = CurrentPosition;
            clock.Reset();
        }

        public void Stop()
        {
            startPosition = 0;
            clock.Reset();
        }

        public void Seek(double position)
        {
            startPosition = Math.Max(0, Math.Min(position, Duration));
            if (clock.IsRunning)
            {
                clock.Restart();
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
