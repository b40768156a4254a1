/*
 * Defines the settings page view, bound to UserSettingCenterViewModel, which MvvmCross shows
 * wrapped in a navigation page with its XAML compiled ahead of time.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    /// <summary>
    /// APP设置页面
    /// </summary>
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserSettingCenterPage : MvxContentPage<UserSettingCenterViewModel>
    {
        public UserSettingCenterPage()
        {
            // Builds the page from its XAML, so named elements exist only after this call.
            InitializeComponent();
        }
    }
}
