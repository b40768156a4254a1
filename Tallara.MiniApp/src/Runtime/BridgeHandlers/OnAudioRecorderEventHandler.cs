using Tallara.Mobile.Services;
using System;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    /// <summary>
    /// 旧蟹小应用运行时桥接事件处理器
    /// </summary>
    public class OnAudioRecorderEventHandler : BridgeEventHandlerBase
    {
        /// <summary>
        /// 处理的事件名称
        /// </summary>
        public override string EventName => "AudioRecorder";

        /// <summary>
        /// 桥接事件处理方法
        /// </summary>
        /// <param name="context">小应用运行时上下文</param>
        /// <param name="content">小应用传来的经过JSON编码的参数备份文本</param>
        /// <param name="callbackId">方法执行的回调函数编号</param>
        /// <returns></returns>
        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var tempFileManager = context.Resolve<IMiniappTempFileManager>();
            var audioRecorderService = context.Resolve<IAudioRecorderService>();

            // As in the other handlers, decoding sits outside the try, so its exceptions are not
            // turned into a Fail reply.
            var eventInput = Decode<AudioRecorderInput>(content);
            try
            {
                // Action is compared in upper case, so "stopRecording" matches STOPRECORDING. A
                // null or empty value ends in the default Fail.
                switch ((string.IsNullOrEmpty(eventInput.Action) ? string.Empty : eventInput.Action).ToUpper())
                {
                    case "STARTRECORDING":
                        {
                            // The call is awaited inside the try, so an asynchronous failure to
                            // start recording is still reported through Fail with its message.
                            await audioRecorderService.StartRecording();
                            Success(context, callbackId, null);
                            break;
                        }
                    case "STOPRECORDING":
                        {
                            string recordFile = await audioRecorderService.StopRecording();
                            var recordMpFile = tempFileManager.Add(recordFile);
                            Success(context, callbackId, recordMpFile);
                            break;
                        }
                    case "ISRECORDING":
                        {
                            // The reply payload is the boolean flag itself.
                            var isRecording = audioRecorderService.IsRecording;
                            Success(context, callbackId, isRecording);
                            break;
                        }
                    default:
                        Fail(context, callbackId, "无效的操作");
                        break;
                }
            }
            catch (Exception ex)
            {
                Fail(context, callbackId, ex.Message);
            }
        }

        /// <summary>
        /// “AudioRecorder”事件的输入参数
        /// </summary>
        public class AudioRecorderInput
        {
            /// <summary>
            /// 获取或设备要执行的操作：
            /// - StartRecording 开始录音
            /// - StopRecording 停止录音，返回录音文件的虚拟临时 URL
            /// - IsRecording 查询当前是否正在录音
            /// </summary>
            public string Action { get; set; }
        }
    }
}
