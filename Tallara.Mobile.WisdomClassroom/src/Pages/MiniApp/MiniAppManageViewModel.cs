/*
 * Backs the mini-app management page by listing installed packages, uninstalling one or all after
 * a confirmation dialog, toggling and persisting a debug flag, and reinstalling everything from a
 * remote JSON catalogue. Every command that changes packages ends with RefreshData, which reloads
 * MiniappPackageList from the package manager so the bound list follows the installed set. The
 * reinstall path fetches the catalogue first, inside a busy indicator, and stops if that fetch
 * yields null.
 */
using Acr.UserDialogs;
using Tallara.Mobile.Core;
using Tallara.Mobile.Services;
using Tallara.MiniApp.Management;
using Tallara.MiniApp.Runtime;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Pages.MiniApp
{
    public class MiniAppManageViewModel : BaseViewModel
    {
        private IMvxNavigationService _navigationService;

        public MiniAppManageViewModel(IMvxNavigationService navigationService, IMiniappPackageManager miniappPackageManager
            , IDebugController debugController, ISecureStorageService secureStorageService)
        {
            _navigationService = navigationService;
            MiniappPackageManager = miniappPackageManager;
            DebugController = debugController;
            SecureStorageService = secureStorageService;

            // Seeds the bound flag from the controller, so the page opens showing the current mode
            // rather than the field's false default.
            IsDebugMode = DebugController.DebugMode;
        }

        private IMiniappPackageManager MiniappPackageManager;
        private readonly IDebugController DebugController;
        private readonly ISecureStorageService SecureStorageService;

        public IMvxCommand ChangeDebugModeCommand
        {
            get => new MvvmCross.Commands.MvxCommand(() =>
            {
                DebugController.SetMode(!IsDebugMode);
                // Reads the mode back from the controller instead of keeping the negated value, so
                // the property shows the state the controller actually ended in; it is then stored
                // as the text "True" or "False".
                IsDebugMode = DebugController.DebugMode;
                SecureStorageService.SetAsync("AppDebugModeSettingValue", IsDebugMode.ToString());
            });
        }

        private bool _IsDebugMode = false;

        public bool IsDebugMode
        {
            get => _IsDebugMode;
            set
            {
                _IsDebugMode = value;
                RaisePropertyChanged(() => IsDebugMode);
            }
        }

        public override void Prepare()
        {
            base.Prepare();
            // Loads the installed list once before the page is shown; later reloads come from the
            // commands.
            RefreshData();
        }

        MiniappEntityDto _SelectedMiniapp;
        public MiniappEntityDto SelectedMiniapp
        {
            get => _SelectedMiniapp;
            set
            {
                _SelectedMiniapp = value;
                RaisePropertyChanged(() => SelectedMiniapp);
            }
        }

        IEnumerable<MiniappEntityDto> _MiniappPackageList;
        public IEnumerable<MiniappEntityDto> MiniappPackageList
        {
            get => _MiniappPackageList;
            set
            {
                _MiniappPackageList = value;
                RaisePropertyChanged(() => MiniappPackageList);
            }
        }

        /// <summary>
        /// Replaces the whole sequence, so the setter raises a change notification and the bound
        /// list redraws.
        /// </summary>
        private void RefreshData()
        {
            MiniappPackageList = MiniappPackageManager.GetAll();
        }

        public IMvxCommand RefreshListCommand
        {
            get => new MvvmCross.Commands.MvxCommand(RefreshData);
        }

        public IMvxCommand ListItemTappedCommand
        {
            get => new MvxCommand(() =>
            {
                if (SelectedMiniapp == null)
                {
                    return;
                }
                UserDialogs.Instance.Confirm(new ConfirmConfig()
                {
                    Message = $"是否删除该小程序？",
                    OnAction = (result) =>
                    {
                        if (result)
                        {
                            // SelectedMiniapp is read inside the dialog callback, so it must still
                            // hold the tapped item here; it is cleared only after the uninstall.
                            MiniappPackageManager.Uninstall(SelectedMiniapp.Id);
                            RefreshData();
                        }
                        // Runs for both answers, so the list has no selection afterwards whether
                        // the user confirmed or cancelled.
                        SelectedMiniapp = null;
                    },
                });
            });
        }

        private const string MiniappRootHost = "http://miniapp-repository.example";
        public class MiniappDownloadInfo
        {
            public string Name { get; set; }
            public string Url { get; set; }
        }
        /// <summary>
        /// Fetches main.json from the root host and parses it as a list of name and URL pairs; any
        /// failure in the request or the parsing returns null, which the reinstall command treats
        /// as a reason to stop.
        /// </summary>
        private async Task<IEnumerable<MiniappDownloadInfo>> GetMiniappListAsync()
        {
            var url = $"{MiniappRootHost}/main.json";
            var HttpClient = new HttpClient();
            try
            {
                var strRet = await HttpClient.GetStringAsync(url);
                return JsonConvert.DeserializeObject<List<MiniappDownloadInfo>>(strRet);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public IMvxCommand CleanMiniappsCommand
        {
            get => new MvxCommand(() =>
            {
                UserDialogs.Instance.Confirm(new ConfirmConfig()
                {
                    Message = "是否要删除所有已安装的小程序？",
                    OnAction = (result) =>
                    {
                        if (result)
                        {
                            // Queries the manager afresh rather than using the bound list, so
                            // packages installed since the last refresh are removed too.
                            foreach (MiniappEntityDto miniappEntityDto in MiniappPackageManager.GetAll())
                            {
                                MiniappPackageManager.Uninstall(miniappEntityDto.Id);
                            }
                            RefreshData();
                        }
                    },
                });
            });
        }

        public IMvxCommand ReinstallMiniappsCommand
        {
            get => new MvvmCross.Commands.MvxAsyncCommand(async () =>
            {
                IEnumerable<MiniappDownloadInfo> miniappFileList = null;
                await SetBusyAsync(async () =>
                {
                    miniappFileList = await GetMiniappListAsync();
                }, "获取小程序列表");
                // Returns before any uninstall when the catalogue could not be fetched, leaving
                // the installed packages untouched.
                if (miniappFileList == null)
                {
                    return;
                }
                await SetBusyAsync(() =>
                {
                    // Uninstalls the set shown at the last refresh, then refreshes before the
                    // downloads start.
                    foreach (MiniappEntityDto miniappEntityDto in MiniappPackageList)
                    {
                        MiniappPackageManager.Uninstall(miniappEntityDto.Id);
                    }
                    RefreshData();
                    foreach (var item in miniappFileList)
                    {
                        var path = item.Url;
                        MiniappPackageManager.Download(path, (savePath) =>
                        {
                            try
                            {
                                // Installs only when the callback supplies a non-empty path that
                                // exists on disk, then deletes that file; an exception during
                                // install or delete is caught inside the callback.
                                if (!string.IsNullOrEmpty(savePath)
                                 && System.IO.File.Exists(savePath))
                                {
                                    MiniappPackageManager.Install(savePath);
                                    System.IO.File.Delete(savePath);
                                }
                            }
                            catch (Exception)
                            { }
                        });
                    }
                    RefreshData();
                    return Task.CompletedTask;
                }, "安装小程序");

                // Reached only on runs that got past the catalogue fetch, after the busy section
                // finishes.
                Dialogs.Alert(string.Format($"更新全部小程序完成"), null, "确定");
            });
        }
    }
}
