/*
 * Lets a signed-in user pick one institution and unit from those their account is bound to, then
 * commits that choice to the portal and opens the main shell. Prepare keeps the login values
 * passed in, loads the bindings and flattens them into one row per unit. When exactly one
 * institution with exactly one unit comes back, Prepare submits that unit without showing the
 * list; otherwise the list is shown and ConfirmCommand submits the row held in SelectedUnitItem.
 * Both paths then call SaveSelectedResultAsync, which needs the values kept by Prepare, refresh
 * the access token and navigate to the shell.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Tallara.Mobile.ViewModels;
using Tallara.Mobile.WisdomClassroom.ClientApi.User;
using Tallara.Mobile.Core.Dependency;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Acr.UserDialogs;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom.Pages.Account;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    /// <summary>
    /// 用户机构和单位选择页面
    /// </summary>
    public class
        InstitutionUnitSelectionViewModel : BaseViewModel<InstitutionUnitSelectionInput>
    {
        private readonly IMvxNavigationService NavigationService;
        private readonly ISecureStorageService SecureStorageService;
        private readonly ProxyPortalAppService ProxyPortalAppService;
        private readonly IAuthenticationService AuthenticationService;

        /// <summary>
        /// Set only by Prepare and read by SaveSelectedResultAsync, so Prepare must run before
        /// either commit path saves; until then it is null.
        /// </summary>
        private InstitutionUnitSelectionInput LoginResult;

        public InstitutionUnitSelectionViewModel(IMvxNavigationService navigationService,
            ISecureStorageService secureStorageService, ProxyPortalAppService proxyPortalAppService,
            IAuthenticationService authenticationService)
        {
            NavigationService = navigationService;
            this.SecureStorageService = secureStorageService;
            this.ProxyPortalAppService = proxyPortalAppService;
            this.AuthenticationService = authenticationService;
        }

        /// <summary>
        /// 用户机构和单位显示集合
        /// </summary>
        public ObservableCollection<InstitutionUnitInfoViewModel> UserInstitutionList { get; } =
            new ObservableCollection<InstitutionUnitInfoViewModel>();

        public override void Prepare(InstitutionUnitSelectionInput parameter)
        {
            LoginResult = parameter;
            // The returned task is not awaited, so Prepare does not wait for the loading or any
            // automatic submit to finish.
            SetBusyAsync(async () =>
            {
                var institutionInfos = await ReloadUserInstitutionList();
                // A null result means ReloadUserInstitutionList has already shown the no-binding
                // alert, so nothing more is done here.
                if (institutionInfos != null && institutionInfos.Any())
                {
                    try
                    {
                        // Auto-submit needs exactly one institution holding exactly one unit; one
                        // institution with two units, or two institutions with one unit each, fall
                        // through to showing the list.
                        if(institutionInfos.Count()==1&& institutionInfos.First().Units.Count()==1)
                        {
                            // 只有一个机构，一个单位，自动返回登录
                            var unitResult =
                                await ProxyPortalAppService.SetInstitutionUnitsAsync(
                                    institutionInfos.First().Units.First()
                                );
                            if (unitResult != null)
                            {
                                // 保存信息
                                await SaveSelectedResultAsync(unitResult);
                                await AuthenticationService.RefreshAccessToken();
                                await NavigationService.Navigate<AppShellViewModel>();
                                return;
                            }
                            // After a failed automatic submit the list is shown so the user can
                            // pick and retry by hand.
                            Dialogs.Alert("设置机构和单位失败，请检查网络");
                            IsLoadUserInstitutionList = true;
                            return;
                        }
                        IsLoadUserInstitutionList = true;
                    }
                    catch (Exception e)
                    {
                        // Exceptions from the submit, save, token refresh or navigation end up
                        // here, and the list flag is not changed on this path.
                        Dialogs.Alert("机构和单位选择失败：" + e.Message);
                    }
                }
            }, "请稍候");
        }

        /// <summary>
        /// 刷新用户机构和单位显示集合
        /// </summary>
        private async Task<System.Collections.Generic.IEnumerable<UserInstitutionInfoOutput>> ReloadUserInstitutionList()
        {
            // Clearing first makes each call replace the rows instead of appending to them.
            UserInstitutionList.Clear();
            var result = await ProxyPortalAppService.GetInstitutionUnitsAsync();
            if (result != null && result.Any())
            {
                // Flattens the result: an institution with three units gives three rows, each
                // repeating that institution's id and name.
                foreach (var item in result)
                {
                    foreach (var unit in item.Units)
                    {
                        UserInstitutionList.Add(new InstitutionUnitInfoViewModel()
                        {
                            InstitutionId = item.InstitutionId,
                            InstitutionName = item.InstitutionName,
                            DisplayName = unit.DisplayName,
                            UnitId = unit.UnitId
                        });
                    }
                }

                return result;
            }

            // The alert does not block; its OK action returns to the login home page, while this
            // method sets the flag and returns null straight away.
            Acr.UserDialogs.UserDialogs.Instance.Alert(new Acr.UserDialogs.AlertConfig()
            {
                Message = "没有绑定单位，请联系管理员添加教工信息。",
                OkText = "返回",
                Title = "提示",
                OnAction = () => { NavigationService.Navigate<LoginHomeViewModel>(); }
            });
            IsLoadUserInstitutionList = false;
            return null;
        }

        /// <summary>
        /// Set false when no bindings come back and true once the list should be usable; the
        /// property setter raises change notification for the bound view.
        /// </summary>
        private bool _IsLoadUserInstitutionList = false;

        /// <summary>
        /// 是否加载机构和单位
        /// </summary>
        public bool IsLoadUserInstitutionList
        {
            get { return _IsLoadUserInstitutionList; }
            set
            {
                _IsLoadUserInstitutionList = value;
                RaisePropertyChanged(() => IsLoadUserInstitutionList);
            }
        }

        /// <summary>
        /// Writes the three login values to secure storage under fixed keys, then copies the
        /// institution and unit from the server's result, not from the selected row, into the user
        /// info model and persists it.
        /// </summary>
        private async Task SaveSelectedResultAsync(UserInstitutionUnitSetResultInfoOutput unitResult)
        {
            // 保存token
            await SecureStorageService.SetAsync("PlatformAccessToken", LoginResult.UserAccessToken);
            await SecureStorageService.SetAsync("PlatformDeviceToken", LoginResult.UserDeviceCode);
            await SecureStorageService.SetAsync("PlatformCorrelativeCode", LoginResult.CorrelativeCode);
            // The model is resolved from the dependency container on each call, so the values go
            // into whatever instance the container hands out.
            var userInfoModel = DependencyResolver.Resolve<IUserInfoModel>();
            userInfoModel.InstitutionId = unitResult.InstitutionId;
            userInfoModel.InstitutionName = unitResult.InstitutionName;
            userInfoModel.UnitId = unitResult.UnitId;
            userInfoModel.UnitName = unitResult.DisplayName;
            await userInfoModel.SaveAsync();
        }

        public IMvxCommand RefreshCommand
        {
            get
            {
                // A new command object is built on each read of the property. After reloading, the
                // flag is set true whatever the reload returned, so it overrides the false set
                // when no bindings were found.
                return new MvxAsyncCommand(async () =>
                {
                    await ReloadUserInstitutionList();
                    IsLoadUserInstitutionList = true;
                });
            }
        }

        private InstitutionUnitInfoViewModel _SelectedUnitItem;

        /// <summary>
        /// The setter keeps at most one row flagged: choosing row B after row A sets A.IsSelected
        /// false and then B.IsSelected true; assigning null only clears the old row.
        /// </summary>
        public InstitutionUnitInfoViewModel SelectedUnitItem
        {
            get { return _SelectedUnitItem; }
            set
            {
                if (_SelectedUnitItem != null)
                {
                    _SelectedUnitItem.IsSelected = false;
                }

                _SelectedUnitItem = value;
                if (_SelectedUnitItem != null)
                {
                    _SelectedUnitItem.IsSelected = true;
                }
                RaisePropertyChanged(() => SelectedUnitItem);
            }
        }

        public IMvxCommand ShowSelectedUnitItemCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    _ = SelectedUnitItem;
                });
            }
        }

        /// <summary>
        /// 用户选择机构或单位确认命令
        /// </summary>
        public IMvxCommand ConfirmCommand
        {
            get
            {
                return new MvxAsyncCommand(async () =>
                {
                    // With no row selected the command does nothing and shows no message.
                    if (SelectedUnitItem != null)
                    {
                        await SetBusyAsync(async () =>
                        {
                            // Only the unit id and display name go into the request; the row's
                            // institution id and name are not sent.
                            var unitResult =
                                await ProxyPortalAppService.SetInstitutionUnitsAsync(
                                    new UserInstitutionUnitInfoOutput()
                                    {
                                        UnitId = SelectedUnitItem.UnitId,
                                        DisplayName = SelectedUnitItem.DisplayName

                                    }
                                );
                            // 设置返回成功则保存数据后跳转主页面
                            if (unitResult != null)
                            {
                                // 保存信息
                                await SaveSelectedResultAsync(unitResult);
                                // 刷新token
                                await AuthenticationService.RefreshAccessToken();
                                // 跳转到下一个页面
                               await NavigationService.Navigate<AppShellViewModel>();
                            }
                            else
                            {
                                // On a null result the page and the current selection stay as they
                                // are, so Confirm can be pressed again.
                                Dialogs.Alert("设置机构和单位失败，请检查网络");
                            }
                        }, "登录中...");
                    }
                });
            }
        }

        /// <summary>
        /// 机构和单位信息
        /// </summary>
        public class InstitutionUnitInfoViewModel : BaseModel
        {
            /// <summary>
            /// 机构ID
            /// </summary>
            public string InstitutionId { get; set; }
            /// <summary>
            /// 机构名称
            /// </summary>
            public string InstitutionName { get; set; }

            /// <summary>
            /// Backing field for IsSelected; the setter raises change notification so a row's
            /// highlight follows SelectedUnitItem as it moves.
            /// </summary>
            private bool _IsSelected;

            /// <summary>
            /// 是否选择
            /// </summary>
            public bool IsSelected
            {
                get { return _IsSelected; }
                set
                {
                    _IsSelected = value;
                    RaisePropertyChanged(() => IsSelected);
                }
            }

            /// <summary>
            /// 单位ID
            /// </summary>
            public string UnitId { get; set; }
            /// <summary>
            /// 单位显示名
            /// </summary>
            public string DisplayName { get; set; }

        }
    }

    /// <summary>
    /// 机构和单位确认页面传入参数
    /// </summary>
    public class InstitutionUnitSelectionInput
    {
        /// <summary>
        /// 设备码
        /// </summary>
        public string UserDeviceCode { get; set; }

        /// <summary>
        /// 用户关联码
        /// </summary>
        public string CorrelativeCode { get; set; }

        /// <summary>
        /// SaveSelectedResultAsync stores this under the PlatformAccessToken key, alongside
        /// UserDeviceCode under PlatformDeviceToken and CorrelativeCode under
        /// PlatformCorrelativeCode.
        /// </summary>
        public string UserAccessToken { get; set; }
    }
}
