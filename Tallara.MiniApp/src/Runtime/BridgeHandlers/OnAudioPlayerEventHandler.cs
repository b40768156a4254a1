/*
 * Serves the "AudioPlayer" bridge event by mapping the Action text onto calls of the resolved
 * IAudioPlayerService. The handler keeps no state between calls, so any ordering between Open,
 * Play, Seek and Close rests with the service. Before Open, the file argument is resolved through
 * the temp file manager, so virtual file URLs issued by other handlers can be played. Each branch
 * answers through Success with the service result or null. Unknown actions and thrown exceptions
 * answer through Fail.
 */
using Tallara.Mobile.Services;
using System;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    /// <summary>
    /// 旧蟹小应用运行时桥接事件处理器
    /// </summary>
    public class OnAudioPlayerEventHandler : BridgeEventHandlerBase
    {
        /// <summary>
        /// 处理的事件名称
        /// </summary>
        public override string EventName => "AudioPlayer";

        /// <summary>
        /// 桥接事件处理方法
        /// </summary>
        /// <param name="context">小应用运行时上下文</param>
        /// <param name="content">小应用传来的经过JSON编码的参数备份文本</param>
        /// <param name="callbackId">方法执行的回调函数编号</param>
        /// <returns></returns>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var tempFileManager = context.Resolve<IMiniappTempFileManager>();
            var audioPlayerService = context.Resolve<IAudioPlayerService>();

            // Decoding happens outside the try block, so a decoding exception propagates to the
            // caller rather than reaching Fail.
            var eventInput = Decode<AudioPlayerInput>(content);
            try
            {
                // Matching is case-insensitive after ToUpper, so "getPosition" reaches
                // GETPOSITION. A null or empty Action falls to the default Fail.
                switch ((string.IsNullOrEmpty(eventInput.Action) ? string.Empty : eventInput.Action).ToUpper())
                {
                    case "OPEN":
                        {
                            var result = audioPlayerService.Open(tempFileManager.Get(eventInput.FilePath));
                            Success(context, callbackId, result);
                            break;
                        }
                    case "CLOSE":
                        {
                            audioPlayerService.Close();
                            Success(context, callbackId, null);
                            break;
                        }
                    case "PLAY":
                        {
                            audioPlayerService.Play();
                            Success(context, callbackId, null);
                            break;
                        }
                    case "STOP":
                        {
                            audioPlayerService.Stop();
                            Success(context, callbackId, null);
                            break;
                        }
                    case "PAUSE":
                        {
                            audioPlayerService.Pause();
                            Success(context, callbackId, null);
                            break;
                        }
                    case "GETPOSITION":
                        {
                            // The position is returned as the service gives it, so the mini app
                            // can poll this action repeatedly.
                            var position = audioPlayerService.GetPosition();
                            Success(context, callbackId, position);
                            break;
                        }
                    case "SEEK":
                        {
                            // Position keeps the double default of 0 when the JSON omits it, so a
                            // Seek without a value passes 0 to the service.
                            audioPlayerService.Seek(eventInput.Position);
                            Success(context, callbackId, null);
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

            // The method is not async: every branch runs synchronously and any failure has already
            // been reported through Fail, so a completed task is returned.
            return Task.CompletedTask;
        }

        /// <summary>
        /// “AudioPlayer”事件的输入参数
        /// </summary>
        public class AudioPlayerInput
        {
            /// <summary>
            /// 获取或设备要执行的操作：
            /// - Open 打开一个音频文件
            /// - Close 关闭音频播放
            /// - Play 播放音频
            /// - Pause 暂停播放音频
            /// - GetPosition 查询当前正在播放的音频播放进度，此方法可用于定时查询播放的时间，用于实现进度条等UI。
            /// - Seek 设置当前播放的位置，此方法可用于实现跳转前进和后退播放。
            /// </summary>
            public string Action { get; set; }

            /// <summary>
            /// 获取或设置音频文件虚拟路径，当 Action="Open" 时使用，该参数可以为文件虚拟临时 URL 也可以为应用包内的相对文件名。
            /// </summary>
            public string FilePath { get; set; }

            /// <summary>
            /// 获取或设置音频播放位置（细粒度为 0~1，0为开始，1为结束），当 Action="Seek" 时使用此参数。
            /// </summary>
            public double Position { get; set; }
        }
    }
}
