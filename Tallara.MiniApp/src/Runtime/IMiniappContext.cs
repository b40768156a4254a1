/*
 * Describes one running mini-app instance: its manifest, message bus, storage paths, lock and
 * pause state, and calls that change its page title, navigation bar and URL. Its lifecycle runs
 * through Bootstrap, the two close methods and the Initialized, BootstrapCompleted, Closeing and
 * Closed events. The page, view model and webview each have their own initialization call, and
 * Resolve<T> looks up a service of type T through the context.
 */
using System;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime
{
    public interface IMiniappContext : IMiniappInfo, IDisposable
    {
        AppManifestInfo Info { get; }

        BridgeMessageBus BridgeBus { get; }

        string MiniappRootPath { get; }

        string SubPathName { get; }

        string MiniappPagePath { get; }

        bool IsLocked { get; }

        string GetAccessToken();

        Task Bootstrap();

        /// <summary>
        /// 关闭小程序
        /// </summary>
        void Close();

        void SafeClose();

        void ChangePageTitle(string title);

        void ChangePageNavigationBarDisplayStatus(bool isShow);

        void ChangeUrl(string url);

        void ChangeLockStatus(bool isLocked);

        T Resolve<T>() where T : class;

        void InitializedPage(InitializedPageOptions input);

        void InitializedViewModel(InitializedViewModelOptions input);

        void InitializedWebview(InitializedWebviewOptions input);

        event EventHandler<IMiniappContext> Initialized;

        event EventHandler<IMiniappContext> BootstrapCompleted;

        event EventHandler<IMiniappContext> Closeing;

        event EventHandler<IMiniappContext> Closed;

        Action<UserFeedbackOption> OnFeedback { get; set; }

        bool IsPaused { get; set; }
    }
}
