/*
 * Represents one running miniapp. Bootstrap resolves the manifest and the entry page, fills Info
 * and the paths, and raises BootstrapCompleted. Page, view model and web view each register their
 * options, and Initialized fires once all three are present. Calls from the page enter through
 * BridgeBus, OnMessage dispatches them to the handler registered for the event name, and replies
 * go back through the same bus. Services obtained through Resolve are kept for the context's
 * lifetime and released by SafeClose and Dispose.
 */
using Tallara.MiniApp.Management;
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.TallaraConsole;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime
{
    /// <summary>
    /// 小程序上下文
    /// </summary>
    public class MiniappContext : IMiniappContext, IMiniappInfo, IDisposable
    {
        /// <summary>
        /// 启动参数
        /// </summary>
        private MiniappLaunchOptions LaunchParameter;

        /// <summary>
        /// 桥接控制器
        /// </summary>
        private readonly IBridgeEventHandlerController BridgeHandlerController;

        /// <summary>
        /// 小程序包管理器
        /// </summary>
        private readonly IMiniappPackageManager PackageManager;

        /// <summary>
        /// 关闭中执行
        /// </summary>
        private readonly Action OnClose;

        /// <summary>
        /// 运行状态变更回调
        /// </summary>
        private readonly Action<bool> RunningStatusChanged;

        private bool mIsPaused;

        /// <summary>
        /// 初始化页面选项
        /// </summary>
        private InitializedPageOptions InitializedPageOptionValue;

        /// <summary>
        /// 初始化视图模型选项
        /// </summary>
        private InitializedViewModelOptions InitializedViewModelOptionValue;

        /// <summary>
        /// 初始化WEBVIEW选项
        /// </summary>
        private InitializedWebviewOptions InitializedWebviewOptionValue;

        /// <summary>
        /// 解析出的瞬时服务引用
        /// </summary>
        private List<object> ResolveReferenceList = new List<object>();

        /// <summary>
        /// 上下文范围服务缓存
        /// </summary>
        private Dictionary<string, IContextScopeService> ContextScopeServiceCache = new Dictionary<string, IContextScopeService>();

        /// <summary>
        /// Guards NotifyInitialized so that registrations arriving on different threads are checked
        /// and wired one at a time.
        /// </summary>
        private object InitializeLockHelper = new object();

        public MiniappContext(IBridgeEventHandlerController bridgeHandlerController, IMiniappPackageManager packageManager, MiniappLaunchOptions launchParameter, Action onClose, Action<bool> runningStatusChanged)
        {
            PackageManager = packageManager;
            BridgeHandlerController = bridgeHandlerController;
            LaunchParameter = launchParameter;
            // Each context gets a fresh Id, so several contexts with the same Name can be told
            // apart.
            Id = Guid.NewGuid();
            Name = launchParameter.Name;
            // Incoming bridge messages are routed to this context's private OnMessage dispatcher.
            BridgeBus = new BridgeMessageBus()
            {
                OnMessage = OnMessage
            };
            OnClose = onClose;
            RunningStatusChanged = runningStatusChanged;
        }

        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool IsPaused
        {
            get
            {
                return mIsPaused;
            }
            set
            {
                mIsPaused = value;
                // Raised on every assignment, even when the value is unchanged.
                RunningStatusChanged?.Invoke(mIsPaused);
            }
        }

        public Guid Id { get; private set; }

        public string Name { get; private set; }

        public AppManifestInfo Info { get; private set; }

        public BridgeMessageBus BridgeBus { get; private set; }

        public bool BootstrapSuccess { get; private set; }

        /// <summary>
        /// 小程序根路径
        /// </summary>
        public string MiniappRootPath { get; private set; }

        /// <summary>
        /// 子路径名称
        /// </summary>
        public string SubPathName { get; private set; }

        /// <summary>
        /// 小程序内的Web路径
        /// </summary>
        public string MiniappPagePath { get; private set; }

        public string GetAccessToken()
        {
            // Goes through Resolve, so a transient link service is reused for the rest of this
            // context's life.
            return Resolve<IClassroomLinkService>().GetAccessToken();
        }

        /// <summary>
        /// 启动
        /// </summary>
        /// <returns></returns>
        public Task Bootstrap()
        {
            // Runs on a thread-pool thread, so InfoChanged and BootstrapCompleted are raised off
            // the UI thread.
            return Task.Run(async () =>
            {
                if (LaunchParameter.IsWebUrl)
                {
                    //开发模式
                    Info = AppManifestInfo.WebAppInfo;
                    // In debug mode the launch name is parsed as a URL, and app.json is fetched
                    // from the same scheme, host and port. Any failure, including the one-second
                    // timeout, is logged, and the WebAppInfo fallback stays in place.
                    if (DependencyResolver.Resolve<IDebugController>().DebugMode)
                    {
                        try
                        {
                            var debugUrl = new Uri(this.LaunchParameter.Name);
                            var debugConfigUrl = $"{debugUrl.Scheme}://{debugUrl.Host}:{debugUrl.Port}/app.json";
                            using (var client = new System.Net.Http.HttpClient())
                            {
                                client.Timeout = TimeSpan.FromSeconds(1);
                                Info = AppManifestInfo.Read(await client.GetStringAsync(debugConfigUrl));
                                // The manifest's relative icon path is prefixed with the debug
                                // server's scheme, host and port.
                                Info.Icon = $"{debugUrl.Scheme}://{debugUrl.Host}:{debugUrl.Port}/{Info.Icon}";
                            }
                        }
                        catch (Exception ex)
                        {
                            WriteLine(ex.Message);
                        }
                    }
                    // Web apps have no local package, so both path parts are empty and the launch
                    // name itself is the page address.
                    MiniappRootPath = string.Empty;
                    SubPathName = string.Empty;
                    MiniappPagePath = LaunchParameter.Name;
                    BootstrapSuccess = true;
                    // Requires the view model options to be registered before Bootstrap reaches
                    // this point.
                    InitializedViewModelOptionValue.InfoChanged(Info);
                    BootstrapCompleted(this, this);
                    return;
                }
                //获取配置信息
                var manifestInfo = PackageManager.Get(this.LaunchParameter.Name, this.LaunchParameter.Version);
                if (manifestInfo != null)
                {
                    Info = manifestInfo;
                    InitializedViewModelOptionValue.InfoChanged(Info);
                    MiniappRootPath = manifestInfo.SavePath;
                    SubPathName = manifestInfo.SubPathName;
                    // GetUrl reads Info, so Info must be assigned first.
                    MiniappPagePath = GetUrl();
                    BootstrapSuccess = true;
                    BootstrapCompleted(this, this);
                }
            });
        }

        /// <summary>
        /// 获取URL 地址
        /// </summary>
        /// <returns></returns>
        private string GetUrl()
        {
            // Picks the launch path key, falling back to the manifest's main entry, then fills
            // {name} placeholders from the JSON parameter string. For example, the template
            // pages/q.html?id={id}&t={t} with ParamString {"id":"a b"} becomes
            // pages/q.html?id=a+b&t=. Values are URL-encoded, and names missing from the
            // parameters become empty.
            string launchPath = LaunchParameter.LaunchPath;
            if (string.IsNullOrEmpty(launchPath))
            {
                launchPath = Info.Main;
            }
            var url = Info.LaunchPaths[launchPath];
            // Group 0 is the whole placeholder, such as {id}, and group 1 is the bare name, id.
            var regex = new System.Text.RegularExpressions.Regex(@"{(\w+)}");
            var matches = regex.Matches(url);
            if (matches.Count>0)
            {
                var paramData = new System.Collections.Generic.Dictionary<string, object>();
                if ( string.IsNullOrEmpty(LaunchParameter.ParamString)==false )
                {
                    paramData = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, object>>(LaunchParameter.ParamString);
                }
                foreach ( var m in matches )
                {
                    var paramValue = "";
                    var groupItem = m as System.Text.RegularExpressions.Match;
                    if (paramData.ContainsKey(groupItem.Groups[1].Value))
                    {
                        paramValue = paramData[groupItem.Groups[1].Value].ToString();
                    }
                    // Replace substitutes every occurrence, so a placeholder used twice is filled
                    // on its first match.
                    url = url.Replace(groupItem.Groups[0].Value, System.Web.HttpUtility.UrlEncode(paramValue));
                }
            }
            return url;
        }

        /// <summary>
        /// 解析服务
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T Resolve<T>() where T : class
        {
            // A transient service is kept for the context's lifetime, so later calls (play after
            // open, cancel after download) reach the same instance.
            var kept = ResolveReferenceList.OfType<T>().FirstOrDefault();
            // OfType matches any kept object assignable to T, not only one resolved for T itself.
            if (kept != null)
            {
                return kept;
            }
            var service = DependencyResolver.Resolve<T>();
            if (service is ITransientDependency)
            {
                // Only transient services are recorded here, and these are the ones Dispose later
                // releases.
                ResolveReferenceList.Add(service);
            }
            var scopeService = service as IContextScopeService;
            if (scopeService != null)
            {
                // Context-scope services are cached by concrete type name. A second Resolve
                // returns the first instance, and the newly resolved one is not used.
                var key = service.GetType().FullName;
                if (ContextScopeServiceCache.ContainsKey(key))
                {
                    return (T)(object)ContextScopeServiceCache[key];
                }
                ContextScopeServiceCache.Add(key, scopeService);
            }
            return service;
        }

        public event EventHandler<IMiniappContext> Initialized;
        public event EventHandler<IMiniappContext> BootstrapCompleted;
        public event EventHandler<IMiniappContext> Closeing;
        public event EventHandler<IMiniappContext> Closed;
        /// <summary>
        /// 反馈事件回调函数
        /// </summary>
        public Action<UserFeedbackOption> OnFeedback { get; set; }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            SafeClose();
        }

        /// <summary>
        /// 安全关闭
        /// </summary>
        public void SafeClose()
        {
            try
            {
                // The whole close sequence runs on the main thread in this order: Closeing,
                // OnClose, Closed, then disposal of the context-scope services. The outer catch
                // covers only a failure to schedule it.
                Xamarin.Essentials.MainThread.BeginInvokeOnMainThread(() =>
                {
                    Closeing?.Invoke(this, this);
                    OnClose?.Invoke();
                    try
                    {
                        Closed?.Invoke(this, this);
                        // Context-scope services cached by Resolve are disposed here, not in
                        // Dispose. An exception from Closed or from any disposal skips the
                        // remaining ones and is logged.
                        foreach (var item in ContextScopeServiceCache)
                        {
                            ((IDisposable)item.Value).Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLine("关闭出错：{0}", ex.Message);
                    }
                });
            }
            catch (Exception ex)
            {
                WriteLine("关闭异常：{0}", ex.Message);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Dropping the option references turns the Change methods into no-ops from here on.
            InitializedPageOptionValue = null;
            InitializedViewModelOptionValue = null;
            InitializedWebviewOptionValue = null;
            if (BridgeBus != null)
            {
                // Detaching and clearing the bus makes later handler replies through
                // context?.BridgeBus? no-ops.
                BridgeBus.OnMessage = null;
                BridgeBus = null;
            }
            // Releases the transient services kept by Resolve. Each disposal error is logged, so
            // one failure does not stop the rest.
            foreach (var item in ResolveReferenceList)
            {
                if (item is IDisposable || item is IContextScopeService)
                {
                    try
                    {
                        (item as IDisposable).Dispose();
                    }
                    catch (Exception ex)
                    {
                        Acr.UserDialogs.Infrastructure.Log.Debug("MiniappContext", ex.Message);
                    }
                }
            }
            ResolveReferenceList.Clear();
        }

        /// <summary>
        /// 改变页面标题
        /// </summary>
        /// <param name="title"></param>
        public void ChangePageTitle(string title)
        {
            InitializedViewModelOptionValue?.PageTitleChanged(title);
        }

        /// <summary>
        /// 改变导航栏显示状态
        /// </summary>
        /// <param name="isShow"></param>
        public void ChangePageNavigationBarDisplayStatus(bool isShow)
        {
            InitializedViewModelOptionValue?.PageNavigationBarDisplayStatusChanged(isShow);
        }

        /// <summary>
        /// 改变小程序地址
        /// </summary>
        /// <param name="url"></param>
        public void ChangeUrl(string url)
        {
            this.InitializedWebviewOptionValue?.UrlChanged(url);
        }

        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public void InitializedPage(InitializedPageOptions input)
        {
            InitializedPageOptionValue = input;
            NotifyInitialized();
        }

        /// <summary>
        /// 视图模型初始化
        /// </summary>
        /// <returns></returns>
        public void InitializedViewModel(InitializedViewModelOptions input)
        {
            InitializedViewModelOptionValue = input;
            NotifyInitialized();
        }

        /// <summary>
        /// WebView初始化
        /// </summary>
        /// <returns></returns>
        public void InitializedWebview(InitializedWebviewOptions input)
        {
            InitializedWebviewOptionValue = input;
            NotifyInitialized();
        }

        /// <summary>
        /// 是否以经完成初始化
        /// </summary>
        /// <returns></returns>
        private bool IsInitialized()
        {
            // Page, view model and web view must all have registered.
            return InitializedPageOptionValue != null && InitializedViewModelOptionValue != null && InitializedWebviewOptionValue != null;
        }

        /// <summary>
        /// 执行初始化事件
        /// </summary>
        private void NotifyInitialized()
        {
            // Runs on every registration. Once all three are present, each further registration
            // repeats the wiring and raises Initialized again.
            lock (InitializeLockHelper)
            {
                if (IsInitialized())
                {
                    // Routes the web view's page-finished and title events straight to the view
                    // model callbacks.
                    InitializedWebviewOptionValue.OnPageFinished = InitializedViewModelOptionValue.PageFinished;
                    InitializedWebviewOptionValue.OnPageTitleChanged = InitializedViewModelOptionValue.PageTitleChanged;
                    Initialized(this, this);
                }
            }
        }

        /// <summary>
        /// 锁定状态
        /// </summary>
        public bool IsLocked { get; private set; }

        /// <summary>
        /// 改变锁定状态
        /// </summary>
        /// <param name="isLocked"></param>
        public void ChangeLockStatus(bool isLocked)
        {
            // The flag is stored even before the view model registers, but the notification is
            // only sent once it has.
            IsLocked = isLocked;
            InitializedViewModelOptionValue?.LockStatusChanged(isLocked);
        }

        /// <summary>
        /// 收到小程序消息
        /// </summary>
        /// <param name="eventName"></param>
        /// <param name="message"></param>
        /// <param name="callBackId"></param>
        private void OnMessage(string eventName, string message, string callBackId)
        {
            // Looks up the handler by lowercased event name through the controller. Unknown events
            // are ignored without a reply.
            var handler = BridgeHandlerController.Get(eventName);
            if ( handler == null)
            {
                return;
            }
            try
            {
                // The returned task is not awaited, so the catch below sees only exceptions that
                // HandleEvent throws before returning its task.
                handler.HandleEvent(this, message, callBackId);
            }
            catch (Exception ex)
            {
                // A failure is reported to the page as an unsuccessful reply carrying the
                // exception message, but only when a callback id exists.
                if (!string.IsNullOrEmpty(callBackId))
                {
                    BridgeBus?.SendMessage(callBackId, null, false, ex.Message);
                }
            }
        }

    }
}
