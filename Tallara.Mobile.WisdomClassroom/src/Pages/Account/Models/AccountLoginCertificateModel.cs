/*
 * Holds the user name and password entered for login, and exposes CanExecute, which is true only
 * when both are non-empty.
 */
namespace Tallara.Mobile.WisdomClassroom.Pages.Account.Models
{
    public class AccountLoginCertificateModel : Tallara.Mobile.ViewModels.BaseModel
    {
        string _UserName;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            set
            {
                _UserName = value;
                RaisePropertyChanged(() => UserName);
                // CanExecute is computed from both fields and has no setter of its own, so each
                // setter raises its notification too. Without this, a bound button would not
                // update its enabled state while the user types.
                RaisePropertyChanged(() => CanExecute);
            }
            get
            {
                return _UserName;
            }
        }

        string _Password;
        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            set
            {
                _Password = value;
                RaisePropertyChanged(() => Password);
                // Clearing either field, to null or empty, turns CanExecute back to false.
                RaisePropertyChanged(() => CanExecute);
            }
            get
            {
                return _Password;
            }
        }

        /// <summary>
        /// 是否可以点击登录按钮
        /// </summary>
        public bool CanExecute => !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password);
    }
}
