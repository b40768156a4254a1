/*
 * Runs the school platform's user journeys against a SchoolPlatformServer started for each test,
 * with the app launched into a new data folder. Each test acts through view models on the device's
 * UI thread via Device.Invoke and answers dialogs, permission requests and pickers. After each
 * step it uses Wait<T> to block until the page bound to the expected view model is on screen.
 * Results are checked in the app (SecureStorage, IUserInfoModel, the package managers) and in the
 * server's in-memory Data, which tests also change to shape what the app sees. InitializeAsync
 * must run before the app starts, since it routes HttpClient through the server and marks the
 * dialog count.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.StandIn;
using Huawei.Hms.HmsScanKit;
using SchoolPlatform;
using SkiaSharp;
using Tallara.MiniApp.Droid;
using Tallara.MiniApp.Runtime;
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.ViewModels;
using Tallara.Mobile.WisdomClassroom.Pages;
using Tallara.Mobile.WisdomClassroom.Pages.Account;
using Tallara.Mobile.WisdomClassroom.Pages.MiniApp;
using Tallara.Mobile.WisdomClassroom.Pages.User;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace WisdomClassroom.Tests
{
    /// <summary>
    /// The school platform's jobs: the app started by the launcher, the school platform stand-in on 127.0.0.1, and the
    /// person acting on the pages through their view models (as the XAML binds them), dialogs and pickers.
    /// </summary>
    public class PlatformJobsTests : IAsyncLifetime
    {
        /// <summary>
        /// A new server for each test; tests edit its Data before acting and read it afterwards to
        /// see what the app sent.
        /// </summary>
        SchoolPlatformServer Server;
        /// <summary>
        /// HttpClient.DefaultProxy is process-wide, so the previous value is kept to put back.
        /// </summary>
        IWebProxy SavedProxy;
        /// <summary>
        /// Replaced by tests that restart the app on the same data folder.
        /// </summary>
        AndroidDevice Device;
        /// <summary>
        /// Dialogs are collected in a static list shared by all tests; only the ones after this
        /// index belong to the current test.
        /// </summary>
        int DialogMark;

        public async Task InitializeAsync()
        {
            Server = await SchoolPlatformServer.StartAsync(SchoolPlatformData.CreateDefault(), 0);
            SavedProxy = HttpClient.DefaultProxy;
            // The mini-app repository's fixed address is reached through the machine's proxy setting.
            HttpClient.DefaultProxy = new WebProxy(Server.BaseAddress) { BypassProxyOnLocal = true };
            DialogMark = PageDialogs.Shown.Count;
            // A unique folder per test means no stored server, tokens or settings carry over
            // between tests.
            Device = AndroidLauncher.Program.Start(Path.Combine(Path.GetTempPath(), "wisdomclassroom-platform-" + Guid.NewGuid().ToString("N")));
        }

        public async Task DisposeAsync()
        {
            // The proxy is restored before the server is stopped.
            HttpClient.DefaultProxy = SavedProxy;
            await Server.DisposeAsync();
        }

        [Fact]
        public void ServerActivation_ScannedAddress_WrongOneRefused()
        {
            // The extra path makes the scanned address one the app cannot activate, so it shows a
            // refusal dialog.
            Activate(Server.BaseAddress + "/wrong");
            var refused = Dialog();
            Assert.Equal("无法连接到服务器，请检查网络和参数是否正确", refused.Message);
            // The dialog is answered before scanning again.
            Device.Invoke(() => refused.Answer(true));

            Activate(Server.BaseAddress);
            Wait<SecondaryLoginViewModel>();
            // A successful activation stores the scanned address under RemoteUrlHost; .Result
            // blocks because the test method is synchronous.
            Assert.Equal(Server.BaseAddress, SecureStorage.GetAsync("RemoteUrlHost").Result);
        }

        [Fact]
        public void StudentLogin_StoresTokens_AndOpensTheShell()
        {
            LoginAsStudent();

            // A successful login stores both an access token and a device token.
            Assert.False(string.IsNullOrEmpty(SecureStorage.GetAsync("PlatformAccessToken").Result));
            Assert.False(string.IsNullOrEmpty(SecureStorage.GetAsync("PlatformDeviceToken").Result));
            Assert.Equal("student", User.DisplayName);
        }

        [Fact]
        public void Login_WrongPassword_Refused()
        {
            Activate(Server.BaseAddress);
            Login("student", "wrong");

            Assert.Equal("登录失败，请检查帐号密码是否正确", Dialog().Message);
            // A failed login leaves no device token behind.
            Assert.Null(SecureStorage.GetAsync("PlatformDeviceToken").Result);
        }

        [Fact]
        public void TeacherLogin_ChoosesOneOfSeveralUnits()
        {
            var teacher = Server.Data.Users.Single(u => u.UserName == "teacher");
            // A second unit makes the teacher choose; with only one, the choice is made without
            // the selection page (see the next test).
            teacher.Institutions[0].Units.Add(new PlatformUnit { UnitId = "unit-2", DisplayName = "Grade 2" });
            LoginAsTeacher();

            var selection = Wait<InstitutionUnitSelectionViewModel>();
            // The unit list loads asynchronously, so the test waits for its loaded flag before
            // picking.
            Assert.True(Device.RunUntil(() => selection.IsLoadUserInstitutionList));
            Device.Invoke(() =>
            {
                selection.SelectedUnitItem = selection.UserInstitutionList.Single(u => u.UnitId == "unit-2");
                selection.ConfirmCommand.Execute(null);
            });

            Wait<AppShellViewModel>();
            // The chosen unit is sent to the server, which records it on the user.
            Assert.Equal("unit-2", teacher.UnitId);
            Assert.Equal("Grade 2", User.UnitName);
            Assert.False(string.IsNullOrEmpty(SecureStorage.GetAsync("PlatformDeviceToken").Result));
        }

        [Fact]
        public void TeacherLogin_OneUnitChosenAutomatically()
        {
            LoginAsTeacher();

            Wait<AppShellViewModel>();
            Assert.Equal("unit-1", Server.Data.Users.Single(u => u.UserName == "teacher").UnitId);
            Assert.Equal("Grade 1", User.UnitName);
        }

        [Fact]
        public void TeacherLogin_NoUnit_Refused()
        {
            // With no institutions the teacher has no unit at all.
            Server.Data.Users.Single(u => u.UserName == "teacher").Institutions.Clear();
            LoginAsTeacher();

            var alert = Dialog();
            Assert.Equal("没有绑定单位，请联系管理员添加教工信息。", alert.Message);
            Device.Invoke(() => alert.Answer(true));
            // After the alert, the app goes back to the login home, not the login page.
            Wait<LoginHomeViewModel>();
            Assert.Null(SecureStorage.GetAsync("PlatformDeviceToken").Result);
        }

        [Fact]
        public async Task Login_ServerUnreachable_Refused()
        {
            Activate(Server.BaseAddress);
            // Waiting for the login page first proves activation succeeded before the server goes
            // away.
            Wait<LoginViewModel>();
            await Server.StopAsync();
            Login("student", "123456");

            // A connection failure gives a different message from a wrong password.
            Assert.Equal("无法连接到服务器，请检查网络", Dialog().Message);
            Wait<LoginViewModel>();
        }

        [Fact]
        public void TokenRefresh_OnA401_ThenTheNextCallSucceeds()
        {
            var shell = LoginAsStudent();
            var auth = Resolve<IAuthenticationService>();
            // The old token is kept to tell a refreshed one apart from it.
            var expired = auth.GetAccessToken();
            Server.ExpireAccessTokens();
            // A class the app has not yet seen, so the later list shows whether the retried call
            // reached the server.
            Server.Data.Users.Single(u => u.UserName == "student").TeachingClasses.Add(new PlatformTeachingClass { Id = "class-2", Name = "Art 2", Cover = "covers\\math" });

            // With expired tokens this refresh gets a 401, which makes the app fetch a new access
            // token.
            Device.Invoke(() => shell.RefreshCommand.Execute(null));
            Assert.True(Device.RunUntil(() => !string.IsNullOrEmpty(auth.GetAccessToken()) && auth.GetAccessToken() != expired));
            // The second refresh goes out with the new token and brings back the added class.
            Device.Invoke(() => shell.RefreshCommand.Execute(null));

            Assert.True(Device.RunUntil(() => shell.TeachingClassList.Any(c => c.Name == "Art 2")));
        }

        [Fact]
        public void TokenRefreshFailing_BackToLogin()
        {
            var shell = LoginAsStudent();
            Server.ExpireAccessTokens();
            // Revoking devices makes the token refresh fail as well, not only the first call.
            Server.RevokeDevices();

            Device.Invoke(() => shell.RefreshCommand.Execute(null));

            Wait<LoginViewModel>();
            // A failed refresh clears both the stored device token and the in-memory access token.
            Assert.Null(SecureStorage.GetAsync("PlatformDeviceToken").Result);
            Assert.Null(Resolve<IAuthenticationService>().GetAccessToken());
        }

        [Fact]
        public void Shell_ListsFromTheServer_OpenTheirMiniapps()
        {
            var shell = LoginAsStudent();
            // Both lists arrive after the shell is shown, so the test waits for them.
            Assert.True(Device.RunUntil(() => shell.TeachingClassList.Any() && shell.UserAppMessageList.Any()));
            var message = Assert.Single(shell.UserAppMessageList);
            Assert.Equal("Class begins", message.Summary);
            Assert.Equal(new Uri("miniapp://student-class-begin/?id=msg-1&title=Math 1"), message.ActionUri);
            Assert.Equal("Math 1", Assert.Single(shell.TeachingClassList).Name);

            Device.Invoke(() =>
            {
                // The selection is set before the command, which opens the selected item.
                shell.SelectedUserAppMessageItem = message;
                shell.ShowUserAppMessageItemCommand.Execute(null);
            });
            Assert.True(Device.RunUntil(() => Device.TopActivity is MiniappActivity));
            // Lets the mini-app finish loading before back is pressed.
            Device.RunUntilIdle();
            Device.PressBack();
            Assert.True(Device.RunUntil(() => !(Device.TopActivity is MiniappActivity)));
            Device.Invoke(() =>
            {
                shell.SelectedTeachingClassItem = shell.TeachingClassList[0];
                shell.ShowTeachingClassItemCommand.Execute(null);
            });
            Assert.True(Device.RunUntil(() => Device.TopActivity is MiniappActivity));
            // Opening the class installs or starts the student-teaching-class mini-app.
            Assert.Contains(Resolve<IMiniappManager>().GetAll(), m => m.Name == "student-teaching-class");
        }

        [Fact]
        public void UserInfo_ChangeNameBirthdayGender_EmptyNameRefused()
        {
            var info = OpenUserInfo();
            var student = Server.Data.Users.Single(u => u.UserName == "student");

            // An empty name is refused, so the server's name stays as it was.
            Modify(() => info.NavigationModifyUserNameCommand, "");
            Assert.Equal("student", student.DisplayName);
            Modify(() => info.NavigationModifyUserNameCommand, "张三");
            Modify(() => info.NavigationModifyUserBirthdayCommand, new DateTime(2011, 2, 3));
            Modify(() => info.NavigationModifyUserGenderCommand, "女");

            // The gender option is saved as Female on the server and in the local user info alike.
            Assert.Equal(("张三", new DateTime(2011, 2, 3), "Female"), (student.DisplayName, student.Birthday, student.Gender));
            Assert.Equal(("张三", "Female"), (User.DisplayName, User.Gender));
        }

        [Fact]
        public void UserInfo_ChangePortrait_PickCropUpload()
        {
            var info = OpenUserInfo();
            var photo = Path.Combine(Device.DataFolder, "photo.png");
            // TinyPng gives the picker a real image file to return.
            File.WriteAllBytes(photo, SchoolPlatformData.TinyPng);

            Device.Invoke(() => info.NavigationModifyUserImageCommand.Execute(null));
            var sheet = Dialog();
            Device.Invoke(() => sheet.Answer("相册"));
            // PickerScreen.Pending names the picker call waiting for an answer; answering it with
            // the file acts as the person's choice.
            Assert.True(Device.RunUntil(() => PickerScreen.Pending == "PickPhoto"));
            Device.Invoke(() => PickerScreen.Answer(new FileResult(photo)));
            Wait<UserPhotoCroppingViewModel>();
            // Clicks the crop page's finish button through IButtonController, the way the Android
            // renderer would.
            Device.Invoke(() => ((IButtonController)AppTestHost.Views<Button>(AndroidLauncher.Program.CurrentPage()).Single(b => b.Text == "完成")).SendClicked());

            Wait<UserInfoViewModel>();
            var student = Server.Data.Users.Single(u => u.UserName == "student");
            Assert.True(Device.RunUntil(() => student.Portrait != null && File.Exists(User.PortraitPath)));
            // The server keeps portraits by key; the uploaded image must decode and be 512 pixels
            // wide after cropping.
            using (var portrait = SKBitmap.Decode(Server.Data.Portraits[student.Portrait]))
                Assert.Equal(512, portrait.Width);
        }

        [Fact]
        public void ChangePassword_MismatchRefused()
        {
            var settings = OpenSettings();
            Device.Invoke(() => settings.NavUserPasswordChangeCommand.Execute(null));
            var change = Wait<UserPasswordChangeViewModel>();

            Device.Invoke(() =>
            {
                (change.OldPassword, change.NewPassword, change.ConfirmPassword) = ("123456", "654321", "654320");
                change.SaveCommand.Execute(null);
            });
            var mismatch = Dialog();
            Assert.Equal("新密码两次密码不一致", mismatch.Message);
            Device.Invoke(() =>
            {
                mismatch.Answer(true);
                // After the dialog is answered, the confirmation is corrected and saved again
                // within the same Invoke.
                change.ConfirmPassword = "654321";
                change.SaveCommand.Execute(null);
            });
            var done = Dialog();
            Assert.Equal("密码修改成功", done.Message);
            Device.Invoke(() => done.Answer(true));

            Wait<UserSettingCenterViewModel>();
            // The server now stores the new password.
            Assert.Equal("654321", Server.Data.Users.Single(u => u.UserName == "student").Password);
        }

        [Fact]
        public void Settings_About_ShowsDeviceAndAppInfo()
        {
            // The phone: a Xiaomi "Redmi Note 12", Android 11, 1080×2400.
            Device = AndroidLauncher.Program.Start(Device.DataFolder, phone =>
            {
                phone.Manufacturer = "Xiaomi";
                phone.Model = "Redmi Note 12";
                phone.SdkInt = Android.OS.BuildVersionCodes.R;
                phone.DisplayMetrics.HeightPixels = 2400;
                phone.DisplayMetrics.Density = 2.75f;
            });
            var settings = OpenSettings();
            Device.Invoke(() => settings.OpenAboutEnvironmentCommand.Execute(null));

            var about = Wait<AboutEnvironmentViewModel>();
            Assert.Equal(("智慧课堂", Device.PackageName, Device.VersionName), (about.AppInfo.Name, about.AppInfo.PackageName, about.AppInfo.VersionString));
            // SdkInt R is reported as OS version 11.
            Assert.Equal(("Redmi Note 12", "Xiaomi", "11"), (about.DeviceInfo.DeviceModel, about.DeviceInfo.Manufacturer, about.DeviceInfo.OSVersion));
            // Width is not set here, so 1080 comes from the phone's defaults; density is read back
            // as set.
            Assert.Equal((1080d, 2400d, 2.75d), (about.DisplayInfo.Width, about.DisplayInfo.Height, about.DisplayInfo.Density));
            // The CPU ABI is only checked to be present.
            Assert.False(string.IsNullOrEmpty(about.DeviceInfo.CpuAbi));
        }

        [Fact]
        public void Settings_Logout_BackToLogin()
        {
            var settings = OpenSettings();
            Device.Invoke(() => settings.UserLogoutCommand.Execute(null));
            var confirm = Dialog();
            Device.Invoke(() => confirm.Answer(true));

            Wait<LoginViewModel>();
            Assert.Null(SecureStorage.GetAsync("PlatformDeviceToken").Result);
            // Logout drops the device token but keeps the activated server address.
            Assert.Equal(Server.BaseAddress, SecureStorage.GetAsync("RemoteUrlHost").Result);
        }

        [Fact]
        public void Settings_UnactivateServer_BackToLoginHome()
        {
            var settings = OpenSettings();
            Assert.True(settings.IsActivationPrivateServer);
            Device.Invoke(() => settings.UnactivatePrivateServerCommand.Execute(null));
            var confirm = Dialog();
            Device.Invoke(() => confirm.Answer(true));

            Wait<LoginHomeViewModel>();
            Assert.Null(SecureStorage.GetAsync("PlatformDeviceToken").Result);
            // Unactivating also clears the stored server address, so the app starts again from the
            // login home.
            Assert.True(string.IsNullOrEmpty(SecureStorage.GetAsync("RemoteUrlHost").Result));
        }

        [Fact]
        public void DebugMode_SwitchedOn_KeptOverARestart()
        {
            var manage = OpenMiniAppManage();
            Device.Invoke(() => manage.ChangeDebugModeCommand.Execute(null));
            Assert.True(manage.IsDebugMode);

            // Restarting on the same folder keeps the stored login, so the app opens on the shell;
            // debug mode must come back from storage.
            Device = AndroidLauncher.Program.Start(Device.DataFolder);
            Wait<AppShellViewModel>();
            Assert.True(Resolve<IDebugController>().DebugMode);
        }

        [Fact]
        public void UserAgreement_ShowsTheAgreementAsset()
        {
            var home = Wait<LoginHomeViewModel>();
            Device.Invoke(() => home.OpenUserAgreementPage.Execute(null));

            var agreement = Wait<UserAgreementViewModel>();
            // The asset is read from the test output folder and must match both the view model's
            // HTML and the web view's source.
            var html = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Assets", "UserAgreement.html"));
            Assert.Equal(html, agreement.ContentHtml);
            Assert.Equal(html, Device.Invoke(() => ((HtmlWebViewSource)AppTestHost.Views<WebView>(AndroidLauncher.Program.CurrentPage()).Single().Source).Html));
        }

        [Fact]
        public void MiniAppManage_ReinstallFromTheRepository()
        {
            var manage = OpenMiniAppManage();
            // Points the repository at a folder holding one package.
            Server.Data.MiniappFolder = Repository("student-class-scoring", "9.0.0");

            Device.Invoke(() => manage.ReinstallMiniappsCommand.Execute(null));

            Assert.Equal("更新全部小程序完成", Dialog().Message);
            var packages = Resolve<IMiniappPackageManager>();
            // Reinstalling replaces every installed package, so only the repository's single
            // package remains.
            Assert.True(Device.RunUntil(() => packages.GetAll().Count() == 1));
            Assert.Equal(("student-class-scoring", "9.0.0"), packages.GetAll().Select(m => (m.Name, m.Version)).Single());
        }

        [Fact]
        public void MiniappUpdateCheck_OnStart_InstallsTheNewerVersion()
        {
            Server.Data.MiniappFolder = Repository("student-class-scoring", "9.0.0");
            LoginAsStudent();

            var packages = Resolve<IMiniappPackageManager>();
            // The update check runs after login; the 30-second limit leaves time for download and
            // install.
            Assert.True(Device.RunUntil(() => packages.Get("student-class-scoring")?.Version == "9.0.0", 30000));
            Assert.Equal(11, packages.GetAll().Count());
            // The time of the last check is stored, and it is non-empty after the check.
            Assert.False(string.IsNullOrEmpty(SecureStorage.GetAsync("LastMiniappCheckTimeTick").Result));
        }

        AppShellViewModel LoginAsStudent()
        {
            Activate(Server.BaseAddress);
            Login("student", "123456");
            return Wait<AppShellViewModel>();
        }

        /// <summary>As the teacher build of the head (its package name ends in ".teacher", which the splash takes for the role).</summary>
        void LoginAsTeacher()
        {
            Activate(Server.BaseAddress);
            // Sets the role the splash would set for the teacher build, before login reads it.
            Tallara.Mobile.WisdomClassroom.Droid.AndroidCodeConsts.UserRoleMode = "TEACHER";
            Login("teacher", "123456");
        }

        /// <summary>On the login home: agree, tap the campus login, allow the camera and scan the server's code.</summary>
        void Activate(string address)
        {
            var home = Wait<LoginHomeViewModel>();
            Device.Invoke(() =>
            {
                home.ConfirmUserAgreement = true;
                home.OpenServerActivationPage.Execute(null);
            });
            // Either the scanner opens at once or a permission request comes first; every
            // unanswered request is then granted.
            Assert.True(Device.RunUntil(() => Device.TopActivity is ScanKitActivity || Device.PermissionRequests.Any(r => !r.Answered)));
            foreach (var request in Device.PermissionRequests.Where(r => !r.Answered))
                Device.AnswerPermissions(request, true);
            Assert.True(Device.RunUntil(() => Device.TopActivity is ScanKitActivity));
            // Scan hands the address to the app as the scanned result.
            Device.Invoke(() => ((ScanKitActivity)Device.TopActivity).Scan(address));
        }

        void Login(string user, string password)
        {
            var login = Wait<LoginViewModel>();
            Device.Invoke(() =>
            {
                login.LoginModel.UserName = user;
                login.LoginModel.Password = password;
                login.LoginCommand.Execute(null);
            });
        }

        static T Resolve<T>() where T : class => DependencyResolver.Resolve<T>();

        static IUserInfoModel User => Resolve<IUserInfoModel>();

        UserInfoViewModel OpenUserInfo()
        {
            var shell = LoginAsStudent();
            // Waits for the user details to load before opening the info page.
            Assert.True(Device.RunUntil(() => shell.UserInfoDetail != null));
            Device.Invoke(() => shell.NavigationUserInfoCommand.Execute(null));
            return Wait<UserInfoViewModel>();
        }

        UserSettingCenterViewModel OpenSettings()
        {
            var shell = LoginAsStudent();
            Device.Invoke(() => shell.NavigationUserSettingCenterCommand.Execute(null));
            return Wait<UserSettingCenterViewModel>();
        }

        /// <summary>The hidden entry: more than five quick taps on the user tab's item.</summary>
        MiniAppManageViewModel OpenMiniAppManage()
        {
            var shell = LoginAsStudent();
            // Seven taps go past the more-than-five threshold.
            for (int i = 0; i < 7; i++)
                Device.Invoke(() => shell.NavigationMiniappManageCommand.Execute(null));
            return Wait<MiniAppManageViewModel>();
        }

        /// <summary>Taps a user info cell, enters the value on the edit page and saves; back on the user info page.</summary>
        void Modify(Func<ICommand> command, object value)
        {
            Device.Invoke(() => command().Execute(null));
            var edit = Wait<ModifyDataItemViewModel>();
            Device.Invoke(() =>
            {
                // Value takes whatever the tapped cell edits: a string for name or gender, a
                // DateTime for the birthday.
                edit.Option.Value = value;
                edit.SaveChangeCommand.Execute(null);
            });
            Wait<UserInfoViewModel>();
        }

        /// <summary>A mini-app repository folder holding one package of that name and version.</summary>
        static string Repository(string name, string version)
        {
            var folder = Path.Combine(Path.GetTempPath(), "wisdomclassroom-repository-" + Guid.NewGuid().ToString("N"));
            MiniAppTests.MakePackage(folder, name, version);
            return folder;
        }

        /// <summary>Waits until the page on screen is bound to a view model of that type.</summary>
        T Wait<T>() where T : class
        {
            // Polls for up to 30 seconds; on failure the message names the view model actually on
            // screen.
            Assert.True(Device.RunUntil(() => AndroidLauncher.Program.CurrentPage()?.BindingContext is T, 30000),
                $"{typeof(T).Name} is not on screen but {Device.Invoke(() => AndroidLauncher.Program.CurrentPage()?.BindingContext?.GetType().Name)}.");
            // RunUntilIdle lets pending work finish, so the view model has loaded before it is
            // returned.
            Device.RunUntilIdle();
            return Device.Invoke(() => (T)AndroidLauncher.Program.CurrentPage().BindingContext);
        }

        /// <summary>The next unanswered page dialog of this test (waits for it).</summary>
        PageDialog Dialog()
        {
            // Skip(DialogMark) ignores earlier tests' dialogs, and answered ones are passed over,
            // so successive calls return successive dialogs.
            Assert.True(Device.RunUntil(() => PageDialogs.Shown.Skip(DialogMark).Any(d => !d.Answered), 30000), "No dialog shown.");
            return PageDialogs.Shown.Skip(DialogMark).First(d => !d.Answered);
        }
    }
}
