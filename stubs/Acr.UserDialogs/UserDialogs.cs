// Stands in for Acr.UserDialogs' UserDialogs/IUserDialogs: each dialog is a Xamarin.Forms page dialog and stays open until a person answers it;
// the answer's callback runs on the main thread, as Android runs a dialog's buttons.
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs.Infrastructure;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);
        IDisposable Alert(AlertConfig config);
        IDisposable Confirm(ConfirmConfig config);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);
        IDisposable ActionSheet(ActionSheetConfig config);
        IDisposable Prompt(PromptConfig config);
        IDisposable Toast(ToastConfig cfg);
        void ShowLoading(string title = null);
        void HideLoading();
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new FormsUserDialogs();
    }

    public class FormsUserDialogs : IUserDialogs
    {
        // A Forms page dialog can only be closed by its answer, so disposing changes nothing.
        private sealed class Dialog : IDisposable
        {
            public void Dispose()
            {
            }
        }

        private static Page MainPage => Application.Current.MainPage;

        private static IDisposable Then<T>(Task<T> answer, Action<T> onAnswer)
        {
            answer.ContinueWith(t => MainThread.BeginInvokeOnMainThread(() => onAnswer?.Invoke(t.Result)), TaskContinuationOptions.OnlyOnRanToCompletion | TaskContinuationOptions.ExecuteSynchronously);
            return new Dialog();
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            return Alert(new AlertConfig { Message = message, Title = title, OkText = okText ?? "Ok" });
        }

        public IDisposable Alert(AlertConfig config)
        {
            var answer = MainPage.DisplayAlert(config.Title, config.Message, config.OkText)
                .ContinueWith(_ => true, TaskContinuationOptions.OnlyOnRanToCompletion | TaskContinuationOptions.ExecuteSynchronously);
            return Then(answer, _ => config.OnAction?.Invoke());
        }

        public IDisposable Confirm(ConfirmConfig config)
        {
            return Then(MainPage.DisplayAlert(config.Title, config.Message, config.OkText, config.CancelText), config.OnAction);
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            return MainPage.DisplayAlert(title, message, okText ?? "Ok", cancelText ?? "Cancel");
        }

        public IDisposable ActionSheet(ActionSheetConfig config)
        {
            var buttons = config.Options.Select(m => m.Text).ToArray();
            // UseBottomSheet is ignored here, unlike Acr.UserDialogs on Android, which shows a
            // bottom sheet when it is set.
            return Then(MainPage.DisplayActionSheet(config.Title, config.Cancel?.Text, null, buttons), chosen =>
            {
                // Options are matched by their text. When two options share a text, the first
                // one's action runs whichever of them is tapped, whereas Acr.UserDialogs runs the
                // tapped option's own action.
                var option = config.Options.FirstOrDefault(m => m.Text == chosen) ?? config.Cancel;
                option?.Action?.Invoke();
            });
        }

        public IDisposable Prompt(PromptConfig config)
        {
            // InputType is not passed on, so the prompt always uses the default keyboard, unlike
            // Acr.UserDialogs, which sets the input's type from config.InputType.
            return Then(MainPage.DisplayPromptAsync(config.Title, config.Message, config.OkText, config.CancelText, config.Placeholder),
                text => config.OnAction?.Invoke(new PromptResult(text != null, text)));
        }

        // Forms pages have no toast; the text goes to the log instead.
        public IDisposable Toast(ToastConfig cfg)
        {
            Log.Info("Toast", cfg.Message);
            return new Dialog();
        }

        // The page's busy indicator is Forms' loading overlay.
        public void ShowLoading(string title = null)
        {
            // The title is ignored and no text is shown, unlike Acr.UserDialogs, which shows the
            // title in its loading dialog.
            MainPage.IsBusy = true;
        }

        public void HideLoading()
        {
            MainPage.IsBusy = false;
        }
    }
}
