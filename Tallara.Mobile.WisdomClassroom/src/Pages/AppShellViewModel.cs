/*
 * Runs the app's home shell. Prepare first loads cached messages and teaching classes from the
 * local database into bindable collections. A busy task then refreshes the access token and either
 * offers to resume a classroom session or checks miniapp packages. It also derives demo mode from
 * a stored device token and, outside demo mode, refreshes both lists from the server. A refresh
 * deletes each table's rows, inserts the server data and re-reads the table, so the bound lists
 * come from the database. Commands resolve the selected item's URI and then clear the selection.
 */
using Acr.UserDialogs;
using AutoMapper;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.ViewModels;
using Tallara.Mobile.WisdomClassroom.ClientApi.TeachingClass;
using Tallara.Mobile.WisdomClassroom.ClientApi.User;
using Tallara.Mobile.WisdomClassroom.Entities;
using Tallara.Mobile.WisdomClassroom.Pages.Home.Models;
using Tallara.Mobile.WisdomClassroom.Pages.MiniApp;
using Tallara.Mobile.WisdomClassroom.Pages.User;
using Tallara.MiniApp.Runtime;
using Tallara.MiniApp.Services;
using MvvmCross.Navigation;
using Newtonsoft.Json;
using SixLabors.ImageSharp.Processing;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace Tallara.Mobile.WisdomClassroom.Pages
{
    public class AppShellViewModel : Tallara.Mobile.BaseViewModel
    {
        private readonly MvvmCross.Navigation.IMvxNavigationService NavigationService;
        private readonly LocalDbContext LocalDb;
        private readonly IUserDataStorageService UserDataStorageService;
        private readonly ISecureStorageService SecureStorageService;
        private readonly ProxyTeachingClassAppService TeachingClassAppService;
        private readonly ProxyUserAppPortalAppService UserAppPortalAppService;
        private readonly IMiniappPackageUpdateService MiniappUpdateService;

        private bool _LocalDemoMode;
        private UserAppMessageModel _SelectedUserAppMessageItem;
        private ObservableCollection<TeachingClassEntity> _TeachingClassList;
        private TeachingClassEntity _SelectedTeachingClassItem;
        private Tallara.Mobile.ViewModels.IUserInfoModel _UserInfoDetail;

        public ObservableCollection<UserAppMessageModel> UserAppMessageList { get; } = new ObservableCollection<UserAppMessageModel>();


        public AppShellViewModel(MvvmCross.Navigation.IMvxNavigationService navigationService,
           LocalDbContext localDb,
           IUserDataStorageService userDataStorageService,
           ProxyTeachingClassAppService teachingClassAppService,
           ProxyUserAppPortalAppService userAppPortalAppService,
           IMiniappPackageUpdateService miniappUpdateService,
           ISecureStorageService secureStorageService)
        {
            this.NavigationService = navigationService;
            this.LocalDb = localDb;
            this.UserDataStorageService = userDataStorageService;
            this.TeachingClassAppService = teachingClassAppService;
            this.UserAppPortalAppService = userAppPortalAppService;
            this.MiniappUpdateService = miniappUpdateService;
            this.SecureStorageService = secureStorageService;
            DependencyResolver.Resolve<IClassroomLinkService>().Init();
        }

        /// <summary>
        /// The cached reads run synchronously before the busy task, so the lists show local data
        /// even when later network calls fail. A read error only raises an alert and does not stop
        /// the task below.
        /// </summary>
        public override void Prepare()
        {
            try
            {
                ReadUserAppMessages();
                ReadTeachingClass();
            }
            catch (Exception ex)
            {
                this.Dialogs.Alert("读取数据错误:" + ex.Message, null, "确定");
            }
            // The token refresh must come first: the session restore and miniapp check run only
            // when a non-empty token exists afterwards. LocalDemoMode is assigned before the
            // server refresh because that refresh is skipped in demo mode.
            this.SetBusy(async () =>
            {
                var authService = DependencyResolver.Resolve<IAuthenticationService>();
                await authService.RefreshAccessToken();
                if (!string.IsNullOrEmpty(authService.GetAccessToken()))
                {
                    // When the resume prompt is shown, the miniapp update check is skipped for
                    // this run.
                    if (!TryRestoreClassroomLink())
                    {
                        await CheckMiniappsAsync();
                    }
                }
                LocalDemoMode = AppConsts.IsLocalDemoMode(await SecureStorageService.GetAsync("PlatformDeviceToken"));

                UserInfoDetail = DependencyResolver.Resolve<IUserInfoModel>();
                if (!LocalDemoMode)
                {
                    await this.RefreshUserListDataAsync();
                }
            });
        }

        public bool LocalDemoMode
        {
            get => _LocalDemoMode;
            set
            {
                _LocalDemoMode = value;
                this.RaisePropertyChanged(() => LocalDemoMode);
            }
        }

        /// <summary>
        /// Returns true only when both stored keys are non-empty and no "student-class-begin"
        /// miniapp is found. In that case it queues the prompt and returns without waiting for the
        /// user's answer. Otherwise it returns false and the caller goes on to the miniapp check.
        /// </summary>
        private bool TryRestoreClassroomLink()
        {
            var dataStorageService = DependencyResolver.Resolve<Tallara.Mobile.Services.IUserDataStorageService>();
            var lessonId = dataStorageService.Get("LastJoinClassroomLessonId");
            var optionsJson = dataStorageService.Get("App-LastJoinClassroomOption");
            if (!string.IsNullOrEmpty(lessonId) && !string.IsNullOrEmpty(optionsJson))
            {
                var miniapps = DependencyResolver.Resolve<IMiniappManager>().GetAll("student-class-begin");
                if (miniapps == null || !miniapps.Any())
                {
                    //课程设置之后可能还没有下载，所以检查是否存在对应的应用上下文，如果不存在，则继续提示，并且不检查是否存在小应用更新。
                    InvokeOnMainThread(() =>
                    {
                        Acr.UserDialogs.UserDialogs.Instance.Confirm(new ConfirmConfig()
                        {
                            Message = "正在参与课堂教学",
                            Title = "提示",
                            OkText = "继续",
                            CancelText = "离开课堂",
                            OnAction = result =>
                            {
                                if (result)
                                {
                                    // "继续" (continue) opens the class-begin miniapp through the
                                    // URI resolver.
                                    DependencyResolver.Resolve<Tallara.Mobile.Services.IUriResolveService>().Resolve("miniapp://student-class-begin/");
                                }
                                else
                                {
                                    // Only the lesson id is removed and the option JSON stays.
                                    // Both values are required, so the prompt does not come back
                                    // on the next launch.
                                    dataStorageService.Remove("LastJoinClassroomLessonId");
                                }
                            }
                        });
                    }, true);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Skips everything when any miniapp is installed. Otherwise it checks at most once per
        /// hour, using a tick stored with DateTime.ToBinary. A tick from 90 minutes ago gives
        /// TotalHours 1.5 &gt; 1, so the check runs; one from 30 minutes ago gives 0.5, so it is
        /// skipped.
        /// </summary>
        private async Task CheckMiniappsAsync()
        {
            var ss = DependencyResolver.Resolve<IMiniappManager>();

            if (ss != null && ss.GetAll().Any())
            {
                return;
            }
            var tick = await SecureStorageService.GetAsync("LastMiniappCheckTimeTick");
            if (string.IsNullOrEmpty(tick) || (DateTime.Now - DateTime.FromBinary(Convert.ToInt64(tick))).TotalHours > 1)
            {
                var list = await MiniappUpdateService.CheckAsync();
                if (list != null && list.Any())
                {
                    // Update is called synchronously inside the busy wrapper, labelled "更新教学文件"
                    // (update teaching files).
                    await SetBusyAsync(() =>
                    {
                        MiniappUpdateService.Update(list);
                        return Task.CompletedTask;
                    }, "更新教学文件");
                }
                // The tick is written whether or not updates were found, but not when CheckAsync
                // throws. In that case the next launch checks again.
                await SecureStorageService.SetAsync("LastMiniappCheckTimeTick", DateTime.Now.ToBinary().ToString());
            }
        }

        public UserAppMessageModel SelectedUserAppMessageItem
        {
            get => _SelectedUserAppMessageItem;
            set
            {
                _SelectedUserAppMessageItem = value;
                this.RaisePropertyChanged(() => SelectedUserAppMessageItem);
            }
        }

        /// <summary>
        /// A new command instance is built on each property read. The selection is cleared
        /// afterwards so that tapping the same item again changes the selection and fires the
        /// command again.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand ShowUserAppMessageItemCommand => new MvvmCross.Commands.MvxCommand(() =>
        {
            if (SelectedUserAppMessageItem != null)
            {
                try
                {
                    DependencyResolver.Resolve<IUriResolveService>().Resolve(SelectedUserAppMessageItem.ActionUri);
                }
                catch (Exception ex)
                {
                    TallaraConsole.WriteLine(ex.Message);
                    // A resolve failure is shown as "not connected to the platform, cannot open".
                    Dialogs.Alert("未连接平台，无法打开", null, "确定");
                }
                SelectedUserAppMessageItem = null;
            }
        });

        /// <summary>
        /// Maps stored message rows to display models and attaches an image source to each one.
        /// Paths starting with "http" become remote images cached for 300 days. Anything else,
        /// including a null path, is resolved as a local file. A failure there is logged and the
        /// item is still added, without an image.
        /// </summary>
        private void ReadUserAppMessages()
        {
            var iEnvironmentService = DependencyResolver.Resolve<IEnvironmentService>();


            var list = LocalDb.Table<UserMessageEntity>().ToList();
            var list2 = this.ObjectMapper.Map<List<UserAppMessageModel>>(list);

            // The collection is cleared and refilled in place because UserAppMessageList is
            // get-only. TeachingClassList, by contrast, is replaced as a whole.
            UserAppMessageList.Clear();
            foreach (var item in list2)
            {
                if (item.ImagePath?.StartsWith("http") == true)
                {
                    item.ImageSource = new UriImageSource() { Uri = new Uri(item.ImagePath), CacheValidity = TimeSpan.FromDays(300), CachingEnabled = true };
                }
                else
                {
                    try
                    {
                        item.ImageSource = ImageSource.FromFile(iEnvironmentService.GetAbsolutePath(item.ImagePath));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                UserAppMessageList.Add(item);
            }
        }

        /// <summary>
        /// IsBusy is reset in finally, so the refresh state ends even when demo mode skips the work
        /// or an exception is caught.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand RefreshCommand => new MvvmCross.Commands.MvxAsyncCommand(async () =>
        {
            try
            {
                if (!LocalDemoMode)
                {
                    await RefreshUserListDataAsync();
                }
            }
            catch (Exception ex)
            {
                TallaraConsole.WriteLine(ex.Message);
            }
            finally
            {
                IsBusy = false;
            }
        });

        /// <summary>
        /// Two separate try blocks let a teaching-class failure leave the message refresh
        /// unaffected, and the reverse. In each block the server call and mapping happen before any
        /// delete. A failed request therefore leaves the old cached rows in place.
        /// </summary>
        private async Task RefreshUserListDataAsync()
        {
            try
            {
                var data = await TeachingClassAppService.QueryMyTeachingClassesAsync();

                var willSaveList = this.ObjectMapper.Map<List<TeachingClassEntity>>(data);
                var localList = LocalDb.Table<TeachingClassEntity>().ToList();
                foreach (var item in localList)
                {
                    LocalDb.Delete(item);
                }
                LocalDb.InsertAll(willSaveList, true);
                ReadTeachingClass();
            }
            catch (Exception ex)
            {
                TallaraConsole.WriteLine(ex.Message);
            }
            try
            {
                var data = await UserAppPortalAppService.GetMessageListAsync();
                var localList = LocalDb.Table<UserMessageEntity>().ToList();
                var willSaveList = new List<UserMessageEntity>();

                foreach (var item in data)
                {
                    // Each item has its own try, so a malformed Entrance makes the Uri constructor
                    // throw and drops only that message. A missing UpdateTime falls back to the
                    // current time.
                    try
                    {
                        willSaveList.Add(new UserMessageEntity()
                        {
                            Id = item.Id,
                            Subject = item.Name,
                            ActionUri = item.Entrance != null ? new Uri(item.Entrance) : null,
                            Count = item.OrderCount,
                            ImagePath = item.Icon,
                            IsFixed = item.IsTop,
                            Summary = item.Summary,
                            UpdateTime = item.UpdateTime.HasValue ? item.UpdateTime.Value : DateTime.Now

                        });
                    }
                    catch (Exception ex)
                    {
                        TallaraConsole.WriteLine(ex.Message);
                    }
                }
                // The deletes run only after the whole list has been built. Rows dropped in the
                // loop above are therefore missing from the cache until the next refresh.
                foreach (var item in localList)
                {
                    LocalDb.Delete(item);
                }
                LocalDb.InsertAll(willSaveList, true);
                ReadUserAppMessages();
            }
            catch (Exception ex)
            {
                TallaraConsole.WriteLine(ex.Message);
            }
        }

        //教学班
        private void ReadTeachingClass()
        {
            var list = LocalDb.Table<TeachingClassEntity>().ToList();
            TeachingClassList = new ObservableCollection<TeachingClassEntity>(list);
        }

        public ObservableCollection<TeachingClassEntity> TeachingClassList
        {
            get => _TeachingClassList;
            set
            {
                _TeachingClassList = value;
                this.RaisePropertyChanged(() => TeachingClassList);
            }
        }

        public TeachingClassEntity SelectedTeachingClassItem
        {
            get => _SelectedTeachingClassItem;
            set
            {
                _SelectedTeachingClassItem = value;
                this.RaisePropertyChanged(() => SelectedTeachingClassItem);
            }
        }

        public MvvmCross.Commands.IMvxCommand ShowTeachingClassItemCommand => new MvvmCross.Commands.MvxCommand(() =>
        {
            if (SelectedTeachingClassItem != null)
            {
                // Opens the teaching-class miniapp with the class id and name as query parameters,
                // then clears the selection so the same class can be opened again.
                DependencyResolver.Resolve<IUriResolveService>().Resolve($"miniapp://student-teaching-class?id={SelectedTeachingClassItem.Id}&title={SelectedTeachingClassItem.Name}");
                SelectedTeachingClassItem = null;
            }
        });

        public IUserInfoModel UserInfoDetail
        {
            get => _UserInfoDetail;
            set
            {
                _UserInfoDetail = value;
                this.RaisePropertyChanged(() => UserInfoDetail);
            }
        }

        /// <summary>
        /// ClickCount and LastClickTime hold the state of the multi-tap gesture used by
        /// NavigationMiniappManageCommand.
        /// </summary>
        private int ClickCount = 0;
        private DateTime LastClickTime = DateTime.Now;
        public MvvmCross.Commands.IMvxCommand NavigationUserInfoCommand => new MvvmCross.Commands.MvxCommand(() =>
        {
            // UserInfoDetail is set only inside Prepare's busy task, so a tap before that finishes
            // is turned away with a wait message.
            if (UserInfoDetail == null)
            {
                Dialogs.Alert("请等待用户信息加载完成后继续", null, "确定");
                return;
            }
            if (LocalDemoMode)
            {
                // Demo accounts cannot edit their profile ("体验帐号" is a trial account).
                Dialogs.Alert("体验帐号不允许修改个人信息", null, "确定");
                return;
            }

            NavigationService.Navigate<UserInfoViewModel, IUserInfoModel>(UserInfoDetail);
        });

        public MvvmCross.Commands.IMvxCommand NavigationUserSettingCenterCommand => new MvvmCross.Commands.MvxCommand(() =>
        {
            NavigationService.Navigate<UserSettingCenterViewModel>();
        });

        /// <summary>
        /// A tap within 500 ms of the previous one increments ClickCount; a longer gap resets it to
        /// 0. Tracing from a slow first tap gives counts 0,1,2,3,4,5,6, so the seventh quick tap is
        /// the first to navigate. Every further quick tap navigates again.
        /// </summary>
        public MvvmCross.Commands.IMvxCommand NavigationMiniappManageCommand => new MvvmCross.Commands.MvxCommand(() =>
        {
            var now = DateTime.Now;
            if ((now - LastClickTime).TotalMilliseconds < 500)
            {
                ClickCount++;
            }
            else
            {
                ClickCount = 0;
            }
            LastClickTime = now;
            if (ClickCount > 5)
            {
                NavigationService.Navigate<MiniAppManageViewModel>();
            }
        });
    }
}
