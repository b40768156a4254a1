using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.StandIn;
using MvvmCross;
using MvvmCross.Forms.Platforms.Android.Core;
using MvvmCross.Forms.Platforms.Android.Views;
using MvvmCross.Forms.Views;
using MvvmCross.ViewModels;
using Tallara.MiniApp;
using Tallara.MiniApp.Droid;
using Tallara.MiniApp.Runtime;
using Tallara.Mobile;
using Tallara.Mobile.Behaviors;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.Mobile.WisdomClassroom;
using Tallara.Mobile.WisdomClassroom.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace WisdomClassroom.Tests
{
    /// <summary>
    /// Starts the Forms app on the stand-in device the way the Android head does (its Setup, then its
    /// MvvmCross Forms activity: MobileApplication.Initialize → AppStart), and acts on the screen as the
    /// person would. Until the head (007) builds, AppHeadSetup below plays its Setup.
    /// </summary>
    public sealed class AppTestHost
    {
        public AndroidDevice Device { get; }

        AppTestHost(AndroidDevice device)
        {
            Device = device;
        }

        /// <summary>A new app process on the data folder (a fresh one unless given); seed fills its secure storage first.</summary>
        public static AppTestHost Start(string dataFolder = null, IDictionary<string, string> secureStorage = null)
        {
            dataFolder ??= Path.Combine(Path.GetTempPath(), "wisdomclassroom-app-" + Guid.NewGuid().ToString("N"));
            var device = AndroidDevice.Create(typeof(AppTestHost).Assembly, AppContext.BaseDirectory, dataFolder);
            Xamarin.Essentials.Platform.Init(device.DataFolder, () => device.IsMainThread, device.Post);
            foreach (var item in secureStorage ?? new Dictionary<string, string>())
                Xamarin.Essentials.SecureStorage.SetAsync(item.Key, item.Value).Wait();
            device.Launch(typeof(AppHeadActivity));
            var host = new AppTestHost(device);
            Assert.True(device.RunUntil(() => host.CurrentPage != null, 30000), "No page on screen.");
            host.Idle();
            return host;
        }

        /// <summary>The page the person sees: inside navigation and tabs, the current one.</summary>
        public Page CurrentPage => Device.Invoke(() =>
        {
            Page page = Application.Current?.MainPage;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        });

        public T ViewModel<T>() where T : class => Device.Invoke(() => CurrentPage.BindingContext as T);

        public void Idle() => Device.RunUntilIdle(30000);

        /// <summary>Waits until a page of that type is on screen.</summary>
        public TPage WaitFor<TPage>() where TPage : Page
        {
            Assert.True(Device.RunUntil(() => CurrentPage is TPage, 30000), $"{typeof(TPage).Name} is not on screen but {CurrentPage?.GetType().Name}.");
            Idle();
            return (TPage)CurrentPage;
        }

        /// <summary>Taps the button with that text on the current page.</summary>
        public void Tap(string text) => Device.Invoke(() => ((IButtonController)Views<Button>(CurrentPage).Single(b => b.Text == text)).SendClicked());

        /// <summary>Taps the table cell whose texts include that text.</summary>
        public void TapCell(string text) => Device.Invoke(() =>
            TappedCommandViewCell.GetTappedCommand(Views<ViewCell>(CurrentPage).First(c => Views<Label>(c.View).Any(l => l.Text == text))).Execute(null));

        /// <summary>Types the text into the (visible) entry of the current page.</summary>
        public void Type(string text) => Device.Invoke(() => Views<Entry>(CurrentPage).First(e => e.IsVisible).Text = text);

        public void Check() => Device.Invoke(() => Views<CheckBox>(CurrentPage).Single().IsChecked = true);

        /// <summary>The open page dialog (waits for it).</summary>
        public PageDialog Dialog()
        {
            Assert.True(Device.RunUntil(() => PageDialogs.Pending.Any(), 30000), "No dialog shown.");
            return PageDialogs.Pending.Last();
        }

        public void Answer(PageDialog dialog, string button) => Device.Invoke(() => dialog.Answer(button));

        public void Answer(PageDialog dialog, bool accept) => Device.Invoke(() => dialog.Answer(accept));

        public static IEnumerable<T> Views<T>(Element element)
        {
            if (element is T match)
                yield return match;
            var children = element is TableView table
                ? table.Root.SelectMany(section => section).Cast<Element>()
                : ((IElementController)element).LogicalChildren;
            foreach (var child in children.SelectMany(Views<T>))
                yield return child;
        }
    }

    /// <summary>Plays the head's Setup (007 Setup.CreateApp) until the head builds: framework, device folders, platform services, then the app.</summary>
    public class AppHeadSetup : MvxFormsAndroidSetup<MobileApplication, App>
    {
        public override IEnumerable<Assembly> GetViewAssemblies()
        {
            var assemblies = new List<Assembly>(base.GetViewAssemblies());
            assemblies.Add(typeof(MiniappModuleRegister).Assembly);
            return assemblies;
        }

        protected override IMvxApplication CreateApp()
        {
            FrameworkBootstrapper.Initialize();
            DependencyResolver.Resolve<IEnvironmentService>().ChangeConfig(new DeviceFolders(ApplicationContext));
            Mvx.IoCProvider.RegisterSingleton<IUserRoleGetter>(new StudentRole());
            Mvx.IoCProvider.RegisterSingleton<IQrcodeReaderService>(new NoScanner());
            var miniappLauncher = new MiniappLauncher(ApplicationContext);
            Mvx.IoCProvider.RegisterSingleton<IMiniappLauncher>(miniappLauncher);
            Mvx.IoCProvider.RegisterSingleton<IActivityResultMiniappLauncher>(miniappLauncher);
            return base.CreateApp();
        }

        sealed class StudentRole : IUserRoleGetter
        {
            public string GetRoleName() => "STUDENT";
        }

        sealed class NoScanner : IQrcodeReaderService
        {
            public void Scan(Action<ScanOutput> callback)
            {
            }
        }

        sealed class DeviceFolders : IEnvironmentConfigration
        {
            public DeviceFolders(Android.Content.Context context)
            {
                ExternalDocumentsPath = context.GetExternalFilesDir(Android.OS.Environment.DirectoryDocuments)?.AbsolutePath;
                ExternalDownloadsPath = context.GetExternalFilesDir(Android.OS.Environment.DirectoryDownloads)?.AbsolutePath;
                ExternalCacheRootPath = context.ExternalCacheDir?.AbsolutePath;
            }

            public string AppRootPath { get; } = Xamarin.Essentials.FileSystem.AppDataDirectory;
            public string AppDatabaseRootPath { get; } = Xamarin.Essentials.FileSystem.AppDataDirectory;
            public string AppCacheRootPath { get; } = Xamarin.Essentials.FileSystem.CacheDirectory;
            public string ExternalDocumentsPath { get; }
            public string ExternalDownloadsPath { get; }
            public string ExternalCacheRootPath { get; }
            public string PublicDCIMPath => null;
            public string PublicDocumentsPath => null;
            public string PublicDownloadsPath => null;
        }
    }

    /// <summary>Plays the head's MainActivity until the head builds.</summary>
    public class AppHeadActivity : MvxFormsAppCompatActivity<MainViewModel>
    {
    }
}
