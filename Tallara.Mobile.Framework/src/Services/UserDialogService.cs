/*
 * Thin layer over Acr.UserDialogs for action sheets, alerts, loading indicators and toasts.
 * Showing and hiding the loading indicator are posted to the main thread, so those calls return
 * before the indicator changes and can be made from any thread. The other methods call the library
 * directly on the caller's thread. Toasts default to three seconds at the bottom of the screen,
 * and each non-default type gets its own background and text colours.
 */
using System;
using System.Collections.Generic;
using Color = System.Drawing.Color;
using System.Linq;
using Tallara.Mobile.Core.Dependency;
using Xamarin.Forms;
using Xamlib = Xamarin.Forms.Color;

namespace Tallara.Mobile.Services
{
    public class UserDialogService : ISingletonDependency, IUserDialogService
    {
        public void ActionSheet(string title, string message, IDictionary<string, Action> options, Action cancelAction = null)
        {
            var config = new Acr.UserDialogs.ActionSheetConfig()
            {
                UseBottomSheet = true,
                Title = title,
                Message = message,
                Options = options.Select(m => new Acr.UserDialogs.ActionSheetOption(m.Key, m.Value)).ToList()
            };
            // With no cancelAction the sheet gets no cancel button; the cancel caption is fixed
            // text, not taken from a parameter.
            if (cancelAction != null)
            {
                config.SetCancel("取消", cancelAction);
            }
            Acr.UserDialogs.UserDialogs.Instance.ActionSheet(config);
        }

        public IDisposable Alert(string message, string title = null, string okText = "确定")
        {
            // Returns the library's IDisposable unchanged, so the caller decides whether to keep
            // it.
            return Acr.UserDialogs.UserDialogs.Instance.Alert(message, title, okText);
        }

        public void HideLoading()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            });
        }

        public void ShowLoading(string title = null)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Acr.UserDialogs.UserDialogs.Instance.ShowLoading(title);
            });
        }

        public IDisposable Toast(string message, ToastType type = ToastType.Default, TimeSpan? dismissTimer = null)
        {
            // A null timer means three seconds, while an explicit TimeSpan.Zero is passed through
            // as it is.
            if (!dismissTimer.HasValue)
            {
                dismissTimer = TimeSpan.FromSeconds(3);
            }

            var toastConfig = new Acr.UserDialogs.ToastConfig(message)
            {
                Duration = dismissTimer.Value,
                Position = Acr.UserDialogs.ToastPosition.Bottom
            };
            // ToastType.Default, and any type not listed, keeps the library's default colours.
            switch (type)
            {
                case ToastType.Success:
                    // Hex colours are parsed as Xamarin.Forms colours and cast to
                    // System.Drawing.Color, the type the toast config takes.
                    toastConfig.BackgroundColor = (Color)Xamlib.FromHex("#28a745");
                    toastConfig.MessageTextColor = (Color)Xamlib.FromHex("#ffffff");
                    break;
                case ToastType.Danger:
                    toastConfig.BackgroundColor = (Color)Xamlib.FromHex("#dc3545");
                    toastConfig.MessageTextColor = (Color)Xamlib.FromHex("#ffffff");
                    break;
                case ToastType.Warning:
                    toastConfig.BackgroundColor = (Color)Xamlib.FromHex("#ffc107");
                    toastConfig.MessageTextColor = (Color)Xamlib.FromHex("#212529");
                    break;
                case ToastType.Info:
                    toastConfig.BackgroundColor = (Color)Xamlib.FromHex("#17a2b8");
                    toastConfig.MessageTextColor = (Color)Xamlib.FromHex("#ffffff");
                    break;
            }
            return Acr.UserDialogs.UserDialogs.Instance.Toast(toastConfig);
        }
    }
}
