// Plays the Android launcher for the student app: creates the stand-in device with the head (its manifest,
// resources and assets lie next to this program) and the app's data folder, launches the MainLauncher
// activity, pumps the main looper and prints the Forms page on screen.
// Usage: AndroidLauncher [--data <folder>]   (without --data a fresh folder is used)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.StandIn;
using Xamarin.Forms;

namespace AndroidLauncher
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var i = Array.IndexOf(args, "--data");
            var dataFolder = i >= 0 && i + 1 < args.Length
                ? args[i + 1]
                : Path.Combine(Path.GetTempPath(), "wisdomclassroom-" + Guid.NewGuid().ToString("N"));

            var device = Start(dataFolder);
            if (!device.RunUntil(() => CurrentPage() != null, 30000))
            {
                Console.WriteLine("No page on screen.");
                return 1;
            }
            device.RunUntilIdle();
            device.Invoke(() => Print(CurrentPage()));
            return 0;
        }

        /// <summary>What the Android launcher does when the app icon is tapped: the app's process on the device (set up as the phone is, e.g. its API level), then its MainLauncher activity.</summary>
        public static AndroidDevice Start(string dataFolder, Action<AndroidDevice> phone = null)
        {
            var device = AndroidDevice.Create(typeof(Tallara.Mobile.WisdomClassroom.Droid.Setup).Assembly, AppContext.BaseDirectory, dataFolder);
            phone?.Invoke(device);
            Xamarin.Essentials.Platform.Init(device.DataFolder, () => device.IsMainThread, device.Post);
            device.LaunchMainActivity();
            return device;
        }

        /// <summary>The page the person sees: inside navigation and tabs, the current one.</summary>
        public static Page CurrentPage()
        {
            Page page = Xamarin.Forms.Application.Current?.MainPage;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
            {
                page = container.CurrentPage;
            }
            return page;
        }

        /// <summary>The visible texts of the page's views, in order.</summary>
        public static IEnumerable<string> VisibleTexts(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            var text = element switch
            {
                Label label => label.Text ?? label.FormattedText?.ToString(),
                Button button => button.Text,
                Entry entry => string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text,
                _ => null
            };
            if (!string.IsNullOrWhiteSpace(text))
            {
                yield return text;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.SelectMany(VisibleTexts))
            {
                yield return child;
            }
        }

        static void Print(Page page)
        {
            Console.WriteLine("Page: " + page.GetType().FullName);
            Console.WriteLine("Title: " + page.Title);
            foreach (var text in VisibleTexts(page))
            {
                Console.WriteLine("  " + text);
            }
        }
    }
}
