/*
 * Picks the first page at launch. A stored device token goes straight to the app shell; otherwise
 * one of two login pages is shown, chosen by the result of Consts.LoadRemoteUrl. MobileApplication
 * registers this class as the custom app start.
 */
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.ClientApi;
using Tallara.Mobile.WisdomClassroom.Pages;
using Tallara.Mobile.WisdomClassroom.Pages.Account;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

namespace Tallara.Mobile.WisdomClassroom
{
    public class AppStart : MvxAppStart
    {
        private readonly ISecureStorageService SecureStorageService;

        public AppStart(IMvxApplication application, IMvxNavigationService navigationService, ISecureStorageService iSecureStorageService) : base(application, navigationService)
        {
            SecureStorageService = iSecureStorageService;
        }

        protected override async Task NavigateToFirstViewModel(object hint = null)
        {
            // Called before the token check, so it runs on every launch and not only when a login
            // page is needed.
            bool isSetted = Consts.LoadRemoteUrl();

            string deviceToken = await SecureStorageService.GetAsync(AppConsts.StorageKey_PlatformDeviceToken);
            if (string.IsNullOrEmpty(deviceToken))
            {
                if (isSetted)
                {
                    await NavigationService.Navigate<LoginViewModel>();
                }
                else
                {
                    await NavigationService.Navigate<LoginHomeViewModel>();
                }
            }
            else
            {
                // Only the token's presence is checked here; it is not validated.
                await NavigationService.Navigate<AppShellViewModel>();
            }
        }
    }
}
