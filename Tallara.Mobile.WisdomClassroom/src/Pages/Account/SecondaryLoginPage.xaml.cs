/*
 * A MvvmCross Forms page for SecondaryLoginViewModel, shown wrapped in a navigation page, kept in
 * back history, with its XAML compiled at build time.
 */
using MvvmCross;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.Account
{
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SecondaryLoginPage : MvxContentPage<SecondaryLoginViewModel>
    {
        public SecondaryLoginPage()
        {
            // Builds the controls from the compiled XAML; they don't exist until this runs.
            InitializeComponent();
        }
    }
}
