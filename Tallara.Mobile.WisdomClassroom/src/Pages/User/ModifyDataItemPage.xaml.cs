/*
 * Declares an MvvmCross Forms page for ModifyDataItemViewModel that is shown wrapped in a
 * navigation page and kept in navigation history.
 */
using Tallara.Mobile.WisdomClassroom.Pages.User;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = false)]
    public partial class ModifyDataItemPage : MvxContentPage<ModifyDataItemViewModel>
    {
        public ModifyDataItemPage()
        {
            // Builds the controls declared in the page's compiled XAML; any named XAML element is
            // null until this runs.
            InitializeComponent();
        }
    }
}
