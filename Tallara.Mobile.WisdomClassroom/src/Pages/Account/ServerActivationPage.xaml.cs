/*
 * Code-behind for a page bound to ServerActivationViewModel, which MvvmCross shows wrapped in a
 * navigation page, with its XAML compiled at build time.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.Account
{
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServerActivationPage : MvxContentPage<ServerActivationViewModel>
    {
        public ServerActivationPage()
        {
            // Builds the controls declared in the page's XAML, so it must run before anything
            // touches them.
            InitializeComponent();
        }
    }
}
