/*
 * A MvvmCross content page bound to UserPasswordChangeViewModel, presented wrapped in a navigation
 * page and kept in the back stack.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmCross;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Tallara.Mobile.WisdomClassroom.Pages.User;
using Tallara.Mobile.WisdomClassroom.Controls;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = false)]
    public partial class UserPasswordChangePage : MvxContentPage<UserPasswordChangeViewModel>
    {
        public UserPasswordChangePage()
        {
            // Builds the controls from the page's XAML, compiled at build time, so none of them
            // exist before this call.
            InitializeComponent();
        }
    }
}
