/*
 * Code-behind that loads the compiled XAML for a page bound to MiniAppRunningListViewModel, shown
 * wrapped in a navigation page and kept in history.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.MiniApp
{
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MiniAppRunningListPage : MvxContentPage<MiniAppRunningListViewModel>
    {
        public MiniAppRunningListPage()
        {
            InitializeComponent();
        }
    }
}
