/*
 * Drives a password-change form with three bound password fields and a save command that is
 * enabled only when all three are non-empty. Saving first checks that the new and confirmation
 * entries match. It then calls the user account service inside SetBusyAsync. A true result shows a
 * dialog whose action closes this view model; a false result or any exception shows the same
 * failure alert.
 */
using Tallara.Mobile.WisdomClassroom.ClientApi.User;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using Acr.UserDialogs;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    public class UserPasswordChangeViewModel : BaseViewModel
    {
        public IMvxNavigationService NavigationService;

        private readonly ProxyUserAccountAppService UserAccountAppService;

        public UserPasswordChangeViewModel(ProxyUserAccountAppService userAccountAppService
            , IMvxNavigationService navigationService)
        {
            UserAccountAppService = userAccountAppService;
            NavigationService = navigationService;
        }

        private string _OldPassword;
        public string OldPassword { get => _OldPassword; set
            {
                _OldPassword = value;
                RaisePropertyChanged(() => OldPassword);
                // SaveCommand builds a new MvxAsyncCommand on every read, so raising its change
                // makes bindings fetch a fresh command and re-check the non-empty rule; the other
                // two setters do the same.
                RaisePropertyChanged(() => SaveCommand);
            } }

        private string _NewPassword;
        public string NewPassword
        {
            get => _NewPassword; set
            {
                _NewPassword = value;
                RaisePropertyChanged(() => NewPassword);
                RaisePropertyChanged(() => SaveCommand);
            }
        }

        private string _ConfirmPassword;
        public string ConfirmPassword
        {
            get => _ConfirmPassword; set
            {
                _ConfirmPassword = value;
                RaisePropertyChanged(() => ConfirmPassword);
                RaisePropertyChanged(() => SaveCommand);
            }
        }

        /// <summary>
        /// The CanExecute predicate needs all three fields non-null and non-empty; for example, an
        /// empty ConfirmPassword keeps Save disabled even if the other two are filled.
        /// </summary>
        public IMvxCommand SaveCommand
            => new MvxAsyncCommand(async () =>
             {
                 if (NewPassword != ConfirmPassword)
                 {
                     Dialogs.Alert("新密码两次密码不一致", "错误", "确定");
                     return;
                 }
                 await SetBusyAsync(async () =>
                 {
                     try
                     {
                         // ConfirmPassword equals NewPassword here, because the mismatch case has
                         // already returned.
                         bool isChanged = await UserAccountAppService.ChangePasswordAsync(OldPassword, ConfirmPassword);
                         if (isChanged)
                         {
                             UserDialogs.Instance.Confirm(new ConfirmConfig
                             {
                                 Message = "密码修改成功",
                                 Title = "提示",
                                 OkText = "返回",
                                 OnAction = (res) =>
                                 {
                                     // The dialog closes the page on its action without looking at
                                     // the value passed in.
                                     NavigationService.Close(this);
                                 }
                             });
                         }
                         else
                         {
                             Dialogs.Alert("修改失败，请检查原始密码是否正确", "错误", "确定");
                         }
                     }
                     catch (Exception ex)
                     {
                         // The exception message only goes to the console; the user sees the same
                         // alert as for a false result.
                         System.Console.WriteLine(ex.Message);

                         Dialogs.Alert("修改失败，请检查原始密码是否正确", "错误", "确定");
                     }
                 });
             }, () => !string.IsNullOrEmpty(OldPassword) && !string.IsNullOrEmpty(NewPassword) && !string.IsNullOrEmpty(ConfirmPassword));
    }
}
