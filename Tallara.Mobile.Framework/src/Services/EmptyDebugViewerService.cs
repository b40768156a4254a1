/*
 * Provides a viewer that discards all output, plus a stopwatch helper that reports how long a
 * labelled block took. The helper posts to the viewer that created it, so timings started from
 * this viewer are dropped like any other post.
 */
using System;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// No-op viewer used until TallaraConsole.Init supplies another; every post is dropped.
    /// </summary>
    public class EmptyDebugViewerService : IDebugViewerService
    {
       
        public void Clear()
        {
        }

        public void Hide()
        { 
        }

        public void Post(string format, params object[] args)
        {
        }

        public void Show()
        {
        }

        /// <summary>
        /// The returned timer is not running and autoStart is not read here; callers call Begin,
        /// then End or Dispose.
        /// </summary>
        public CodeExecuteTimer StartTimer(string label, bool autoStart = true)
        {
            return new CodeExecuteTimer(this, label);
        }
    }

    public class CodeExecuteTimer : IDisposable
    {
        IDebugViewerService Service;

        readonly string LabelText;

        readonly System.Diagnostics.Stopwatch swatch = new System.Diagnostics.Stopwatch();

        public CodeExecuteTimer(IDebugViewerService outputService, string label)
        {
            Service = outputService;
            LabelText = label;
        }

        public void Begin()
        {
            swatch.Start();
        }

        public void Dispose()
        {
            End();
        }

        public void End()
        {
            // The stopwatch is never reset, so a Begin after End keeps adding to the total; a
            // "Load" block of 125 ms posts "Code:Load, ExecuteTime:125ms".
            swatch.Stop();
            var success = swatch.ElapsedMilliseconds.ToString();
            Service.Post($"Code:{LabelText}, ExecuteTime:{success}ms");
        }
    }
}
