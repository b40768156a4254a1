/*
 * Holds the view model's callbacks for page events and exposes one method per event to fire them.
 * MiniappContext keeps this object once the view model registers and raises title, navigation bar,
 * info and lock changes through it. It also copies PageFinished and PageTitleChanged into the web
 * view options, so the web view's page events reach the view model directly.
 */
using System;

namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 视图模型初始化选项
    /// </summary>
    public class InitializedViewModelOptions
    {
        private Action OnPageFinished;
        private Action<string> OnPageTitleChanged;
        private Action<bool> OnPageNavigationBarDisplayStatusChanged;
        private Action<AppManifestInfo> OnInfoChanged;
        private Action<bool> OnLockStatusChanged;

        public InitializedViewModelOptions(Action onPageFinished, Action<string> onPageTitleChanged, Action<bool> onPageNavigationBarDisplayStatusChanged, Action<AppManifestInfo> infoChanged, Action<bool> onLockStatusChanged)
        {
            OnPageFinished = onPageFinished;
            OnPageTitleChanged = onPageTitleChanged;
            OnPageNavigationBarDisplayStatusChanged = onPageNavigationBarDisplayStatusChanged;
            OnInfoChanged = infoChanged;
            OnLockStatusChanged = onLockStatusChanged;
        }
        /// <summary>
        /// 页面加载完成
        /// </summary>
        public void PageFinished()
        {
            OnPageFinished();
        }

        /// <summary>
        /// 页面标题变更
        /// </summary>
        public void PageTitleChanged(string title)
        {
            // The title, navigation bar, info and lock notifiers ignore a missing callback, so a
            // view model may pass null for those events.
            OnPageTitleChanged?.Invoke(title);
        }
        /// <summary>
        /// 页面导航栏显示状态变更
        /// </summary>
        public void PageNavigationBarDisplayStatusChanged(bool isShow)
        {
            OnPageNavigationBarDisplayStatusChanged?.Invoke(isShow);
        }
        /// <summary>
        /// 配置信息变更
        /// </summary>
        public void InfoChanged(AppManifestInfo info)
        {
            // MiniappContext.Bootstrap calls this once the manifest is known. For web URLs that
            // manifest may be the WebAppInfo fallback.
            OnInfoChanged?.Invoke(info);
        }
        /// <summary>
        /// 锁定状态变更
        /// </summary>
        public void LockStatusChanged(bool isLocked)
        {
            // Raised from MiniappContext.ChangeLockStatus after the context has stored the new
            // flag.
            OnLockStatusChanged?.Invoke(isLocked);
        }
    }
}
