/*
 * Backs the user settings screen. The constructor reads the initial state: debug mode from the
 * debug controller, the app version, and the current remote host from ClientApi.Consts. Prepare
 * then reads the stored device token to decide whether this is a demo account, and that flag gates
 * the password-change command. Logout and server unbinding both clear cached user info and remove
 * the same three secure-storage keys before navigating away. Unbinding also resets the remote URL
 * and then opens LoginHome instead of Login.
 */
using Acr.UserDialogs;
using Tallara.Mobile.Core.Exceptions;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.ClientApi;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    /// <summary>
    /// 用户设置中心
    /// </summary>
    public class UserSettingCenterViewModel : BaseViewModel
    {
        /// <summary>
        /// Used by every navigation command and by both confirm dialogs after the user agrees.
        /// </summary>
        private readonly IMvxNavigationService NavigationService;

        /// <summary>
        /// Owns the real debug state; IsDebugMode is only a bindable copy of it.
        /// </summary>
        private readonly Core.IDebugController DebugController;

        /// <summary>
        /// Holds the platform tokens read in Prepare and removed on logout or unbind, and the
        /// persisted debug-mode setting.
        /// </summary>
        private readonly ISecureStorageService SecureStorageService;

        private bool _IsDebugMode;

        /// <summary>
        /// 是否为调试模式
        /// </summary>
        public bool IsDebugMode
        {
            get { return _IsDebugMode; }
            set { _IsDebugMode = value; RaisePropertyChanged(() => IsDebugMode); }
        }

        private string _AppVersion;

        /// <summary>
        /// App 版本
        /// </summary>
        public string AppVersion
        {
            get { return _AppVersion; }
            set { _AppVersion = value; RaisePropertyChanged(() => AppVersion); }
        }

        /// <summary>
        /// 实例化用户设置中心的 <see cref="UserSettingCenterViewModel"/>。
        /// </summary>
        public UserSettingCenterViewModel(IMvxNavigationService navigationService, Core.IDebugController debugController, ISecureStorageService secureStorageService)
        {
            NavigationService = navigationService;
            DebugController = debugController;
            SecureStorageService = secureStorageService;

            IsDebugMode = DebugController.DebugMode;
            AppVersion = Xamarin.Essentials.AppInfo.VersionString;
            // A private server counts as active when the current host differs from the source
            // host. The value is computed once here and is not recomputed after the unbind command
            // resets the URL.
            IsActivationPrivateServer = ClientApi.Consts.RemoteUrlHost != ClientApi.Consts.RemoteSourceUrlHost;
            RemoteUrlHost = ClientApi.Consts.RemoteUrlHost;
        }

        /// <summary>
        /// Unlike the other properties it raises no change notification. It is only read by
        /// NavUserPasswordChangeCommand.
        /// </summary>
        public bool LocalDemoMode { get; set; }

        public override async void Prepare()
        {
            // Demo accounts are recognised by the "LocalDemo_" prefix on the stored device token.
            // The flag is checked when the password command runs, not when the page is built.
            LocalDemoMode = (await SecureStorageService.GetAsync("PlatformDeviceToken")).StartsWith("LocalDemo_");
        }

        /// <summary>
        /// 浏览“修改密码”命令。
        /// </summary>
        public IMvxCommand NavUserPasswordChangeCommand
        {
            get
            {
                // Each read of the property creates a new MvxCommand instance.
                return new MvxCommand(() =>
                {
                    // Demo accounts get an alert and stay on this page instead of opening the
                    // password page.
                    if (LocalDemoMode)
                    {
                        Dialogs.Alert("体验帐号不允许修改密码", null, "确定");
                        return;
                    }

                    NavigationService.Navigate<UserPasswordChangeViewModel>();
                });
            }
        }

        /// <summary>
        /// “调试环境和系统信息”命令。
        /// </summary>
        public IMvxCommand OpenAboutEnvironmentCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    NavigationService.Navigate<AboutEnvironmentViewModel>();
                });
            }
        }

        /// <summary>
        /// “切换调试模式”命令。
        /// </summary>
        public IMvxCommand ChangeDebugModeCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // The mode is flipped through the controller and then read back. This way
                    // IsDebugMode shows whatever state the controller actually holds after
                    // SetMode, rather than the requested value.
                    DebugController.SetMode(!IsDebugMode);
                    IsDebugMode = DebugController.DebugMode;

                    // Stored as the text of bool.ToString(), so the saved value is "True" or
                    // "False".
                    SecureStorageService.SetAsync("AppDebugModeSettingValue", IsDebugMode.ToString());
                });
            }
        }

        /// <summary>
        /// “退出登录”命令。
        /// </summary>
        public IMvxCommand UserLogoutCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // The dialog is non-blocking; all logout work happens in OnAction, and only
                    // when the user picks OK.
                    Acr.UserDialogs.UserDialogs.Instance.Confirm(
                        new Acr.UserDialogs.ConfirmConfig
                        {
                            Message = "是否要退出登录？",
                            CancelText = "否",
                            OkText = "是",
                            Title = "提示",
                            OnAction = (confirm) =>
                            {
                                if (confirm)
                                {
                                    // Cached user info and all three platform tokens are cleared
                                    // before navigating, so the login page starts with no stored
                                    // session.
                                    UserInfoModel.Clear();

                                    SecureStorageService.Remove("PlatformAccessToken");
                                    SecureStorageService.Remove("PlatformDeviceToken");
                                    SecureStorageService.Remove("PlatformCorrelativeCode");
                                    NavigationService.Navigate<Pages.Account.LoginViewModel>();
                                }
                            }
                        });
                });
            }
        }

        /// <summary>
        /// “切换服务版本”命令。
        /// </summary>
        public IMvxCommand UnactivatePrivateServerCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Acr.UserDialogs.UserDialogs.Instance.Confirm(
                        new Acr.UserDialogs.ConfirmConfig
                        {
                            Message = $"是否要解除服务绑定版本，并退出登录？",
                            CancelText = "否",
                            OkText = "是",
                            Title = "提示",
                            OnAction = (confirm) =>
                            {
                                // Cancelling leaves the session and the server binding unchanged.
                                if (confirm)
                                {
                                    UserInfoModel.Clear();

                                    SecureStorageService.Remove("PlatformAccessToken");
                                    SecureStorageService.Remove("PlatformDeviceToken");
                                    SecureStorageService.Remove("PlatformCorrelativeCode");

                                    // Runs after the session data is removed. The app then goes to
                                    // LoginHome, where a server can be chosen again, rather than
                                    // straight to Login.
                                    ClientApi.Consts.SetRemoteUrl(string.Empty);

                                    NavigationService.Navigate<Pages.Account.LoginHomeViewModel>();
                                }
                            }
                        });
                });
            }
        }

        /// <summary>
        /// Assigned only in the constructor. This page does not refresh it after an unbind.
        /// </summary>
        private bool _IsActivationPrivateServer;

        /// <summary>
        /// 是否激活私有化服务
        /// </summary>
        public bool IsActivationPrivateServer
        {
            get { return _IsActivationPrivateServer; }
            set { _IsActivationPrivateServer = value; RaisePropertyChanged(() => IsActivationPrivateServer); }
        }


        /// <summary>
        /// Mirrors ClientApi.Consts.RemoteUrlHost as it was when the view model was built.
        /// </summary>
        private string _RemoteUrlHost;

        /// <summary>
        /// 远程服务地址
        /// </summary>
        public string RemoteUrlHost
        {
            get { return _RemoteUrlHost; }
            set { _RemoteUrlHost = value; RaisePropertyChanged(() => RemoteUrlHost); }
        }


        /// <summary>
        /// “用户协议”命令。
        /// </summary>
        public IMvxCommand OpenUserAgreementPage
        {
            get
            {
                return new MvxCommand(() =>
                {
                    NavigationService.Navigate<Pages.Account.UserAgreementViewModel>();
                });
            }
        }
    }
}
