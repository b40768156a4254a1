/*
 * Records from the microphone through a lazily created SimpleAudioRecorder and returns the result
 * either as a new WAV file in the external cache folder or copied into a caller's stream.
 * StartRecording runs through the permission service for the microphone permission, then stops any
 * running recording and starts a new one on the main thread. IsRecording gates both stop methods,
 * so only the first stop after a start reads the recorder's result; later calls return null or do
 * nothing.
 */
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.Dependency;
using NAudio.Wave;
using Plugin.SimpleAudioRecorder;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Tallara.Mobile.Services
{
    public class AudioRecorderService : IAudioRecorderService, ITransientDependency
    {
        /// <summary>
        /// Created on first access, so Dispose can use IsValueCreated to tell whether a recorder
        /// ever existed.
        /// </summary>
        private Lazy<ISimpleAudioRecorder> RecorderServiceLazy = new Lazy<ISimpleAudioRecorder>(() => CrossSimpleAudioRecorder.CreateSimpleAudioRecorder());

        private readonly IRequestPermissionService RequestPermissionService;

        private readonly IEnvironmentService EnvironmentService;

        public AudioRecorderService(IEnvironmentService environmentService, IRequestPermissionService requestPermissionService)
        {
            RequestPermissionService = requestPermissionService;
            EnvironmentService = environmentService;
        }

        public bool IsRecording { get; private set; }

        public void Dispose()
        {
            if (RecorderServiceLazy.IsValueCreated)
            {
                // The stop task is not awaited, so Dispose returns without waiting for the
                // recorder to stop or the file to be written.
                Task.FromResult(StopRecording());
            }
        }

        public Task StartRecording()
        {
            // StartRecordingAsync is handed to RunAsync together with the Microphone permission
            // type; the task returned is RunAsync's.
            return RequestPermissionService.RunAsync<Permissions.Microphone>(StartRecordingAsync);
        }

        private async Task StartRecordingAsync()
        {
            // A running recording is stopped and saved to a cache file, whose path is discarded,
            // before the new one starts.
            if(IsRecording)
            {
                await StopRecording();
            }
            // The flag is set before recording really starts, because RecordAsync is queued onto
            // the main thread and not awaited here.
            IsRecording = true;
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await RecorderServiceLazy.Value.RecordAsync();
            });
        }

        public async Task<string> StopRecording()
        {
            if (IsRecording)
            {
                IsRecording = false;
                // Path.GetRandomFileName returns a name like "ab3x9k2q.xyz", so the file becomes
                // "ab3x9k2q.xyz.wav" under the external cache root.
                var fileName = Path.Combine(EnvironmentService.ExternalCacheRootPath, $"{Path.GetRandomFileName()}.wav");
                using (var resultWavStream = await RecorderServiceLazy.Value.StopAsync())
                using (var stream = resultWavStream.GetAudioStream())
                {
                    // On iOS the recorded stream is treated as raw samples and wrapped in a 16
                    // kHz, 16-bit, mono WaveFormat so NAudio writes a WAV header; on other
                    // platforms the bytes are copied into the file unchanged.
                    if (DevicePlatform.iOS == DeviceInfo.Platform)
                    {
                        using (var rawWavStream = new RawSourceWaveStream(stream, new WaveFormat(16000, 16, 1)))
                        {
                            WaveFileWriter.CreateWaveFile(fileName, rawWavStream);
                        }
                    }
                    else
                    {
                        using (var fileStream = File.Create(fileName))
                        {
                            stream.CopyTo(fileStream);
                        }
                    }
                }
                return fileName;
            }

            return null;
        }

        public async Task StopRecordingSaveAs(Stream stream)
        {
            // When no recording is running, nothing is written to stream.
            if (IsRecording)
            {
                IsRecording = false;

                using (var resultWavStream = await RecorderServiceLazy.Value.StopAsync())
                using (var audioStream = resultWavStream.GetAudioStream())
                {
                    // The audio is written at the target stream's current position; the target is
                    // neither rewound nor disposed here.
                    audioStream.CopyTo(stream);
                }
            }
        }
    }
}
