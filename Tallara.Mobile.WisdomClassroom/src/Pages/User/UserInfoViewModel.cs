/*
 * Lets the user edit a profile held in an IUserInfoModel, which navigation hands in through
 * Prepare and stores in UserInfoDetail. The text, date and gender commands open
 * ModifyDataItemViewModel with a ModifyDataItemOption, write any returned value into
 * UserInfoDetail, then call UpdateUserInfoAsync. That method sends the fields to
 * ProxyUserAccountAppService, reads them back and saves the model. The portrait command takes a
 * photo from the gallery or the camera and passes it through UserPhotoCroppingViewModel. The
 * cropped file is then uploaded and the model is reloaded.
 */
using System;
using System.IO;
using Tallara.Mobile.ViewModels;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using Xamarin.Forms;
using MvvmCross.Commands;
using Tallara.Mobile.Services;
using Acr.UserDialogs;
using System.Collections.Generic;
using Tallara.Mobile.WisdomClassroom.ClientApi.User;
using Tallara.Mobile.WisdomClassroom.Converters;
using System.Globalization;
using System.Linq.Expressions;
using Xamarin.Essentials;

namespace Tallara.Mobile.WisdomClassroom.Pages.User
{
    public class UserInfoViewModel : BaseViewModel<IUserInfoModel>
    {
        /// <summary>
        /// Remote service behind all three server calls here: the portrait upload, the info update
        /// and the info fetch that follows it.
        /// </summary>
        private ProxyUserAccountAppService UserAccountAppService;

        public UserInfoViewModel(IMvxNavigationService navigationService, ProxyUserAccountAppService userAccountAppService)
        {
            _navigationService = navigationService;
            UserAccountAppService = userAccountAppService;
        }

        private IMvxNavigationService _navigationService;
        private IUserInfoModel _UserInfoDetail;
        /// <summary>
        /// Notifies only when the whole model is replaced; the commands below assign members of the
        /// model, which does not pass through this setter.
        /// </summary>
        public IUserInfoModel UserInfoDetail
        {
            get => _UserInfoDetail;
            set
            {
                _UserInfoDetail = value; 
                RaisePropertyChanged(nameof(UserInfoDetail));
            }
        }

        /// <summary>
        /// MvvmCross calls this with the navigation parameter before the view appears, so
        /// UserInfoDetail is set before any command can run.
        /// </summary>
        public override void Prepare(IUserInfoModel parameter)
        {
            UserInfoDetail = parameter;
        }

        /// <summary>
        /// Static because it touches no instance state; the caller supplies what to do with the
        /// picked file. When IsCaptureSupported is false it returns silently, without the alert
        /// shown for capture.
        /// </summary>
        private static async Task PickProfilePictureAsync(Func<FileResult, Task> picturePicked)
        {
            if (!MediaPicker.IsCaptureSupported)
            {
                return;
            }

            // The result goes to the callback unchanged, without the iOS copy step used for
            // captured photos; a null result is handled by CropImageIfNeedsAsync.
            var photo = await MediaPicker.PickPhotoAsync();
            await picturePicked(photo);
        }

        private async Task TakeProfilePhotoAsync(Func<FileResult, Task> photoTaken)
        {
            if (!MediaPicker.IsCaptureSupported)
            {
                UserDialogs.Instance.Alert("不支持拍摄和选择照片", "警告");
                return;
            }

            var photo = await MediaPicker.CapturePhotoAsync();
            // The captured photo is routed through ReadFileFullPathAsync before the callback, so
            // on iOS the callback receives a copy in the cache directory.
            var photoFile = await ReadFileFullPathAsync(photo);
            await photoTaken(photoFile);
        }

        /// <summary>
        /// On iOS, copies the photo into FileSystem.CacheDirectory under its own file name and
        /// returns a FileResult for that copy. Other platforms, and a null input, get the input
        /// back unchanged. FileMode.Create overwrites an earlier file with the same name.
        /// </summary>
        private async Task<FileResult> ReadFileFullPathAsync(FileResult fr)
        {
            if (DeviceInfo.Platform == DevicePlatform.iOS && fr != null)
            {
                var newFile = Path.Combine(FileSystem.CacheDirectory, fr.FileName);

                // Both streams are disposed before the new FileResult is built, so the copy is
                // complete and closed when its path is handed on.
                using (var stream = await fr.OpenReadAsync())
                using (var newStream = File.Open(newFile, FileMode.Create, FileAccess.ReadWrite))
                    await stream.CopyToAsync(newStream);

                fr = new FileResult(newFile, fr.ContentType);
            }

            return fr;
        }

        /// <summary>
        /// Callback for both photo sources; a null photo ends the flow before any navigation.
        /// </summary>
        private async Task CropImageIfNeedsAsync(FileResult photo)
        {
            if (photo == null)
            {
                return;
            }

            // Awaits the cropping page and receives the path of its output file as the result.
            var outPath = await _navigationService.Navigate<UserPhotoCroppingViewModel, string, string>(photo.FullPath);

            // File.Exists is false for a null or empty path, so a crop that returns no file skips
            // the upload.
            if (File.Exists(outPath))
            {
                await SetBusyAsync(async () =>
                {
                    // The file stays open through the upload, the reload and the toast, and is
                    // closed only when the busy action finishes.
                    using (FileStream fs = File.OpenRead(outPath))
                    {
                        await UserAccountAppService.UpdateUserPortrait(fs);
                        await UserInfoDetail.ReloadUserInfoAsync();
                        // Sets the path to an empty string and then back to the same value, so
                        // anything that reacts only to a changed value sees a change and rebinds
                        // the image. The path text may be identical after a re-upload.
                        var temp = UserInfoDetail.PortraitPath;
                        UserInfoDetail.PortraitPath = "";
                        UserInfoDetail.PortraitPath = temp;
                        Dialogs.Toast("头像修改成功", ToastType.Success);
                    }
                }, "正在更新头像...");
            }
        }

        /// <summary>
        /// Each read of this property builds a new command. The sheet's two options both end in
        /// CropImageIfNeedsAsync and differ only in the photo source.
        /// </summary>
        public IMvxCommand NavigationModifyUserImageCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    UserDialogs.Instance.ActionSheet(new ActionSheetConfig
                    {
                        Title = "选择图片来源",
                        Options = new List<ActionSheetOption>
                        {
                            new ActionSheetOption("相册", async () => 
                            {
                                await PickProfilePictureAsync(CropImageIfNeedsAsync);
                            }),
                            new ActionSheetOption("拍摄", async () =>
                            {
                                await TakeProfilePhotoAsync(CropImageIfNeedsAsync);
                            })
                        }
                    });
                });
            }
        }

        public IMvxCommand NavigationModifyUserNameCommand
        {
            get
            {
                return new MvxAsyncCommand(async () =>
                {
                    // The page result is cast with "as string", so a non-string result becomes
                    // null.
                    var result = await _navigationService.Navigate<ModifyDataItemViewModel, ModifyDataItemOption, object>
                                                             (
                                                                new ModifyDataItemOption
                                                                {
                                                                    Type = ModifyDataItemType.Entry,
                                                                    Title = "修改姓名",
                                                                    Description = "请输入姓名",
                                                                    Keyboard = Keyboard.Text,
                                                                    Value = UserInfoDetail.DisplayName,
                                                                    Verify = (value) => string.Empty,
                                                                }
                                                             ) as string;
                    // A null or empty result leaves the name untouched and makes no server call.
                    if (!string.IsNullOrEmpty(result))
                    {
                        UserInfoDetail.DisplayName = result;
                        await SetBusyAsync(UpdateUserInfoAsync);
                    }
                });
            }
        }

        public IMvxCommand NavigationModifyUserNumberCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // The returned task and page result are not used here, so nothing is written
                    // to UserInfoDetail or sent to the service.
                    _navigationService.Navigate<ModifyDataItemViewModel, ModifyDataItemOption, object>
                                          (
                                              new ModifyDataItemOption
                                              {
                                                  Type = ModifyDataItemType.Entry,
                                                  Title = "修改学号",
                                                  Description = "请输入学号",
                                                  Keyboard = Keyboard.Numeric,
                                                  Verify = (value) => string.Empty,
                                              }
                                          );
                });
            }
        }

        public IMvxCommand NavigationModifyUserBirthdayCommand
        {
            get
            {
                return new MvxAsyncCommand(async () =>
                {
                    var result = await _navigationService.Navigate<ModifyDataItemViewModel, ModifyDataItemOption, object>
                                         (
                                             new ModifyDataItemOption
                                             {
                                                 Type = ModifyDataItemType.DatePicker,
                                                 Title = "修改生日",
                                                 Description = "请选择出生日期",
                                                 Value = UserInfoDetail.Birthday,
                                                 Verify = (value) =>string.Empty,
                                             }
                                         );
                    // A null result leaves the birthday as it was; any other result is cast to
                    // DateTime, and that cast throws if the picker returns another type.
                    if (result != null)
                    {
                        UserInfoDetail.Birthday = (DateTime)result;
                        await SetBusyAsync(UpdateUserInfoAsync);
                    }
                });
            }
        }

        public IMvxCommand NavigationModifyUserGenderCommand
        {
            get
            {
                return new MvxAsyncCommand(async () =>
                {
                    // The same converter instance turns the stored gender into the picker's
                    // display string, supplies the picker items, and maps the chosen string back.
                    var convert = new GenderStringConverter();
                    var currentValue = convert.Convert(UserInfoDetail.Gender, typeof(string), null, CultureInfo.CurrentCulture);
                    var result = await _navigationService.Navigate<ModifyDataItemViewModel, ModifyDataItemOption, object>
                                         (
                                             new ModifyDataItemOption
                                             {
                                                 Type = ModifyDataItemType.Picker,
                                                 Title = "修改性别",
                                                 Description = "请选择性别",
                                                 Value = currentValue,
                                                 Verify = (value) => string.Empty,
                                                 Items = new List<string>(convert.GetItems())
                                             }
                                         );
                    if (result != null)
                    {
                        var value = convert.ConvertBack(result, typeof(string), null, CultureInfo.CurrentCulture);
                        // "as string" yields null if ConvertBack returns a non-string, and that
                        // null is then stored and sent.
                        UserInfoDetail.Gender = value as string;
                        await SetBusyAsync(UpdateUserInfoAsync);
                    }
                });
            }
        }

        /// <summary>
        /// Sends only DisplayName, Birthday and Gender. It then overwrites those three fields with
        /// the server's copy, so the server's values win over local edits.
        /// </summary>
        private async Task UpdateUserInfoAsync()
        {
            ProxyUserAccountAppService.UserInfoInput input = new ProxyUserAccountAppService.UserInfoInput
            {
                DisplayName = UserInfoDetail.DisplayName,
                Birthday = UserInfoDetail.Birthday,
                Gender = UserInfoDetail.Gender
            };

            await UserAccountAppService.UpdateUserInfo(input);

            var newInfo = await UserAccountAppService.GetUserInfo();

            // When the fetch returns null, the locally edited values stay in place.
            if (newInfo != null)
            {
                UserInfoDetail.DisplayName = newInfo.DisplayName;
                UserInfoDetail.Birthday = newInfo.Birthday;
                UserInfoDetail.Gender = newInfo.Gender;
            }

            // Runs whether or not the fetch returned data, so the model is saved with either the
            // server's values or the local edits.
            await UserInfoDetail.SaveAsync();
        }
    }
}
