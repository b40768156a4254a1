/*
 * Drives the local experience-mode sign-up screen. Prepare fills UserInfoDetail with a bundled
 * default avatar, and the avatar and name commands later overwrite its portrait bytes and display
 * name. The avatar command picks or captures a photo and sends it through a cropping page.
 * SubmitCommand builds the user profile from that model, clears and reseeds the local class and
 * message tables, stores demo tokens derived from the device serial number, saves the user and
 * opens the app shell. Prepare must run before any command, since each command reads
 * UserInfoDetail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

using Acr.UserDialogs;

using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.ViewModels;
using Tallara.Mobile.WisdomClassroom.Entities;
using Tallara.Mobile.WisdomClassroom.Pages.Account.Models;
using Tallara.Mobile.WisdomClassroom.Pages.User;

using MvvmCross.Commands;
using MvvmCross.Navigation;

using SQLite;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Pages.Account
{

    /// <summary>
    /// 体验模式 登录模型。
    /// </summary>
    public class LocalLoginViewModel : BaseViewModel
    {
        /// <summary>
        /// The constructor assigns every service once, and the readonly fields keep them fixed
        /// afterwards.
        /// </summary>
        private readonly IMvxNavigationService NavigationService;
        private readonly ISecureStorageService SecureStorageService;
        private readonly IUserDataStorageService UserDataStorageService;
        private readonly IAuthenticationService AuthenticationService;
        private readonly IRandomNameGenerater NameGenerater;
        private readonly LocalDbContext LocalDb;
        private readonly IEnvironmentService EnvironmentService;

        /// <summary>
        /// 初始化 <see cref="LocalLoginViewModel"/>。
        /// </summary>
        /// <param name="navigationService"></param>
        /// <param name="secureStorageService"></param>
        /// <param name="userDataStorageService"></param>
        /// <param name="authenticationService"></param>
        /// <param name="nameGenerater"></param>
        public LocalLoginViewModel(IMvxNavigationService navigationService,
            ISecureStorageService secureStorageService,
            IUserDataStorageService userDataStorageService,
            IAuthenticationService authenticationService,
            IRandomNameGenerater nameGenerater,
            LocalDbContext localDb,
            IEnvironmentService environmentService)
        {
            this.NavigationService = navigationService;
            this.SecureStorageService = secureStorageService;
            this.UserDataStorageService = userDataStorageService;
            this.AuthenticationService = authenticationService;
            this.NameGenerater = nameGenerater;
            this.LocalDb = localDb;
            this.EnvironmentService = environmentService;
        }

        /// <summary>
        /// Replaces the preview model with a fresh one and loads the default avatar bytes into it.
        /// </summary>
        public override void Prepare()
        {
            this.UserInfoDetail = new LocalLoginUserInfoModel();

            var assembly = GetType().Assembly;
            // Manifest resource names carry a namespace prefix, so the file is found by matching
            // the end of the name.
            var portraitResourceName = assembly.GetManifestResourceNames().FirstOrDefault(m => m.EndsWith("Default_Avatar.png"));
            using (var stream = assembly.GetManifestResourceStream(portraitResourceName))
            {
                using (var memStream = new MemoryStream())
                {
                    stream.CopyTo(memStream);
                    UserInfoDetail.PortraitStream = memStream.ToArray();
                }
            }

            // The factory reads UserInfoDetail.PortraitStream when the image is loaded and wraps
            // it in a new stream each time, so the image can load more than once without reusing a
            // consumed stream.
            UserInfoDetail.Portrait = ImageSource.FromStream(() => new MemoryStream(UserInfoDetail.PortraitStream));
        }

        LocalLoginUserInfoModel _UserInfoDetail;

        /// <summary>
        /// 用户资料预览。
        /// </summary>
        public LocalLoginUserInfoModel UserInfoDetail
        {
            get => _UserInfoDetail;
            // Only replacing the whole model raises a change here; changes to the model's own
            // properties do not pass through this setter.
            set
            {
                _UserInfoDetail = value;
                this.RaisePropertyChanged(() => UserInfoDetail);
            }
        }

        #region 摄像头功能

        /// <summary>
        /// Returns silently, with no alert, when capture is unsupported, even though this path only
        /// picks a photo. The picked result goes straight to the callback, which ignores null.
        /// </summary>
        static async Task PickProfilePictureAsync(Func<FileResult, Task> picturePicked)
        {
            if (!MediaPicker.IsCaptureSupported)
                return;

            var image = await MediaPicker.PickPhotoAsync();

            await picturePicked(image);
        }

        /// <summary>
        /// Unlike picking, an unsupported device gets an alert before returning.
        /// </summary>
        async Task TakeProfilePhotoAsync(Func<FileResult, Task> photoTaken)
        {
            if (!MediaPicker.IsCaptureSupported)
            {
                UserDialogs.Instance.Alert("不支持拍摄和选择照片", "警告", null);
                return;
            }

            var photo = await MediaPicker.CapturePhotoAsync();

            var action = photoTaken;
            // The photo is routed through ReadFileFullPathAsync so that the cropping page receives
            // a path it can open on iOS.
            await action(await ReadFileFullPathAsync(photo));
        }

        /// <summary>
        /// On iOS, copies the picked file into the cache directory under its own file name,
        /// replacing any earlier file with that name. It then returns a FileResult for the copy. On
        /// other platforms, or for null, the input is returned unchanged.
        /// </summary>
        async Task<FileResult> ReadFileFullPathAsync(FileResult fr)
        {
            // 先将来自 iOS 的临时文件复制到缓存中以便读取原图。
            if (DeviceInfo.Platform == DevicePlatform.iOS && fr != null)
            {
                var newFile = Path.Combine(FileSystem.CacheDirectory, fr.FileName);

                using (var stream = await fr.OpenReadAsync())
                using (var newStream = File.Open(newFile, FileMode.Create, FileAccess.ReadWrite))
                    await stream.CopyToAsync(newStream);

                fr = new FileResult(newFile, fr.ContentType);
            }

            return fr;
        }

        /// <summary>
        /// Null means nothing was chosen, so the current portrait stays.
        /// </summary>
        async Task CropImageIfNeedsAsync(FileResult photo)
        {
            if (photo is null)
                return;

            #region 截图功能

            // The cropping page receives the photo path and returns the path of the cropped image.
            var resultPath = await NavigationService.Navigate<UserPhotoCroppingViewModel, string, string>(photo.FullPath);
            // A null or missing result path fails this check, so a cancelled crop keeps the
            // previous portrait.
            if (File.Exists(resultPath))
            {
                using (var fs = File.OpenRead(resultPath))
                using (var memStream = new MemoryStream())
                {
                    fs.CopyTo(memStream);
                    UserInfoDetail.PortraitStream = memStream.ToArray();
                }

                // Rebuilds the image source so it reads the new bytes.
                UserInfoDetail.Portrait = ImageSource.FromStream(() => new MemoryStream(UserInfoDetail.PortraitStream));
            }

            #endregion 截图功能
        }

        #endregion 摄像头功能

        /// <summary>
        /// 修改用户头像。
        /// </summary>
        public IMvxCommand NavigationModifyUserImageCommand => new MvxCommand(() =>
        {
            // A new command is built on every property read. Both options end in
            // CropImageIfNeedsAsync, so every new portrait passes through cropping.
            UserDialogs.Instance.ActionSheet(new ActionSheetConfig()
            {
                Title = "选择图片来源",
                Options = new List<ActionSheetOption>()
                {
                    new ActionSheetOption("相册", async ()=> await PickProfilePictureAsync(this.CropImageIfNeedsAsync)),
                    new ActionSheetOption("拍摄", async ()=> await TakeProfilePhotoAsync(this.CropImageIfNeedsAsync)),
                },
            });
        });

        /// <summary>
        /// 更改体验账户姓名。
        /// </summary>
        public IMvxCommand NavigationModifyUserNameCommand => new MvxAsyncCommand(async () =>
        {
            // The page result is cast with as, so a non-string result becomes null. Verify returns
            // an empty string for every value.
            var dataItem = await NavigationService.Navigate<ModifyDataItemViewModel, ModifyDataItemOption, object>(new ModifyDataItemOption()
            {
                Type = ModifyDataItemType.Entry,
                Title = "体验账户姓名",
                Description = @"请输入 体验账户姓名",
                Keyboard = Keyboard.Text,
                Value = UserInfoDetail.DisplayName,
                Verify = value => string.Empty,
            }) as string;
            // An empty or cancelled entry leaves the current name in place.
            if (!string.IsNullOrEmpty(dataItem))
            {
                UserInfoDetail.DisplayName = dataItem;
            }
        });

        /// <summary>
        /// 创建帐号。
        /// </summary>
        public IMvxCommand SubmitCommand => new MvxCommand(() =>
        {
            // The whole creation runs inside SetBusy with a progress message.
            SetBusy(async () =>
            {
                // An empty name stops here, before anything is stored or reset.
                if (string.IsNullOrEmpty(UserInfoDetail.DisplayName))
                {
                    Dialogs.Alert("姓名不能为空", null, "好的");
                    return;
                }

                // 设备序列号
                var serialNumber = await SecureStorageService.GetDeviceSerialNumberAsync();

                // 修改用户资料
                var demoUser = DependencyResolver.Resolve<IUserInfoModel>();
                // Gender is fixed to "Unknown" for the demo user.
                demoUser.DisplayName = UserInfoDetail.DisplayName;
                demoUser.Gender = "Unknown";

                var portraitId = UserInfoModel.GetPictureId();
                // The portrait comes from the current PortraitStream, which is still the default
                // avatar if the user never changed it.
                var portraitData = UserInfoModel.CreatePortraitData(portraitId, UserInfoDetail.PortraitStream);
                demoUser.SavePortrait(portraitId, portraitData);

                // 重设本地数据
                ResetData();

                // Each token prefixes the serial number. For example, serial "X1" gives
                // "LocalDemo_AccessToken_X1". These are written after ResetData and before the
                // user is saved.
                await SecureStorageService.SetAsync("PlatformDeviceToken", $@"LocalDemo_DeviceToken_{serialNumber}");
                await SecureStorageService.SetAsync("PlatformCorrelativeCode", $@"LocalDemo_CorrelativeCode_{serialNumber}");
                await SecureStorageService.SetAsync("PlatformAccessToken", $@"LocalDemo_AccessToken_{serialNumber}");

                // The user is saved only after the tokens are stored, and navigation to the shell
                // comes last.
                await demoUser.SaveAsync();

                // 显示主界面
                await NavigationService.Navigate<AppShellViewModel>();
            }, "正在创建帐号");
        });

        /// <summary>
        /// Deletes every teaching class and message row one at a time. It then seeds a single fixed
        /// class-begin message whose icon is copied out of the assembly resources.
        /// </summary>
        void ResetData()
        {
            var teachingClasses = LocalDb.Table<TeachingClassEntity>().ToList();
            foreach (var teachingClass in teachingClasses)
            {
                LocalDb.Delete(teachingClass);
            }

            var oldMessages = LocalDb.Table<UserMessageEntity>().ToList();
            foreach (var message in oldMessages)
            {
                LocalDb.Delete(message);
            }

            var assembly = GetType().Assembly;
            var path = assembly.GetManifestResourceNames().FirstOrDefault(m => m.EndsWith("MessageIcon_ClassBegin.png"));
            var fileName = "MessageIcon_ClassBegin.png";
            fileName = Path.Combine(EnvironmentService.AppDatabaseRootPath, fileName);
            // FileMode.Create overwrites any icon left by an earlier run.
            using (var fs = File.Open(fileName, FileMode.Create))
            using (var stream = assembly.GetManifestResourceStream(path))
            {
                stream.CopyTo(fs);
            }

            var entities = new List<UserMessageEntity>()
            {
                new UserMessageEntity()
                {
                    // The fixed Id means the seeded message always has the same key across resets.
                    Id = "DemoClassBegin",
                    Subject="上课签到",
                    ActionUri=new Uri("miniapp://student-class-begin/"),
                    Count = 0,
                    ImagePath = EnvironmentService.GetRelativePath(fileName),
                    IsFixed = true,
                    Summary= string.Empty,
                    UpdateTime= DateTime.Now,
                }
            };

            // The second argument makes sqlite-net insert the list inside a transaction.
            LocalDb.InsertAll(entities, true);
        }
    }
}
