/*
 * Code-behind for a compiled-XAML page shown as one tab of a tabbed page, without its own
 * navigation page.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.Home
{
    [MvxTabbedPagePresentation(TabbedPosition.Tab, WrapInNavigationPage = false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TeachingClassPage : MvxContentPage
    {
        public TeachingClassPage()
        {
            // Builds the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
