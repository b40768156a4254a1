/*
 * Signs a user in with a user name and password and then sends them on according to their role.
 * The login command checks the fields and, inside a busy wrapper, refreshes the route table, reads
 * the device serial number and calls the portal's password logon. On success the access token is
 * set. A user whose role is "TEACHER" is sent to an institution-unit selection page along with the
 * logon data. Any other user has the logon result saved to secure storage and its token refreshed,
 * and is then taken to the app shell.
 */
using System;
using System.Threading.Tasks;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.ClientApi;
using Tallara.Mobile.WisdomClassroom.Pages;
using Tallara.Mobile.WisdomClassroom.Pages.Account.Models;
using Tallara.Mobile.WisdomClassroom.Pages.User;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Tallara.Mobile.WisdomClassroom.ClientApi.User;

namespace Tallara.Mobile.WisdomClassroom.Pages.Account
{
    public class LoginViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService NavigationService;
        private readonly ISecureStorageService SecureStorageService;
        private readonly IUserDataStorageService UserDataStorageService;
        private readonly IAuthenticationService AuthenticationService;
        private readonly ProxyPortalAppService ProxyPortalAppService;
        private readonly ProxyUserAccountAppService ProxyUserAccountAppService;
        private readonly ProxyRouteTableAppService ProxyRouteTableAppService;

        private readonly IUserRoleGetter UserRoleGetter;

        /// <summary>
        /// Set only on the non-teacher success path and never cleared here, so it is read after the
        /// busy wrapper returns to decide on the shell navigation.
        /// </summary>
        private bool LoginFinished = false;


        public IMvxCommand LoginCommand
        {
            get
            {
                // Each read builds a new command instance around OnLoginAsync.
                return new MvxAsyncCommand(OnLoginAsync);
            }
        }

        private AccountLoginCertificateModel _LoginModel = new AccountLoginCertificateModel();

        public LoginViewModel(
            IMvxNavigationService navigationService,
            ISecureStorageService secureStorageService,
            IUserDataStorageService userDataStorageService,
            IAuthenticationService authenticationService,
            ProxyPortalAppService proxyPortalAppService,
            ProxyUserAccountAppService proxyUserAccountAppService,
            ProxyRouteTableAppService proxyRouteTableAppService,
            IUserRoleGetter userRoleGetter
            )
        {
            NavigationService = navigationService;
            SecureStorageService = secureStorageService;
            UserDataStorageService = userDataStorageService;
            AuthenticationService = authenticationService;
            ProxyPortalAppService = proxyPortalAppService;
            ProxyUserAccountAppService = proxyUserAccountAppService;
            ProxyRouteTableAppService = proxyRouteTableAppService;
            UserRoleGetter = userRoleGetter;

            // The role is read once, at construction; if the role changes later, this flag stays
            // as it is until it is set again.
            CanLocalLogin = UserRoleGetter.GetRoleName() == "STUDENT";

        }

        public AccountLoginCertificateModel LoginModel
        {
            get => _LoginModel;
            set
            {
                _LoginModel = value;
                RaisePropertyChanged(() => LoginModel);
            }
        }

        /// <summary>
        /// Blank input shows an alert and returns before the busy wrapper, so no network call is
        /// made. A failed logon also shows an alert and leaves LoginFinished false. After a teacher
        /// logs on, this method only sets the token and opens the selection page, so there is no
        /// toast and no shell navigation here.
        /// </summary>
        private async Task OnLoginAsync()
        {
            if (string.IsNullOrEmpty(LoginModel.UserName) || string.IsNullOrEmpty(LoginModel.Password))
            {
                Dialogs.Alert("用户名或密码不能为空", null, "好的");
                return;
            }
            await SetBusyAsync(async () =>
            {
                // The route table is refreshed before the logon call, which comes after it.
                await ProxyRouteTableAppService.RefreshRouteTableAsync();

                var deviceCode = await SecureStorageService.GetDeviceSerialNumberAsync();
                var result = await ProxyPortalAppService.PasswordLogon(new PasswordLogonInfoInput
                {
                    UserName = LoginModel.UserName,
                    Password = LoginModel.Password,
                    DeviceId = deviceCode
                });

                if (result.Success)
                {
                    // The token is set before the role branch, so both branches run with it in
                    // place.
                    AuthenticationService.SetAccessToken(result.UserAccessToken);

                    // 多学校选择
                    if (UserRoleGetter.GetRoleName() == "TEACHER")
                    {
                        // 选择
                        await SelectInstitutionUnitAsync(result);

                    }
                    else
                    {
                        await SaveLoginResultAsync(result);
                        // Set only after the save completes; if SaveLoginResultAsync throws, no
                        // success toast is shown and there is no navigation.
                        LoginFinished = true;
                        await AuthenticationService.RefreshAccessToken();

                    }

                }
                else
                {
                    Dialogs.Alert("登录失败，请检查帐号密码是否正确", null, "确定");
                }
            }, "登录中...");

            if (LoginFinished)
            {
                Dialogs.Toast("登录成功", ToastType.Success);
                // Marks the page busy again while the shell navigation runs.
                IsBusy = true;
                await NavigationService.Navigate<AppShellViewModel>();
            }
        }
        public IMvxAsyncCommand OpenUserAgreementPage { get => new MvxAsyncCommand(async () => { await NavigationService.Navigate<UserAgreementViewModel>(); }); }


        /// <summary>
        /// Stores the token, the device code and the correlative code under three fixed
        /// secure-storage keys; code elsewhere that reads them must use the same key strings.
        /// </summary>
        private async Task SaveLoginResultAsync(UserLogonInfoOutput loginRes)
        {
            await SecureStorageService.SetAsync("PlatformAccessToken", loginRes.UserAccessToken);
            await SecureStorageService.SetAsync("PlatformDeviceToken", loginRes.UserDeviceCode);
            await SecureStorageService.SetAsync("PlatformCorrelativeCode", loginRes.CorrelativeCode);
        }

        /// <summary>
        /// The three logon values are passed to the selection page and not saved here.
        /// </summary>
        private async Task SelectInstitutionUnitAsync(UserLogonInfoOutput loginRes)
        {
            await NavigationService.Navigate<InstitutionUnitSelectionViewModel, InstitutionUnitSelectionInput>(new InstitutionUnitSelectionInput
            {
                UserAccessToken = loginRes.UserAccessToken,
                UserDeviceCode = loginRes.UserDeviceCode,
                CorrelativeCode = loginRes.CorrelativeCode
            });
        }

        public IMvxCommand OpenLocalLoginPage
        {
            get
            {
                // A synchronous command, so the navigation task is started and not awaited.
                return new MvxCommand(() =>
                {
                    NavigationService.Navigate<LocalLoginViewModel>();
                });
            }
        }

        private bool _CanLocalLogin;

        public bool CanLocalLogin
        {
            get => _CanLocalLogin;
            set
            {
                _CanLocalLogin = value;
                RaisePropertyChanged(() => CanLocalLogin);
            }
        }
    }
}
