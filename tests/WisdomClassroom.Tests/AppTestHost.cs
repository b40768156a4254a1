using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.StandIn;
using Tallara.MiniApp.Droid;
using Tallara.Mobile.Behaviors;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace WisdomClassroom.Tests
{
    /// <summary>
    /// Starts the app by the launcher path (the head's SplashActivity: Setup → MobileApplication.Initialize
    /// → AppStart → MainActivity) and acts on the screen as the person would.
    /// </summary>
    public sealed class AppTestHost
    {
        public AndroidDevice Device { get; }

        AppTestHost(AndroidDevice device)
        {
            Device = device;
        }

        /// <summary>A new app process on the data folder (a fresh one unless given); seed fills its secure storage first, phone sets up the device.</summary>
        public static AppTestHost Start(string dataFolder = null, IDictionary<string, string> secureStorage = null, Action<AndroidDevice> phone = null)
        {
            dataFolder ??= Path.Combine(Path.GetTempPath(), "wisdomclassroom-app-" + Guid.NewGuid().ToString("N"));
            Xamarin.Essentials.Platform.Init(dataFolder);
            foreach (var item in secureStorage ?? new Dictionary<string, string>())
                Xamarin.Essentials.SecureStorage.SetAsync(item.Key, item.Value).Wait();
            var device = AndroidLauncher.Program.Start(dataFolder, phone);
            var host = new AppTestHost(device);
            Assert.True(device.RunUntil(() => host.CurrentPage != null, 30000), "No page on screen.");
            host.Idle();
            return host;
        }

        /// <summary>The page the person sees: inside navigation and tabs, the current one.</summary>
        public Page CurrentPage => Device.Invoke(AndroidLauncher.Program.CurrentPage);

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
        public void Tap(string text) => Device.Invoke(() => ((IButtonController)Views<Button>(CurrentPage).Single(b => b.Text == text && b.IsVisible)).SendClicked());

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

        /// <summary>Opens an installed mini-app as its miniapp:// link does; returns its web view (in MiniappActivity) once the page is loaded.</summary>
        public static Android.Webkit.WebView OpenMiniapp(AndroidDevice device, string name)
        {
            Assert.True(device.Invoke(() => DependencyResolver.Resolve<IUriResolveService>().Resolve("miniapp://" + name)));
            return MiniappPage(device, name);
        }

        /// <summary>The web view (in MiniappActivity) of that mini-app, once it is on top and its page is loaded.</summary>
        public static Android.Webkit.WebView MiniappPage(AndroidDevice device, string name)
        {
            Assert.True(device.RunUntil(() => device.TopActivity is MiniappActivity top && top.MiniappContext.Name == name, 30000));
            var webView = (Android.Webkit.WebView)device.Invoke(() => device.TopActivity.FindViewById<Android.Widget.RelativeLayout>(Tallara.MiniApp.Droid.Resource.Id.miniappContainer).GetChildAt(0));
            Assert.True(device.RunUntil(() => webView.PageContent != null, 30000));
            device.RunUntilIdle();
            return webView;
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
}
