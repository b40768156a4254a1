/*
 * Shows app, display and device details on a page that is wrapped in a navigation page. Its view
 * model reads all three from an injected system info service, once, when it is constructed.
 */
using Tallara.Mobile.Services;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using MvvmCross.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = false)]
    public partial class AboutEnvironmentPage : MvxContentPage<AboutEnvironmentViewModel>
    {
        public AboutEnvironmentPage()
        {
            InitializeComponent();
        }
    }


    public class AboutEnvironmentViewModel : MvxViewModel
    {

        /// <summary>
        /// The three snapshots are taken only here. They keep the values from when the view model
        /// was built and are not refreshed afterwards.
        /// </summary>
        public AboutEnvironmentViewModel(ISystemInfoService systemInfoService)
        {
            this.SystemInfoService = systemInfoService;

            this.AppInfo = this.SystemInfoService.GetAppInfo();

            this.DisplayInfo = this.SystemInfoService.GetDeviceDisplay();

            this.DeviceInfo = this.SystemInfoService.GetDeviceInfo();

        }

        private ISystemInfoService SystemInfoService;

        public AppInfoOutput AppInfo { set; get; }

        public Xamarin.Essentials.DisplayInfo DisplayInfo { set; get; }

        public DeviceInfoOutput DeviceInfo { set; get; }

    }
}
