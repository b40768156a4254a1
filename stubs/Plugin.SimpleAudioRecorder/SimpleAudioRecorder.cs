// Stands in for Plugin.SimpleAudioRecorder: records a WAV as long as the recording ran, from the microphone a test or the launcher sets (silence when none).
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using NAudio.Utils;
using NAudio.Wave;

namespace Plugin.SimpleAudioRecorder
{
    public interface ISimpleAudioRecorder
    {
        Task RecordAsync();
        Task<AudioRecording> StopAsync();
    }

    public static class CrossSimpleAudioRecorder
    {
        /// <summary>
        /// What a person says into the stand-in device's microphone; null records silence
        /// (16 kHz, 16-bit mono).
        /// </summary>
        public static IWaveProvider Microphone { get; set; }

        public static ISimpleAudioRecorder CreateSimpleAudioRecorder()
        {
            return new SimpleAudioRecorderImplementation();
        }
    }

    public class AudioRecording : IDisposable
    {
        private readonly byte[] wav;

        public AudioRecording(byte[] wav)
        {
            this.wav = wav;
        }

        public Stream GetAudioStream()
        {
            return new MemoryStream(wav, false);
        }

        public void Dispose()
        {
        }
    }

    public class SimpleAudioRecorderImplementation : ISimpleAudioRecorder
    {
        private readonly Stopwatch clock = new Stopwatch();

        public Task RecordAsync()
        {
            clock.Restart();
            return Task.CompletedTask;
        }

        public Task<AudioRecording> StopAsync()
        {
            if (!clock.IsRunning)
            {
                return Task.FromResult<AudioRecording>(null);
            }
            clock.Stop();

            var source = CrossSimpleAudioRecorder.Microphone ?? new SilenceProvider(new WaveFormat(16000, 16, 1));
            var format = source.WaveFormat;
            var samples = new byte[(int)(clock.Elapsed.TotalSeconds * format.AverageBytesPerSecond) / format.BlockAlign * format.BlockAlign];
            var read = 0;
            int count;
            // The loop stops when the provider runs dry, so the WAV can be shorter than the
            // recorded time, while the plugin captures the device microphone for the whole span.
            while (read < samples.Length && (count = source.Read(samples, read, samples.Length - read)) > 0)
            {
                read += count;
            }

            var wav = new MemoryStream();
            using (var writer = new WaveFileWriter(new IgnoreDisposeStream(wav), format))
            {
                writer.Write(samples, 0, read);
            }
            return Task.FromResult(new AudioRecording(wav.ToArray()));
        }
    }
}
