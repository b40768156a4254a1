/*
 * Runs the app end to end through AppTestHost and checks the outcome on screen and in storage. It
 * covers which first page is chosen from what secure storage holds, the bundled mini-apps being
 * installed on the first start and not again on a second start on the same folder, and the local
 * demo login with its edited name and cropped photo. It also covers the hidden mini-app manager
 * uninstalling a package. Several tests reach the local login page through OpenLocalLogin and
 * change the name through EditName. Both helpers tap through pages by their visible texts and wait
 * for each page before the next step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SkiaSharp;
using Tallara.MiniApp.Runtime;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.ViewModels;
using Tallara.Mobile.WisdomClassroom;
using Tallara.Mobile.WisdomClassroom.Entities;
using Tallara.Mobile.WisdomClassroom.Pages;
using Tallara.Mobile.WisdomClassroom.Pages.Account;
using Tallara.Mobile.WisdomClassroom.Pages.Home;
using Tallara.Mobile.WisdomClassroom.Pages.MiniApp;
using Tallara.Mobile.WisdomClassroom.Pages.User;
using Xamarin.Essentials;
using Xunit;

namespace WisdomClassroom.Tests
{
    public class AppTests
    {
        /// <summary>
        /// With nothing in secure storage, the app opens on LoginHomePage.
        /// </summary>
        [Fact]
        public void FirstPage_IsLoginHome_WithNothingStored()
        {
            var app = AppTestHost.Start();

            Assert.IsType<LoginHomePage>(app.CurrentPage);
        }

        /// <summary>
        /// A stored RemoteUrlHost alone is enough to make LoginPage the first page.
        /// </summary>
        [Fact]
        public void FirstPage_IsLogin_WithStoredServerAddress()
        {
            var app = AppTestHost.Start(secureStorage: new Dictionary<string, string> { { "RemoteUrlHost", "http://127.0.0.1:1" } });

            Assert.IsType<LoginPage>(app.CurrentPage);
        }

        /// <summary>
        /// A stored PlatformDeviceToken skips login, so HomePage opens at once with an
        /// AppShellViewModel as its binding context.
        /// </summary>
        [Fact]
        public void FirstPage_IsShell_WithStoredDeviceToken()
        {
            var app = AppTestHost.Start(secureStorage: new Dictionary<string, string> { { "PlatformDeviceToken", "LocalDemo_DeviceToken_1" } });

            Assert.IsType<HomePage>(app.CurrentPage);
            Assert.IsType<AppShellViewModel>(app.CurrentPage.BindingContext);
        }

        [Fact]
        public void BundledMiniapps_InstalledOnFirstStart_NotAgainForTheSameVersion()
        {
            // Both starts share this folder, so the second start finds whatever the first one
            // installed.
            var dataFolder = Path.Combine(Path.GetTempPath(), "wisdomclassroom-app-" + Guid.NewGuid().ToString("N"));

            AppTestHost.Start(dataFolder);
            var first = DependencyResolver.Resolve<IMiniappPackageManager>().GetAll().ToDictionary(m => m.Name, m => m.SubPathName);
            AppTestHost.Start(dataFolder);
            var second = DependencyResolver.Resolve<IMiniappPackageManager>().GetAll().ToDictionary(m => m.Name, m => m.SubPathName);

            // Equal on the two dictionaries needs the same names with the same SubPathName each,
            // so a second install under another sub-path would fail it.
            Assert.Equal(11, first.Count);
            Assert.Contains("student-class-begin", first.Keys);
            Assert.Equal(first, second);
        }

        [Fact]
        public void ModifyDataItem_ReturnsTheEditedValue_AndAnEmptyOneChangesNothing()
        {
            var app = OpenLocalLogin();

            EditName(app, "张三");
            // Saving an empty name after 张三 must leave the display name at 张三.
            EditName(app, "");

            Assert.Equal("张三", app.ViewModel<LocalLoginViewModel>().UserInfoDetail.DisplayName);
        }

        [Fact]
        public void PhotoCropper_CropsThePickedBitmap()
        {
            var app = OpenLocalLogin();
            // 300×100: red, green, blue thirds; the square crop is the green middle.
            var photo = Path.Combine(app.Device.DataFolder, "photo.png");
            using (var bitmap = new SKBitmap(300, 100))
            using (var canvas = new SKCanvas(bitmap))
            {
                canvas.Clear(SKColors.Red);
                // SKColors.Lime is pure green, the exact color the pixel assertions below compare
                // against.
                canvas.DrawRect(new SKRect(100, 0, 200, 100), new SKPaint { Color = SKColors.Lime });
                canvas.DrawRect(new SKRect(200, 0, 300, 100), new SKPaint { Color = SKColors.Blue });
                using (var file = File.Create(photo))
                    bitmap.Encode(file, SKEncodedImageFormat.Png, 100);
            }

            // The portrait cell opens a dialog, and its "相册" button leads to a photo pick.
            // PickerScreen.Pending names that request, and Answer hands the PNG back as the picked
            // file.
            app.TapCell("个人头像");
            app.Answer(app.Dialog(), "相册");
            Assert.True(app.Device.RunUntil(() => PickerScreen.Pending == "PickPhoto"));
            app.Device.Invoke(() => PickerScreen.Answer(new FileResult(photo)));
            app.WaitFor<UserPhotoCroppingPage>();
            app.Tap("完成");
            app.WaitFor<LocalLoginPage>();

            using (var portrait = SKBitmap.Decode(app.ViewModel<LocalLoginViewModel>().UserInfoDetail.PortraitStream))
            {
                // The output is 512×512. Pixels (5,5) and (506,506) sit just inside opposite
                // corners, and both must be Lime. That holds only if the crop kept the middle
                // square (x 100–200), scaled up about 5.12 times; (5,5) maps back to about x 101.
                // A crop reaching past either edge would put red or blue there.
                Assert.Equal(512, portrait.Width);
                Assert.Equal(512, portrait.Height);
                Assert.Equal(SKColors.Lime, portrait.GetPixel(5, 5));
                Assert.Equal(SKColors.Lime, portrait.GetPixel(506, 506));
            }
        }

        [Fact]
        public void LocalDemoLogin_FillsTheLocalDatabase_AndOpensTheShellWithTheDemoMessage()
        {
            var app = OpenLocalLogin();
            EditName(app, "张三");

            // LocalDemoMode may turn true only after HomePage appears, so it is waited for rather
            // than read once.
            app.Tap("立即体验");
            var home = app.WaitFor<HomePage>();

            var shell = (AppShellViewModel)home.BindingContext;
            Assert.True(app.Device.RunUntil(() => shell.LocalDemoMode));
            Assert.Equal("上课签到", Assert.Single(shell.UserAppMessageList).Subject);
            // The database holds exactly one message, and its link opens student-class-begin. The
            // name, an existing portrait file and a device token starting with "LocalDemo_" are
            // all stored as well.
            var message = Assert.Single(DependencyResolver.Resolve<LocalDbContext>().Table<UserMessageEntity>().ToList());
            Assert.Equal(new Uri("miniapp://student-class-begin/"), message.ActionUri);
            var user = DependencyResolver.Resolve<IUserInfoModel>();
            Assert.Equal("张三", user.DisplayName);
            Assert.True(File.Exists(user.PortraitPath));
            Assert.StartsWith("LocalDemo_", SecureStorage.GetAsync("PlatformDeviceToken").Result);
        }

        [Fact]
        public void MiniAppManage_ListsAndUninstalls()
        {
            var app = AppTestHost.Start(secureStorage: new Dictionary<string, string> { { "PlatformDeviceToken", "LocalDemo_DeviceToken_1" } });
            var shell = app.ViewModel<AppShellViewModel>();
            // The hidden entry: more than five quick taps on the user tab's item.
            for (int i = 0; i < 7; i++)
                app.Device.Invoke(() => shell.NavigationMiniappManageCommand.Execute(null));
            // All 11 bundled packages are listed, matching the count installed on the first start.
            var manage = app.WaitFor<MiniAppManagePage>().ViewModel;
            Assert.Equal(11, manage.MiniappPackageList.Count());

            app.Device.Invoke(() =>
            {
                manage.SelectedMiniapp = manage.MiniappPackageList.Single(m => m.Name == "student-class-scoring");
                manage.ListItemTappedCommand.Execute(null);
            });
            var confirm = app.Dialog();
            // The person answers and at once taps another row.
            app.Device.Invoke(() =>
            {
                confirm.Answer(true);
                manage.SelectedMiniapp = manage.MiniappPackageList.Single(m => m.Name == "student-class-grab-answer");
                manage.ListItemTappedCommand.Execute(null);
            });
            // The dialog for the second row is refused.
            app.Answer(app.Dialog(), false);

            // Exactly one package must go: scoring is removed while grab-answer stays. So
            // confirming a dialog and at once tapping another row must not apply the uninstall to
            // the newly selected package.
            Assert.True(app.Device.RunUntil(() => manage.MiniappPackageList.Count() == 10));
            var installed = DependencyResolver.Resolve<IMiniappPackageManager>().GetAll().Select(m => m.Name).ToList();
            Assert.DoesNotContain("student-class-scoring", installed);
            Assert.Contains("student-class-grab-answer", installed);
        }

        /// <summary>From the first start: agree, public cloud, then the demo (local) login.</summary>
        static AppTestHost OpenLocalLogin()
        {
            // Check ticks the page's only checkbox; then come the public-cloud button,
            // SecondaryLoginPage and the "访客" button.
            var app = AppTestHost.Start();
            app.Check();
            app.Tap("公有云平台登录");
            app.WaitFor<SecondaryLoginPage>();
            app.Tap("访客");
            app.WaitFor<LocalLoginPage>();
            return app;
        }

        static void EditName(AppTestHost app, string name)
        {
            // The name cell opens ModifyDataItemPage, "保存" saves the typed text, and the helper
            // waits to be back on LocalLoginPage.
            app.TapCell("姓名");
            app.WaitFor<ModifyDataItemPage>();
            app.Type(name);
            app.Tap("保存");
            app.WaitFor<LocalLoginPage>();
        }
    }
}
