using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.Home
{
    [MvxTabbedPagePresentation(TabbedPosition.Tab, WrapInNavigationPage = false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePage : MvxContentPage
    {
        /// <summary>
        /// The message tab of the shell; it binds to the shell's view model it inherits.
        /// </summary>
        public HomePage()
        {
            InitializeComponent();
        }
    }
}
