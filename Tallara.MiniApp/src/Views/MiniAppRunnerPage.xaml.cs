/*
 * Runs a mini app in a web view page and ties the page's lifecycle to the view model's mini app
 * context. When the view model is set, the page sends feedback requests to the main thread,
 * subscribes to the context's closing and closed events, and tells the context the page is
 * initialized. On appearing, the web view resumes and is given the context if it has none. On
 * disappearing, it pauses. The back button steps back through web history first, then closes the
 * context unless back navigation is locked.
 */
using Acr.UserDialogs;
using Tallara.MiniApp.Runtime;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using System;
using System.Drawing;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Tallara.MiniApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	[MvxContentPagePresentation(WrapInNavigationPage = true, Animated = true)]
    public partial class MiniAppRunnerPage : MvxContentPage<MiniAppRunnerViewModel>
    {
        /// <summary>
        /// Guards the SizeChanged subscription so that repeated OnAppearing calls never attach the
        /// handler twice.
        /// </summary>
        bool IsBindPageSizeChangedEvent = false;
        public MiniAppRunnerPage ()
		{
			InitializeComponent ();
		}

        private void MiniAppRunnerPage_SizeChanged(object sender, System.EventArgs e)
        {
            if (this.WebViewControl != null)
            {
                // Keeps the web view as tall as the page on every resize.
                this.WebViewControl.HeightRequest = this.Height;
            }
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            ViewModel.MiniappContext.OnFeedback = (option) =>
            {
                // Feedback callbacks may come from any thread, so UserFeedback.Show is run on the
                // main thread.
                if (MainThread.IsMainThread)
                    UserFeedback.Show(option);
                else
                    MainThread.BeginInvokeOnMainThread(() => { UserFeedback.Show(option); });
            };
            ViewModel.MiniappContext.Closeing += MiniappContext_Closeing;
            ViewModel.MiniappContext.Closed += MiniappContext_Closed;
            this.ViewModel.MiniappContext.InitializedPage(new Runtime.InitializedPageOptions());
        }
        private void MiniappContext_Closeing(object sender, IMiniappContext e)
        {
            // The handler unsubscribes itself first, so it runs once per context. Cleanup errors
            // are only logged, so closing continues.
            e.Closeing -= MiniappContext_Closeing;
            try
            {
                e.OnFeedback = null;
                WebViewControl.SetMiniappContext(null);
            }
            catch (Exception ex)
            {
                System.TallaraConsole.WriteLine(ex.Message);
            }
        }
        private void MiniappContext_Closed(object sender, IMiniappContext e)
        {
            // The page leaves only here, once the context reports it has closed.
            e.Closed -= MiniappContext_Closed;
            Navigation.PopAsync();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.WebViewControl?.OnResume?.Invoke();
            if (!IsBindPageSizeChangedEvent)
            {
                this.SizeChanged += MiniAppRunnerPage_SizeChanged;
                IsBindPageSizeChangedEvent = true;
            }
            // Attaches the context only when the web view has none, so an existing one is not
            // replaced.
            if (WebViewControl.MiniappContext == null)
            {
                WebViewControl.SetMiniappContext(ViewModel.MiniappContext);
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            this.WebViewControl?.OnPause?.Invoke();
            if (IsBindPageSizeChangedEvent)
            {
                this.SizeChanged -= MiniAppRunnerPage_SizeChanged;
                IsBindPageSizeChangedEvent = false;
            }
        }
        protected override bool OnBackButtonPressed()
        {
            if (WebViewControl.CanGoBack)
            {
                WebViewControl.GoBack();
                return true;
            }
            // Every path returns true, so the platform's default back action never runs. Closing
            // the context leads to Closed, which pops the page.
            if (!ViewModel.BackIsLocked)
                ViewModel.MiniappContext?.Close();
            else
            {
                // When back navigation is locked, a red toast is shown at the bottom for two
                // seconds instead.
                UserDialogs.Instance.Toast(new ToastConfig("界面已锁定")
                {
                    Position = ToastPosition.Bottom,
                    Duration = TimeSpan.FromSeconds(2),
                    BackgroundColor = (System.Drawing.Color)Xamarin.Forms.Color.FromHex("#dc3545"),
                    MessageTextColor = (System.Drawing.Color)Xamarin.Forms.Color.FromHex("#ffffff"),
                });
                return true;
            }
            return true;
        }
    }
}
