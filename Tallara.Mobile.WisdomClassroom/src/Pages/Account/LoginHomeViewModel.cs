/*
 * Gates two ways into the login page behind the user agreement checkbox: the default server, or a
 * private server whose address comes from a scanned QR code. Prepare restores the checkbox from
 * storage, and both paths call CheckConfirmUserAgreement before doing anything. That check shows
 * an alert when the box is unticked and saves the current value either way. The private path
 * accepts the scanned address only if its route table check returns entries, then stores it,
 * refreshes routes and navigates.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.ClientApi;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Tallara.Mobile.WisdomClassroom.Pages.Account
{
    public class LoginHomeViewModel : BaseViewModel
    {
        private readonly IMvxNavigationService NavigationService;
        private readonly IQrcodeReaderService QrcodeReaderService;
        private readonly ProxyRouteTableAppService RouteTableAppService;
        private readonly IUserDataStorageService UserDataStorageService;

        /// <summary>
        /// Backing field for ConfirmUserAgreement; the setter raises a change notification on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        private bool _ConfirmUserAgreement;
        public bool ConfirmUserAgreement
        {
            get => _ConfirmUserAgreement;
            set
            {
                _ConfirmUserAgreement = value;
                RaisePropertyChanged(() => ConfirmUserAgreement);
            }
        }

        public LoginHomeViewModel(IMvxNavigationService navigationService, IQrcodeReaderService qrcodeReaderService, ProxyRouteTableAppService routeTableAppService, IUserDataStorageService userDataStorageService)
        {
            NavigationService = navigationService;
            QrcodeReaderService = qrcodeReaderService;
            RouteTableAppService = routeTableAppService;
            UserDataStorageService = userDataStorageService;
        }

        /// <summary>
        /// A new command is built each time this property is read; a null or empty scan result is
        /// ignored.
        /// </summary>
        public IMvxCommand OpenServerActivationPage => new MvxCommand(() =>
        {
            if (CheckConfirmUserAgreement())
            {
                QrcodeReaderService.Scan(result =>
                {
                    Console.WriteLine(result.Result);
                    var url = result.Result;
                    if (!string.IsNullOrEmpty(url))
                    {
                        PrivateServerActivate(url);
                    }
                });
            }
        });

        public override void Prepare()
        {
            base.Prepare();

            // Only a stored text that bool.TryParse reads as true ticks the box; missing or
            // unparsable values leave it false.
            if (bool.TryParse(UserDataStorageService.Get("ConfirmUserAgreement"), out var res) && res)
            {
                ConfirmUserAgreement = true;
            }
        }

        public override void ViewAppeared()
        {
            // Cleared every time the view appears, so each path must set the remote URL again
            // before it navigates.
            Consts.SetRemoteUrl(string.Empty);

            base.ViewAppeared();
        }

        public IMvxCommand OpenLoginPage => new MvxCommand(() =>
        {
            if (CheckConfirmUserAgreement())
            {
                Consts.SetRemoteUrl(Consts.RemoteSourceUrlHost);
                // The navigation task is not awaited.
                NavigationService.Navigate<SecondaryLoginViewModel>().ConfigureAwait(false);
            }
        });

        public IMvxCommand OpenUserAgreementPage => new MvxCommand(() =>
        {
            NavigationService.Navigate<UserAgreementViewModel>().ConfigureAwait(false);
        });

        private bool CheckConfirmUserAgreement()
        {
            if (!ConfirmUserAgreement)
            {
                UserDialogs.Instance.Alert(new AlertConfig() { Message = "您需要阅读后勾选同意隐私政策才能继续使用", Title = "提示", OkText = "我知道了" });
            }

            // Saved even when false, so an unticked attempt overwrites consent saved earlier.
            UserDataStorageService.Set("ConfirmUserAgreement", ConfirmUserAgreement.ToString());
            return ConfirmUserAgreement;
        }

        private void PrivateServerActivate(string serverUrl)
        {
            SetBusy(async () =>
            {
                // The scanned address is checked before it is stored as the remote URL.
                var data = await RouteTableAppService.CheckRouteTableAsync(serverUrl);
                if (data != null && data.Count > 0)
                {
                    Consts.SetRemoteUrl(serverUrl);
                    await RouteTableAppService.RefreshRouteTableAsync();
                    await NavigationService.Navigate<SecondaryLoginViewModel>();
                }
                else
                {
                    // A null or empty route table result lands here.
                    throw new Exception("服务器没有返回正确的校验信息，无法激活");
                }
            }, "请稍候");
        }
    }
}
