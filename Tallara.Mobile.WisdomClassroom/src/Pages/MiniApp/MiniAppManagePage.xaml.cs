/*
 * A XAML-compiled page for MiniAppManageViewModel that MvvmCross shows inside a navigation page
 * and keeps in back history.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.MiniApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentationAttribute(NoHistory = false, WrapInNavigationPage = true)]
    public partial class MiniAppManagePage : MvxContentPage<MiniAppManageViewModel>
    {
        public MiniAppManagePage()
        {
            // Builds the controls declared in the page's XAML, so it must run before any of them
            // are used.
            InitializeComponent();
        }
    }
}
