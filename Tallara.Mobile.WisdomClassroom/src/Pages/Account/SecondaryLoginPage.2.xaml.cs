/*
 * A login view model that declares no members of its own, so all of its behavior comes from
 * LoginViewModel under a separate type.
 */
namespace Tallara.Mobile.WisdomClassroom.Pages.Account
{
    public class SecondaryLoginViewModel : LoginViewModel
    {
        /// <summary>
        /// Passes all eight services to the base constructor unchanged and in the same order; the
        /// body is empty, so any setup happens in LoginViewModel.
        /// </summary>
        public SecondaryLoginViewModel(MvvmCross.Navigation.IMvxNavigationService navigationService, Tallara.Mobile.Services.ISecureStorageService secureStorageService, Tallara.Mobile.Services.IUserDataStorageService userDataStorageService, Tallara.Mobile.Services.IAuthenticationService authenticationService, Tallara.Mobile.WisdomClassroom.ClientApi.User.ProxyPortalAppService proxyPortalAppService, Tallara.Mobile.WisdomClassroom.ClientApi.User.ProxyUserAccountAppService proxyUserAccountAppService, Tallara.Mobile.WisdomClassroom.ClientApi.ProxyRouteTableAppService proxyRouteTableAppService, Tallara.Mobile.Services.IUserRoleGetter userRoleGetter) : base(navigationService, secureStorageService, userDataStorageService, authenticationService, proxyPortalAppService, proxyUserAccountAppService, proxyRouteTableAppService, userRoleGetter)
        {
        }
    }
}
