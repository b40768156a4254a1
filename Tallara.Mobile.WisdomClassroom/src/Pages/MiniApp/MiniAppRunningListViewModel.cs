/*
 * View model for the running mini-app list page; it only stores the injected navigation service
 * and exposes no data or commands.
 */
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Tallara.Mobile.WisdomClassroom.Pages.MiniApp
{
    public class MiniAppRunningListViewModel : MvxViewModel
    {
        private IMvxNavigationService _navigationService;

        public MiniAppRunningListViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
        }
    }
}
