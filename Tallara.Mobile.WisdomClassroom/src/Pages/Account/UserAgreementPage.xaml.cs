/*
 * Shows the user agreement as HTML inside a navigation page that keeps history. The view model
 * loads the agreement text in Prepare. Each time the page appears, it wraps ContentHtml in an
 * HtmlWebViewSource for the ContentDisplay web view.
 */
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.Mobile.WisdomClassroom.Pages.Account
{
    [MvxContentPagePresentation(WrapInNavigationPage = true, NoHistory = false)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserAgreementPage : MvxContentPage<UserAgreementViewModel>
    {
        public UserAgreementPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The source is rebuilt on every appearance, so a ContentHtml value changed later shows
        /// once the page reappears.
        /// </summary>
        protected override void OnAppearing()
        {
            ContentDisplay.Source = new HtmlWebViewSource
            {
                Html = ViewModel.ContentHtml
            };
        }
    }

    public class UserAgreementViewModel : Tallara.Mobile.BaseViewModel
    {
        private MvvmCross.Navigation.IMvxNavigationService _navigationService;

        public UserAgreementViewModel(MvvmCross.Navigation.IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;

        }

        /// <summary>
        /// MvvmCross calls Prepare before the view is shown, so ContentHtml is already set when
        /// OnAppearing reads it.
        /// </summary>
        public override void Prepare()
        {
            // 读入默认的用户服务条款内容。
            ContentHtml = Tallara.Mobile.WisdomClassroom.AppConsts.ReadUserAgreementContent();
        }

        string _ContentHtml;
        public string ContentHtml
        {
            set
            {
                _ContentHtml = value;
                RaisePropertyChanged(() => ContentHtml);
            }
            get
            {
                return _ContentHtml;
            }
        }
    }
}
