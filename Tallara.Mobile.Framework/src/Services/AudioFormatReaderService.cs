/*
 * Reads the sample format from the 44-byte canonical WAV header and returns it as an AudioInfo,
 * keeping the AudioInfo defaults (pcm, 16000 Hz, one channel, 2 bytes per sample) when the header
 * is not recognised. The stream overload does the parsing and rewinds the stream afterwards; the
 * path overload opens the file and delegates. AudioInfo values compare equal by their four fields.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Text;

namespace Tallara.Mobile.Services
{
    public class AudioFormatReaderService : IAudioFormatReaderService
    {
        public AudioInfo GetAudioInfo(string filePath)
        {
            // The file stream is disposed once parsing returns; the AudioInfo holds only copied
            // numbers.
            using (var fs = File.OpenRead(filePath))
            {
                return GetAudioInfo(fs);
            }
        }

        public AudioInfo GetAudioInfo(Stream fs)
        {
            try
            {
                AudioInfo val = new AudioInfo();
                byte[] array = new byte[44];
                fs.Seek(0L, SeekOrigin.Begin);
                fs.Read(array, 0, 44);
                // Checks the chunk id "RIFF" at bytes 0-3, the form type "WAVE" at 8-11 and the
                // sub-chunk id "fmt " at 12-15; any mismatch leaves every field at its default.
                if (Encoding.Default.GetString(array, 0, 4) == "RIFF" && Encoding.Default.GetString(array, 8, 4) == "WAVE" && Encoding.Default.GetString(array, 12, 4) == "fmt ")
                {
                    // Bytes 20-21 hold the format code; code 1 is labelled "wav" and any other
                    // code "pcm".
                    if (BitConverter.ToUInt16(array, 20) == 1)
                    {
                        val.AudioType = "wav";
                    }
                    else
                    {
                        val.AudioType = "pcm";
                    }

                    // Offsets follow the canonical header: sample rate at 24, channel count at 22,
                    // bits per sample at 34; bits are divided by 8, so 16-bit audio gives
                    // SampleBytes 2 and 24-bit gives 3.
                    val.SampleRate = BitConverter.ToUInt32(array, 24);
                    val.Channel = BitConverter.ToUInt16(array, 22);
                    val.SampleBytes = BitConverter.ToUInt16(array, 34) / 8;
                }

                // Rewinds so the caller can read the stream again from its start.
                fs.Seek(0L, SeekOrigin.Begin);
                return val;
            }
            catch (Exception)
            {
                // Any exception, such as from a stream that cannot seek, yields null rather than
                // the defaults, so callers must tell null apart from a default AudioInfo.
                return null;
            }
        }
    }

    public class AudioInfo
    {
        [JsonProperty(PropertyName = "audioType")]
        public string AudioType { get; set; } = "pcm";

        [JsonProperty(PropertyName = "sampleRate")]
        public uint SampleRate { get; set; } = 16000u;

        [JsonProperty(PropertyName = "channel")]
        public int Channel { get; set; } = 1;

        [JsonProperty(PropertyName = "sampleBytes")]
        public int SampleBytes { get; set; } = 2;

        /// <summary>
        /// One shared, mutable instance; because Equals compares fields, a parsed file in the
        /// default format equals Default.
        /// </summary>
        public static AudioInfo Default { get; } = new AudioInfo();

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var oVal = obj as AudioInfo;
            if (oVal == null)
            {
                return false;
            }

            return oVal.AudioType == AudioType
                   && oVal.SampleBytes == SampleBytes
                   && oVal.Channel == Channel
                   && oVal.SampleRate == SampleRate;
        }
    }
}
