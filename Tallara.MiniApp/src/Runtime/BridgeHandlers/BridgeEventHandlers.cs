/*
 * Handles named bridge events sent from a miniapp, one class per event, each exposing an EventName
 * and a HandleEvent that takes the context, a content string and a callback id. Many handlers
 * decode the content into a small nested input class, and several switch on its upper-cased Action
 * field to pick an operation. Handlers resolve the platform service they need from the context and
 * report results through the base class's Success and Fail, passing the callbackId along. Some
 * replies are sent from a service callback, so they can arrive after HandleEvent has returned.
 * Output classes such as MiniappInfoOutput and MiniappUserInfo shape what is sent back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

using Tallara.Mobile.Services;
using Tallara.Mobile.ViewModels;
using Tallara.MiniApp.Services;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    /// <summary>
    /// Miniapp解开锁定事件处理
    /// </summary>
    public class OnMiniappControlUnlockEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "MiniappControlUnlock";

        /// <summary>
        /// Ignores content, calls ChangeLockStatus(false) on the context, then reports success with
        /// no payload before the completed task is returned.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            context.ChangeLockStatus(false);
            Success(context, callbackId, null);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// 知会消息事件处理
    /// </summary>
    public class OnMiniappControlNotifyEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "MiniappControlNotify";

        /// <summary>
        /// Forwards the decoded event name and data to the miniapp manager's SendAppEventMessage,
        /// then acknowledges with an empty success; exceptions from decoding or sending are not
        /// caught by this handler.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var input = Decode<BridgeAppEventContentOutput>(content);
            context.Resolve<IMiniappManager>().SendAppEventMessage(input.EventName, input.DataContent);
            Success(context, callbackId, null);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// 查询小程序事件处理
    /// </summary>
    public class OnMiniappControlQueryEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "MiniappControlQuery";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            // Projects every miniapp from the manager into an id, name and bootstrap flag; ToList
            // builds the list before it is passed to Success, so the reply reflects the manager's
            // state at this call.
            var miniapps = context.Resolve<IMiniappManager>().GetAll().Select(m => new MiniappInfoOutput(m.Id, m.Info.Name, m.BootstrapSuccess)).ToList();
            Success(context, callbackId, miniapps);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// 小程序输出信息
    /// </summary>
    public class MiniappInfoOutput:IMiniappInfo
    {
        /// <summary>
        /// Immutable item of the Query reply; all three values are set only through this
        /// constructor.
        /// </summary>
        public MiniappInfoOutput(Guid id, string name, bool bootstrapSuccess)
        {
            Id = id;
            Name = name;
            BootstrapSuccess = bootstrapSuccess;
        }

        public Guid Id { get;  }

        public string Name { get;  }

        public bool BootstrapSuccess { get;  }
    }

    /// <summary>
    /// Carries a miniapp's id, name and closed flag, fixed at construction, plus ErrorInfo, the one
    /// settable property, so a failure text can be attached after the object is built.
    /// </summary>
    public class MiniappInfoCloseOutput
    {

        public MiniappInfoCloseOutput(Guid id, string name, bool isClosed)
        {
            Id = id;
            Name = name;
            IsClosed = isClosed;
        }

        public Guid Id { get; }

        public string Name { get; }

        public bool IsClosed { get; }

        public string ErrorInfo { get; set; }
    }

    /// <summary>
    /// 导航栏事件处理
    /// </summary>
    public class OnNavigationBarEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "NavigationBar";

        /// <summary>
        /// Matching is on the upper-cased Action, so "setTitle" and "SetTitle" both select
        /// SETTITLE; a null Action becomes an empty string and falls to the default Fail reply.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            // Decode runs before the try, so its exceptions are not turned into a Fail reply;
            // exceptions from the context calls below are.
            NavigationBarInput input = Decode<NavigationBarInput>(content);
            try
            {
                switch ((input.Action ?? string.Empty).ToUpper())
                {
                    case "SETTITLE":
                        context.ChangePageTitle(input.Title);
                        Success(context, callbackId, null);
                        break;
                    case "SHOW":
                        context.ChangePageNavigationBarDisplayStatus(true);
                        Success(context, callbackId, null);
                        break;
                    case "HIDE":
                        context.ChangePageNavigationBarDisplayStatus(false);
                        Success(context, callbackId, null);
                        break;
                    default:
                        Fail(context, callbackId, "无效的操作");
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception message becomes the failure text sent back under the same
                // callbackId.
                Fail(context, callbackId, e.Message);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Title is read only by SETTITLE; SHOW and HIDE use only Action.
        /// </summary>
        public class NavigationBarInput
        {
            public string Action { get; set; }

            public string Title { get; set; }
        }
    }

    /// <summary>
    /// Starts a QR scan and answers the bridge call only when the scan service invokes the callback
    /// with a result, so the reply can come after HandleEvent has returned.
    /// </summary>
    public class OnQrcodeReaderEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "QrcodeReaderScan";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var qrcodeService = context.Resolve<IQrcodeReaderService>();
            try
            {
                // Exceptions thrown while starting the scan become a Fail reply; if the service
                // never invokes the callback, this handler sends no reply.
                qrcodeService.Scan(scanResult =>
                {
                    Success(context, callbackId, scanResult);
                });
            }
            catch (Exception e)
            {
                Fail(context, callbackId, e.Message);
            }
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Opens a remote file by URL and display name, deferring the reply until the file service
    /// calls FinishCallback.
    /// </summary>
    public class OnRemoteFileEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "RemoteFileOpen";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var remoteFileService = context.Resolve<IRemoteFileService>();

            var remoteInfo = Decode<RemoteFileInfo>(content);
            var request = new OpenRemoteFileRequest
            {
                Url = remoteInfo.Url,
                FileDisplayName = remoteInfo.FileDisplayName,
                FinishCallback = (entity) =>
                {
                    // A null entity from the service is reported as a failed open; any other value
                    // is sent back as the success payload.
                    if (entity == null)
                    {
                        Fail(context, callbackId, "打开失败");
                    }
                    else
                    {
                        Success(context, callbackId, entity);
                    }
                }
            };

            // No try wraps this call, so an exception from Open propagates to the caller instead
            // of producing a Fail reply.
            remoteFileService.Open(request);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Both fields are copied unchanged into the OpenRemoteFileRequest.
        /// </summary>
        public class RemoteFileInfo
        {
            public string FileDisplayName { get; set; }

            public string Url { get; set; }
        }
    }

    public class OnRouteTableEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "RouteTable";

        /// <summary>
        /// GET returns one table chosen by Name within BlockName, GETALL returns every table in
        /// BlockName, and UPDATE writes the RouteTable dictionary into BlockName; an Action of
        /// "getAll" upper-cases to GETALL.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var routeTableService = context.Resolve<IRouteTableService>();

            var routeTableInput = Decode<RouteTableInput>(content);
            try
            {
                switch ((routeTableInput.Action ?? string.Empty).ToUpper())
                {
                    case "GET":
                        var routeTable = routeTableService.Get(routeTableInput.Name, routeTableInput.BlockName);
                        Success(context, callbackId, routeTable);
                        break;
                    case "GETALL":
                        var allRouteTables = routeTableService.GetAll(routeTableInput.BlockName);
                        Success(context, callbackId, allRouteTables);
                        break;
                    case "UPDATE":
                        routeTableService.Update(routeTableInput.RouteTable, routeTableInput.BlockName);
                        Success(context, callbackId, null);
                        break;
                    default:
                        Fail(context, callbackId, "无效的操作");
                        break;
                }
            }
            catch (Exception e)
            {
                Fail(context, callbackId, e.Message);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Which fields matter depends on Action: Name only for GET, RouteTable only for UPDATE,
        /// and BlockName for all three actions.
        /// </summary>
        public class RouteTableInput
        {
            public string Action { get; set; }

            public string Name { get; set; }

            public string BlockName { get; set; }

            public Dictionary<string,string> RouteTable { get; set; }
        }
    }

    public class OnScreenLockEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ScreenLock";

        /// <summary>
        /// Activates or deactivates the screen lock service according to Action; both service calls
        /// are synchronous, so nothing here is awaited.
        /// </summary>
        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var screenLockService = context.Resolve<IScreenLockService>();

            var screenLockOption = Decode<ScreenLockInput>(content);

            try
            {
                switch ((screenLockOption.Action ?? string.Empty).ToUpper())
                {
                    case "ACTIVATE":
                        screenLockService.Activate();
                        Success(context, callbackId, null);
                        break;
                    case "UNACTIVATE":
                        screenLockService.Unactivate();
                        Success(context, callbackId, null);
                        break;
                    default:
                        Fail(context, callbackId, "无效的操作");
                        break;
                }
            }
            catch (Exception e)
            {
                Fail(context, callbackId, e.Message);
            }
        }

        public class ScreenLockInput
        {
            public string Action { get; set; }
        }
    }

    public class OnScreenShareStartEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ScreenShareStart";

        /// <summary>
        /// Passes the decoded options to the screen-share service exposed by the resolved scope
        /// service; success is reported right after Start returns, and with no try an exception
        /// from Start skips the reply in this handler.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var screenShareService = context.Resolve<IScreenShareScopeService>();
            var opetions = Decode<ScreenShareOptions>(content);
            screenShareService.ScreenShareService.Start(opetions);
            Success(context, callbackId, null);
            return Task.CompletedTask;
        }
    }

    public class OnScreenShareStopEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ScreenShareStop";

        /// <summary>
        /// Stops sharing through the same scope service that Start uses; content is ignored.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var screenShareService = context.Resolve<IScreenShareScopeService>();
            screenShareService.ScreenShareService.Stop();
            Success(context, callbackId, null);
            return Task.CompletedTask;
        }
    }

    public class OnScreenShareGetStatusEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "ScreenShareGetStatus";

        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var screenShareService = context.Resolve<IScreenShareScopeService>();

            // The status object returned by the service is sent unchanged as the success payload.
            var screenShareStatus = screenShareService.ScreenShareService.GetStatus();
            Success(context, callbackId, screenShareStatus);
            return Task.CompletedTask;
        }
    }

    public class OnSecureStorageEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "SecureStorage";

        /// <summary>
        /// GET and SET are awaited inside the try, so failures from the asynchronous storage calls
        /// are reported through Fail; REMOVE calls a synchronous method.
        /// </summary>
        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var secureStorageService = context.Resolve<ISecureStorageService>();
            var secureStorageInput = Decode<SecureStorageInput>(content);
            try
            {
                switch ((secureStorageInput.Action ?? string.Empty).ToUpper())
                {
                    case "GET":
                        // The value returned by GetAsync for the key is the success payload.
                        var value = await secureStorageService.GetAsync(secureStorageInput.Key);
                        Success(context, callbackId, value);
                        break;
                    case "SET":
                        await secureStorageService.SetAsync(secureStorageInput.Key, secureStorageInput.Value);
                        Success(context, callbackId, null);
                        break;
                    case "REMOVE":
                        secureStorageService.Remove(secureStorageInput.Key);
                        Success(context, callbackId, null);
                        break;
                    default:
                        Fail(context, callbackId, "无效的操作");
                        break;
                }
            }
            catch (Exception e)
            {
                Fail(context, callbackId, e.Message);
            }
        }

        /// <summary>
        /// Key is read by every action; Value only by SET.
        /// </summary>
        public class SecureStorageInput
        {
            public string Action { get; set; }

            public string Key { get; set; }

            public string Value { get; set; }
        }
    }

    public class OnSystemInfoEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "GetSystemInfo";

        /// <summary>
        /// Content is a bare query name rather than a decoded object, compared ordinally and
        /// ignoring case; "GETDEVICEINFO" selects GetDeviceInfo, while null, empty or any other
        /// text gets the same type-error failure.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var systemInfoService = context.Resolve<ISystemInfoService>();

            if (string.IsNullOrEmpty(content))
            {
                Fail(context, callbackId, "获取类型错误");
                return Task.CompletedTask;
            }

            if (content.Equals("getAppInfo",StringComparison.OrdinalIgnoreCase))
            {
                Success(context, callbackId, systemInfoService.GetAppInfo());
            }
            else if (content.Equals("getDeviceDisplay", StringComparison.OrdinalIgnoreCase))
            {
                Success(context, callbackId, systemInfoService.GetDeviceDisplay());
            }
            else if (content.Equals("getDeviceInfo", StringComparison.OrdinalIgnoreCase))
            {
                Success(context, callbackId, systemInfoService.GetDeviceInfo());
            }
            else if (content.Equals("getDeviceSerialNumber", StringComparison.OrdinalIgnoreCase))
            {
                Success(context, callbackId, systemInfoService.GetDeviceSerialNumber());
            }
            else
            {
                Fail(context, callbackId, "获取类型错误");
            }

            return Task.CompletedTask;
        }
    }

    public class OnUriResolveEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "UriResolveOpen";

        /// <summary>
        /// Hands the URI to the resolve service and maps its boolean result to either a success
        /// with no payload or a failure reply.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var uriResolveService = context.Resolve<IUriResolveService>();
            var uriInfo = Decode<UriResolveOpenInput>(content);
            var success = uriResolveService.Resolve(uriInfo.Uri);
            if (success)
            {
                Success(context, callbackId, null);
            }
            else
            {
                Fail(context, callbackId, "无法解析此url");
            }

            return Task.CompletedTask;
        }

        public class UriResolveOpenInput
        {
            public string Uri { get; set; }
        }
    }

    public class OnUserDataStorageEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "UserDataStorage";

        /// <summary>
        /// Follows the same action scheme as the secure storage handler, but every storage call is
        /// synchronous: GET replies with the stored value, SET and REMOVE reply with no payload.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var userDataStorageService = context.Resolve<IUserDataStorageService>();

            var userDataStorageInput = Decode<UserDataStorageInput>(content);
            try
            {
                switch ((userDataStorageInput.Action ?? string.Empty).ToUpper())
                {
                    case "GET":
                        var value = userDataStorageService.Get(userDataStorageInput.Key);
                        Success(context, callbackId, value);
                        break;
                    case "SET":
                        userDataStorageService.Set(userDataStorageInput.Key, userDataStorageInput.Value);
                        Success(context, callbackId, null);
                        break;
                    case "REMOVE":
                        userDataStorageService.Remove(userDataStorageInput.Key);
                        Success(context, callbackId, null);
                        break;
                    default:
                        Fail(context, callbackId, "无效的操作");
                        break;
                }
            }
            catch (Exception e)
            {
                Fail(context, callbackId, e.Message);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Key is read by every action; Value only by SET.
        /// </summary>
        public class UserDataStorageInput
        {
            public string Action { get; set; }

            public string Key { get; set; }

            public string Value { get; set; }
        }
    }

    public class OnUserDialogEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "UserDialog";

        /// <summary>
        /// Shows a dialog chosen by Action; no try surrounds the switch, so exceptions from the
        /// dialog service or from building the action sheet propagate out of HandleEvent.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var userDialogService = context.Resolve<IUserDialogService>();

            var userDialogInput = Decode<UserDialogInput>(content);

            switch ((userDialogInput.Action ?? string.Empty).ToUpper())
            {
                case "ALERT":
                    // Message is the body, Title the heading, and the button text is fixed;
                    // success is reported after Alert returns.
                    userDialogService.Alert(userDialogInput.Message, userDialogInput.Title,"确定");
                    Success(context, callbackId, null);
                    break;
                case "TOAST":
                    userDialogService.Toast(userDialogInput.Message,userDialogInput.Type);
                    Success(context, callbackId, null);
                    break;
                case "SHOWLOADING":
                    // Title is used as the loading text; a later HIDELOADING call clears it
                    // through HideLoading.
                    userDialogService.ShowLoading(userDialogInput.Title);
                    Success(context, callbackId, null);
                    break;
                case "HIDELOADING":
                    userDialogService.HideLoading();
                    Success(context, callbackId, null);
                    break;
                case "ACTIONSHEET":
                    // Maps each option label to a callback that replies with that label's
                    // zero-based position, so the third label reports {index = 2}.
                    var options = new Dictionary<string, Action>();
                    // Twenty callbacks cover indexes 0 to 19, so at most twenty options can be
                    // mapped; a twenty-first option makes cbs[20] throw.
                    var cbs = new List<Action>
                        {
                            () => { Success(context, callbackId, new { index = 0 }); },
                            () => { Success(context, callbackId, new { index = 1 }); },
                            () => { Success(context, callbackId, new { index = 2 }); },
                            () => { Success(context, callbackId, new { index = 3 }); },
                            () => { Success(context, callbackId, new { index = 4 }); },
                            () => { Success(context, callbackId, new { index = 5 }); },
                            () => { Success(context, callbackId, new { index = 6 }); },
                            () => { Success(context, callbackId, new { index = 7 }); },
                            () => { Success(context, callbackId, new { index = 8 }); },
                            () => { Success(context, callbackId, new { index = 9 }); },
                            () => { Success(context, callbackId, new { index = 10 }); },
                            () => { Success(context, callbackId, new { index = 11 }); },
                            () => { Success(context, callbackId, new { index = 12 }); },
                            () => { Success(context, callbackId, new { index = 13 }); },
                            () => { Success(context, callbackId, new { index = 14 }); },
                            () => { Success(context, callbackId, new { index = 15 }); },
                            () => { Success(context, callbackId, new { index = 16 }); },
                            () => { Success(context, callbackId, new { index = 17 }); },
                            () => { Success(context, callbackId, new { index = 18 }); },
                            () => { Success(context, callbackId, new { index = 19 }); }
                        };
                    for (int i = 0; i < userDialogInput.Options.Count; i++)
                    {
                        // Dictionary.Add throws on a repeated key, so option labels must be
                        // distinct.
                        options.Add(userDialogInput.Options[i], cbs[i]);
                    }
                    // The action passed last replies with Fail and no message instead of an index.
                    userDialogService.ActionSheet(userDialogInput.Title, userDialogInput.Message, options, () =>
                    {
                        Fail(context, callbackId, null);
                    });
                    break;
                default:
                    Fail(context, callbackId, "无效的操作");
                    break;
            }
            return Task.CompletedTask;
        }
        public class UserDialogInput
        {
            public string Action { get; set; }

            public string Title { get; set; }

            public string Message { get; set; }

            /// <summary>
            /// Read only by TOAST, as the toast style.
            /// </summary>
            public ToastType Type { get; set; }

            /// <summary>
            /// Read only by ACTIONSHEET; each label's position in this list is the index it
            /// reports.
            /// </summary>
            public List<string> Options { get; set; }
        }
    }

    public class OnUserFeedbackEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "UserFeedback";

        /// <summary>
        /// Null or empty content fails at once; otherwise the decoded option gets a Response
        /// callback before it is handed to the context, which answers the bridge call whenever
        /// Response is invoked.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            if (string.IsNullOrEmpty(content))
            {
                Fail(context, callbackId, "parameter error");
            }
            else
            {
                try
                {
                    // Here Decode runs inside the try, so malformed content becomes a Fail reply
                    // with the exception message.
                    var option = Decode<UserFeedbackOption>(content);
                    option.Response = (result) =>
                    {
                        // A null result is reported as a cancellation failure; any other result is
                        // sent back unchanged.
                        if (result != null)
                        {
                            Success(context, callbackId, result);
                        }
                        else
                        {
                            Fail(context, callbackId, "cancel");
                        }
                    };
                    context.OnFeedback(option);
                }
                catch (Exception e)
                {
                    Fail(context, callbackId, e.Message);
                }
            }

            return Task.CompletedTask;
        }
    }

    public class OnUserInfoEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "UserInfo";

        /// <summary>
        /// GET returns a copy of the user info, RELOAD refreshes the shared model before doing the
        /// same, and GETPORTRAITDATA returns the portrait data file as Base64.
        /// </summary>
        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var userInfo = context.Resolve<IUserInfoModel>();
            var userInfoInput = Decode<UserInfoInput>(content);
            try
            {
                switch ((userInfoInput.Action ?? string.Empty).ToUpper())
                {
                    case "GET":
                        var miniapTempFileManager = context.Resolve<IMiniappTempFileManager>();
                        // Serializing the shared user model and decoding it into MiniappUserInfo
                        // yields a separate copy, so replacing its portrait paths below leaves the
                        // resolved IUserInfoModel unchanged.
                        var json = JsonConvert.SerializeObject(userInfo);
                        var miniapUserInfo = Decode<MiniappUserInfo>(json);
                        // Both portrait paths are registered with the temp file manager, and the
                        // values its Add returns replace the original paths in the reply.
                        miniapUserInfo.PortraitPath = miniapTempFileManager.Add(miniapUserInfo.PortraitPath);
                        miniapUserInfo.PortraitDataPackage = miniapTempFileManager.Add(miniapUserInfo.PortraitDataPackage);
                        Success(context, callbackId, miniapUserInfo);
                        break;
                    case "RELOAD":
                        await userInfo.ReloadUserInfoAsync();
                        // After reloading, a copy with temp-file references is returned, as for GET.
                        goto case "GET";
                    case "GETPORTRAITDATA":
                        // Reads the file named by the shared model, not by a copy, and sends its
                        // whole contents as one Base64 string; File.Exists is false for a missing
                        // file or a null path, which falls through to the Fail below.
                        if (File.Exists(userInfo.PortraitDataPackage))
                        {
                            using (var ms = new MemoryStream())
                            {
                                using (var fs = File.Open(userInfo.PortraitDataPackage, FileMode.Open, FileAccess.Read))
                                {
                                    fs.CopyTo(ms);
                                    var value = Convert.ToBase64String(ms.ToArray());
                                    Success(context, callbackId, value);
                                    // Returning here skips the Fail after the if, and the using
                                    // blocks still dispose both streams.
                                    return;
                                }
                            }
                        }
                        Fail(context, callbackId, "头像数据文件不存在");
                        break;
                    default:
                        Fail(context, callbackId, "无效的操作");
                        break;
                }
            }
            catch (Exception e)
            {
                Fail(context, callbackId, e.Message);
            }

        }

        public class UserInfoInput
        {
            public string Action { get; set; }
        }

        /// <summary>
        /// Data-only copy of the user model sent in replies; every reload and save method of the
        /// interface throws NotSupportedException.
        /// </summary>
        public class MiniappUserInfo : IUserInfoModel
        {
            public DateTime Birthday { get; set; }
            public string DisplayName { get; set; }
            public string Gender { get; set; }
            public string PortraitDataPackage { get; set; }
            public string PortraitId { get; set; }
            public string PortraitPath { get; set; }
            public string RoleName { get; set; }
            public string InstitutionId { get; set; }
            public string InstitutionName { get; set; }
            public string UnitId { get; set; }
            public string UnitName { get; set; }

            public Task ReloadUserInfoAsync()
            {
                throw new NotSupportedException();
            }

            public Task SaveAsync()
            {
                throw new NotSupportedException();
            }

            public void SavePortrait(string portraitId, Stream dataPackage)
            {
                throw new NotSupportedException();
            }

            public void SavePortrait(string portraitId, string fileUserAvatarDataPackage)
            {
                throw new NotSupportedException();
            }
        }

    }

    public class OnVoiceEvaluationStartEvalEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "VoiceEvaluationStartEval";

        /// <summary>
        /// Resolves the voice file path, reads its audio format, and starts an evaluation whose
        /// callback later replies with the result JSON string or the error message.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var fileManager = context.Resolve<IMiniappTempFileManager>();
            var audioFormatService = context.Resolve<IAudioFormatReaderService>();
            var voiceEvalService = context.Resolve<IVoiceEvaluationService>();

            var voiceEvalInput = Decode<VoiceEvaluationStartInput>(content);
            // The incoming path is replaced by what the temp file manager's Get returns for it,
            // and that replaced path is used both for reading the format and for the evaluation
            // request.
            voiceEvalInput.VoiceFilePath = fileManager.Get(voiceEvalInput.VoiceFilePath);


            var audoInfo = audioFormatService.GetAudioInfo(voiceEvalInput.VoiceFilePath);

            // Enum.Parse is case-sensitive and throws for a null or unknown ProvideType; because
            // it is evaluated as an argument, it throws before StartEval is called, and no try
            // turns that into a Fail reply.
            voiceEvalService.StartEval(new VoiceEvalRequestItem(voiceEvalInput.EvalParam, voiceEvalInput.VoiceFilePath,
                (result) =>
                {
                    // IsSuccess decides between sending DataJsonString as the payload and failing
                    // with ErrorMessage.
                    if (result.IsSuccess)
                    {
                        Success(context, callbackId, result.DataJsonString);
                    }
                    else
                    {
                        Fail(context, callbackId, result.ErrorMessage);
                    }
                }, 
                audoInfo, 
                (VoiceEvalProvideType)Enum.Parse(typeof(VoiceEvalProvideType), voiceEvalInput.ProvideType)));

            return Task.CompletedTask;
        }

        /// <summary>
        /// ProvideType must exactly match a VoiceEvalProvideType member name for the parse above to
        /// succeed.
        /// </summary>
        public class VoiceEvaluationStartInput
        {
            public string EvalParam { get; set; }

            public string ProvideType { get; set; }

            public string VoiceFilePath { get; set; }
        }
    }

    public class OnWifiNetworkConnectWifiEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "WifiNetworkConnectWifi";

        /// <summary>
        /// ConnectWifi is awaited inside the try, so both immediate and asynchronous failures
        /// become a Fail reply with the exception message; on success the returned detail is the
        /// payload.
        /// </summary>
        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var wifiService = context.Resolve<IWifiNetworkService>();
            var connectOption = Decode<ConnectWifiOptions>(content);
            try
            {
                var detail = await wifiService.ConnectWifi(connectOption);
                Success(context, callbackId, detail);
            }
            catch (Exception e)
            {
                Fail(context, callbackId, e.Message);
            }
        }
    }

    public class OnWifiNetworkDisconnectWifiEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "WifiNetworkDisconnectWifi";

        /// <summary>
        /// The raw content string is passed to DisconnectWifi without decoding; with no try, a
        /// failure propagates through the returned task instead of producing a Fail reply.
        /// </summary>
        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var wifiService = context.Resolve<IWifiNetworkService>();
            await wifiService.DisconnectWifi(content);
            Success(context, callbackId, null);
        }
    }

    public class OnWifiNetworkGetDetailEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "WifiNetworkGetDetail";

        /// <summary>
        /// Returns the current Wi-Fi detail synchronously as the success payload; content is
        /// ignored.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var wifiService = context.Resolve<IWifiNetworkService>();
            var detail = wifiService.GetDetail();
            Success(context, callbackId, detail);
            return Task.CompletedTask;
        }
    }

    public class OnWifiNetworkHasWifiEnabledEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "WifiNetworkHasWifiEnabled";

        /// <summary>
        /// Replies with the boolean from HasWifiEnabled; content is ignored.
        /// </summary>
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            var wifiService = context.Resolve<IWifiNetworkService>();
            var hasWifiEnabled = wifiService.HasWifiEnabled();
            Success(context, callbackId, hasWifiEnabled);
            return Task.CompletedTask;
        }
    }
}
