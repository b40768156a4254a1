/*
 * MvvmCross page for UserInfoViewModel, presented inside a navigation page with animation and kept
 * in navigation history.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmCross.Forms.Views;
using MvvmCross.Forms.Presenters.Attributes;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = false, Animated = true)]
    public partial class UserInfoPage : MvxContentPage<UserInfoViewModel>
    {
        public UserInfoPage()
        {
            // Loads the compiled XAML; controls declared there are null until this runs.
            InitializeComponent();
        }
    }
}
