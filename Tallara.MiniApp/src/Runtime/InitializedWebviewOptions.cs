/*
 * Holds the web view's URL-change callback. Once MiniappContext sees all three option sets
 * registered, it also holds the page-finished and title callbacks copied from the view model
 * options.
 */
using System;

namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// Webview初始化选项
    /// </summary>
    public class InitializedWebviewOptions
    {
        private Action<string> OnUrlChanged;

        public InitializedWebviewOptions(Action<string> onUrlChanged)
        {
            OnUrlChanged = onUrlChanged;
        }

        public Action OnPageFinished { get; set; }

        public Action<string> OnPageTitleChanged { get; set; }
        /// <summary>
        /// 地址生变更
        /// </summary>
        public void UrlChanged(string url)
        {
            // Forwards MiniappContext.ChangeUrl to the web view.
            OnUrlChanged?.Invoke(url);
        }
    }
}
