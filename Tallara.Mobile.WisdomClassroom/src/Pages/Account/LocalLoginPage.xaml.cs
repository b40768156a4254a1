/*
 * Code-behind for a Xamarin.Forms page, with its XAML compiled at build time, which MvvmCross
 * presents inside a navigation page.
 */
using Tallara.Mobile.WisdomClassroom.Converters;
using MvvmCross.Forms.Presenters.Attributes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.Account
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = true)]
    public partial class LocalLoginPage
    {
        public LocalLoginPage()
        {
            // Builds the controls declared in the page's XAML.
            InitializeComponent();
        }
    }
}
