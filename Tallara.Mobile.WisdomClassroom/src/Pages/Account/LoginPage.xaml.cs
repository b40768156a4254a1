/*
 * Content page for LoginViewModel, which MvvmCross shows wrapped in a navigation page with no back
 * history, its XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using MvvmCross.Forms.Views;
using MvvmCross.Forms.Presenters.Attributes;
namespace Tallara.Mobile.WisdomClassroom.Pages.Account
{
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : MvxContentPage<LoginViewModel>
    {
        public LoginPage()
        {
            // Creates the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
