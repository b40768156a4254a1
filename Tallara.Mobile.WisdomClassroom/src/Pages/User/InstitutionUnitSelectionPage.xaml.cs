/*
 * Shows a MvvmCross Forms page bound to InstitutionUnitSelectionViewModel, wrapped in a navigation
 * page and not kept in navigation history, with its XAML compiled at build time.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InstitutionUnitSelectionPage : MvxContentPage<InstitutionUnitSelectionViewModel>
    {
        public InstitutionUnitSelectionPage()
        {
            // Builds the compiled XAML layout, so named controls exist only after this call.
            InitializeComponent();
        }
    }
}
