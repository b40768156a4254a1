/*
 * Bundles one voice evaluation request: the parameters as JSON text, the recorded file's path and
 * audio info, the provider type, and the callback that receives the VoiceEvalResult. Every value
 * is set once by the constructor and has a private setter.
 */
namespace Tallara.Mobile.Services
{
    public class VoiceEvalRequestItem
    {
        public VoiceEvalRequestItem(string evalParamJsonString, string voiceFilePath, System.Action<VoiceEvalResult> notifyComplete, AudioInfo audioInfo, VoiceEvalProvideType provideType)
        {
            this.EvalParamJsonString = evalParamJsonString;
            this.VoiceFilePath = voiceFilePath;
            this.AudioInfo = audioInfo;
            this.ProvideType = provideType;
            this.NotifyComplete = notifyComplete;
        }

        public string EvalParamJsonString { get;private set; }
        public string VoiceFilePath { get;private set; }
        public System.Action<VoiceEvalResult> NotifyComplete { get; private set; }
        public AudioInfo AudioInfo { get; private set; }
        public VoiceEvalProvideType ProvideType { get; private set; }
    }
}
