/*
 * Root tabbed page for AppShellViewModel, shown by MvvmCross as the root with no navigation
 * history, with its tab bar placed at the bottom on Android.
 */
using Tallara.Mobile.WisdomClassroom.Pages.Home;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxTabbedPagePresentation(TabbedPosition.Root, NoHistory = true)]
    public partial class AppShellPage : MvxTabbedPage<AppShellViewModel>
    {
        public AppShellPage()
        {

            InitializeComponent();


            // This is an Android-specific setting, so other platforms keep their default tab
            // placement.
            this.On<Xamarin.Forms.PlatformConfiguration.Android>().SetToolbarPlacement(ToolbarPlacement.Bottom);
        }
    }
}
