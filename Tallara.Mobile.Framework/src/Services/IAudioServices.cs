using System;
using System.IO;
using System.Threading.Tasks;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// Plays one audio file or stream; positions and lengths are in seconds.
    /// </summary>
    public interface IAudioPlayerService : IDisposable
    {
        double Open(string filePath);

        double Open(Stream stream);

        void Play();

        void Pause();

        void Stop();

        void Close();

        void Seek(double position);

        double GetPosition();
    }

    public interface IAudioRecorderService : IDisposable
    {
        bool IsRecording { get; }

        Task StartRecording();

        /// <summary>
        /// Returns the path of the saved .wav file, or null when nothing was recording.
        /// </summary>
        Task<string> StopRecording();

        Task StopRecordingSaveAs(Stream stream);
    }

    public interface IAudioFormatReaderService
    {
        AudioInfo GetAudioInfo(string filePath);

        AudioInfo GetAudioInfo(Stream stream);
    }
}
