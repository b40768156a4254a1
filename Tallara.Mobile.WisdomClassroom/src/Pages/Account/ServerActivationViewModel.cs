/*
 * Activates the app against a server address entered by the user. ActivateCommand checks the route
 * table at ServerUrl inside SetBusy. Only a non-null, non-empty result commits the address as the
 * remote URL, refreshes the route table and replaces this screen with the login screen. A null or
 * empty result throws instead.
 */
namespace Tallara.Mobile.WisdomClassroom.Pages.Account {
    public class ServerActivationViewModel : Tallara.Mobile.BaseViewModel
    {
        MvvmCross.Navigation.IMvxNavigationService NavigationService;
        readonly Tallara.Mobile.WisdomClassroom.ClientApi.ProxyRouteTableAppService RouteTableAppService;

        public ServerActivationViewModel(MvvmCross.Navigation.IMvxNavigationService navigationService, Tallara.Mobile.WisdomClassroom.ClientApi.ProxyRouteTableAppService routeTableAppService)
        {
            NavigationService = navigationService;
            RouteTableAppService = routeTableAppService;
        }

        string _ServerUrl;
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerUrl
        {
            set
            {
                _ServerUrl = value;
                base.RaisePropertyChanged(() => ServerUrl);
            }
            get
            {
                return _ServerUrl;
            }
        }

        /// <summary>
        /// Every read of this property builds a new command instance; the activation work runs only
        /// when the command executes.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand ActivateCommand
        {
            get
            {
                return new MvvmCross.Commands.MvxCommand(() => {
                    base.SetBusy(async () => {
                        var validationInfo = await RouteTableAppService.CheckRouteTableAsync(ServerUrl);
                        // A null result and a zero-count result both count as a failed check.
                        if (validationInfo != null && validationInfo.Count > 0)
                        {
                            // The address is committed only after a successful check, so a
                            // rejected address does not replace the stored remote URL.
                            ClientApi.Consts.SetRemoteUrl(ServerUrl);

                            await RouteTableAppService.RefreshRouteTableAsync();

                            // This screen is closed before login opens, so activation is not left
                            // beneath the login screen.
                            await NavigationService.Close(this);
                            await NavigationService.Navigate<LoginViewModel>();
                        }
                        else
                        {
                            throw new System.Exception("服务器没有返回正确的校验信息，无法激活");
                        }
                    }, "请稍候");
                });
            }
        }
    }
}
