/*
 * Login home screen as an MvvmCross page bound to LoginHomeViewModel, wrapped in a navigation page
 * and presented with NoHistory set.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = true)]
    public partial class LoginHomePage : MvxContentPage<LoginHomeViewModel>
    {
        public LoginHomePage()
        {
            // Builds the XAML-defined controls; anything added to this constructor must come after
            // this call to touch them.
            InitializeComponent();
        }
    }
}
