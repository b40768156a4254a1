/*
 * Code-behind for a page presented as a tab of an MvvmCross tabbed page, with no navigation page
 * around it; it only loads its XAML layout.
 */
using MvvmCross.Forms.Presenters.Attributes;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxTabbedPagePresentation(WrapInNavigationPage = false, TabbedPosition = TabbedPosition.Tab)]
    public partial class UserCenterPage : MvvmCross.Forms.Views.MvxContentPage
    {
        public UserCenterPage()
        {
            // Builds the controls declared in the compiled XAML, so any named element is null
            // until this call returns.
            InitializeComponent();
        }
    }
}
