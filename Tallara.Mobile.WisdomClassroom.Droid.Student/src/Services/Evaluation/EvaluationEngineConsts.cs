/*
 * Holds the configuration constants handed to the voice evaluation engine, and wraps one
 * evaluation request together with its result. GetEvalRequestParam turns a request into the
 * engine's start parameters. It takes the request's own JSON and adds an audio object built from
 * the request's AudioInfo.
 */
using System;
using Java.Lang;
using Org.Json;
using Android.Content;
using Com.XS;
using Com.Constraint;
using Com.XS.Impl;
using Tallara.Mobile.Services;
using Tallara.Mobile.Core.Dependency;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.Evaluation
{
    /// <summary>
    /// The timeouts are in seconds. The audio settings describe mono 16-bit samples at 44100 Hz,
    /// which is 44100 x 2 x 1 = 88200 bytes per second of audio.
    /// </summary>
    public class EvaluationEngineConsts
    {
        /// <summary>
        /// 评测 - 官网申请的appKey
        /// </summary>
        public const string VoiceEvaluationEngineAppKey = "YOUR_APP_KEY";
        /// <summary>
        /// 评测 - 官网申请的secretKey
        /// </summary>
        public const string VoiceEvaluationEngineSecretKey = "YOUR_SECRET_KEY";
        /// <summary>
        /// （可选）进行语音识别的云端服务器地址配置。wss://www.cloud.ssapi.cn
        /// </summary>
        public const string VoiceEvaluationEngineCloudServer = "wss://api.cloud.ssapi.cn";
        /// <summary>
        /// （可选）配置云端服务器连接超时。单位：秒钟（秒），默认：20秒。
        /// </summary>
        public const int VoiceEvaluationEngineCloudConnectTimeout = 20;
        /// <summary>
        /// （可选）进行支持的云端服务器超时配置。单位：秒钟（秒），默认：120秒。
        /// </summary>
        public const int VoiceEvaluationEngineCloudServerTimeout = 120;
        /// <summary>
        /// 评测 - 音频频道数
        /// </summary>
        public const int VoiceEvaluationEngineAudioChannelNumber = 1;
        /// <summary>
        /// 评测 - 音频Byte数
        /// </summary>
        public const int VoiceEvaluationEngineAudioByteNumber = 2;
        /// <summary>
        /// 评测 - 音频采样率
        /// </summary>
        public const int VoiceEvaluationEngineAudioSampleRate = 44100;
    }

    /// <summary>
    /// 评测请求项目的包装器
    /// </summary>
    public class VoiceEvalRequestItemWrap
    {
        /// <summary>
        /// The request is stored as given; Result stays null until the engine reports a result or
        /// an error for it.
        /// </summary>
        public VoiceEvalRequestItemWrap(VoiceEvalRequestItem request)
        {
            this.Request = request;
        }

        public VoiceEvalRequestItem Request { get;set; }

        public VoiceEvalResult Result { get; set; }

        /// <summary>
        /// 将请求转成
        /// </summary>
        /// <returns></returns>
        public JSONObject GetEvalRequestParam()
        {
            // EvalParamJsonString must hold a JSON object. A malformed string makes the JSONObject
            // constructor throw, which VoiceEvaluationEngine.Start catches and reports as error
            // code -1.
            var jp = new JSONObject(this.Request.EvalParamJsonString);
            var audio = VoiceAudioInfoAndroid.Create(this.Request.AudioInfo);
            // The anonymous type's member names become the keys, giving an audio object with
            // audioType, sampleRate, channel and sampleBytes. Put replaces any audio key already
            // present in the request's JSON.
            jp.Put("audio", new JSONObject(Newtonsoft.Json.JsonConvert.SerializeObject(new { audio.audioType, audio.sampleRate, audio.channel, audio.sampleBytes })));
            return jp;
        }

        /// <summary>
        /// Its lower-case property names match the expected audio field names; they go to
        /// JSONObject.Put as a nested JSON object.
        /// </summary>
        public class VoiceAudioInfoAndroid : Java.Lang.Object
        {
            public string audioType { get;set; }
            public uint sampleRate { get;set; }
            public int channel { get;set; }
            public int sampleBytes {get;set;}

            /// <summary>
            /// Copies the four fields one to one; audioInfo must not be null.
            /// </summary>
            public static VoiceAudioInfoAndroid Create(Tallara.Mobile.Services.AudioInfo audioInfo)
            {
                return new VoiceAudioInfoAndroid()
                {
                    audioType = audioInfo.AudioType,
                    sampleRate = audioInfo.SampleRate,
                    sampleBytes = audioInfo.SampleBytes,
                    channel = audioInfo.Channel
                };
            }
        }
    }
}
