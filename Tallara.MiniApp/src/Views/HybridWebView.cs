/*
 * A web view for mini-app pages that holds its mini-app context and hooks set by the host: a
 * context-change callback, a back-navigation check, pause, resume and dispose actions.
 * SetMiniappContext also fetches the file provider that PathToUri uses, so PathToUri works only
 * after a context has been set.
 */
using Tallara.MiniApp.Runtime;
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using System;
using Xamarin.Forms;

namespace Tallara.MiniApp.Views
{
    public class HybridWebView : WebView, IDisposable
    {
        ICrossPlatformFileProvider CrossPlatformFileProvider;
        public IMiniappContext MiniappContext { get; private set; }
        // 判断是否是单步调试模式
        public bool IsDebugMode
        {
            get
            {
                // Resolved on every read, so it always follows the debug controller's current
                // mode.
                return DependencyResolver.Resolve<IDebugController>().DebugMode;
            }
        }

        public void SetMiniappContext(IMiniappContext context)
        {
            MiniappContext = context;
            CrossPlatformFileProvider = DependencyResolver.Resolve<ICrossPlatformFileProvider>();
            OnMiniappContextChanged?.Invoke(context);
        }

        public Action DisposeCallback { get; set; }

        public void Dispose()
        {
            try
            {
                // Errors from the callback are logged instead of thrown, and the callback is
                // cleared afterward, so a second Dispose does nothing.
                DisposeCallback?.Invoke();
            }
            catch (Exception e)
            {
                TallaraConsole.WriteLine("HybridWebView Call Dispose Error: {0}", e.Message);
            }
            DisposeCallback = null;
        }

        Action<IMiniappContext> OnMiniappContextChanged;
        public void SetMiniappContextChangedCallback(Action<IMiniappContext> callback)
        {
            OnMiniappContextChanged = callback;
            // Called at once with the current context, which is null before SetMiniappContext, so
            // a callback set late still receives the existing value.
            OnMiniappContextChanged?.Invoke(MiniappContext);
        }

        /// <summary>
        /// 当前web页面是否能返回
        /// </summary>
        public bool CanGoBack
        {
            get
            {
                // False when no check has been assigned.
                return OnCanGoBack != null && OnCanGoBack.Invoke();
            }
        }

        public Func<bool> OnCanGoBack;

        /// <summary>
        /// 将本地文件路径转换成uri路径
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public string PathToUri(string filePath)
        {
            return CrossPlatformFileProvider.GetUriFromFilePath(filePath);
        }



        /// <summary>
        /// 进入后台
        /// </summary>
        public Action OnPause { get; set; } = default;


        /// <summary>
        /// 进入前台
        /// </summary>
        public Action OnResume { get; set; } = default;
    }
}
