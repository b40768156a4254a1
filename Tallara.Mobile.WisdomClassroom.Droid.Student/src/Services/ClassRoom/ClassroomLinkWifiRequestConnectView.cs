/*
 * Shows a full-screen dialog that cannot be cancelled and asks the user to join the classroom
 * Wi-Fi, showing its name and passphrase. Its buttons open the system Wi-Fi settings, copy the
 * passphrase, ask the owner to check again through OnRetry, or go back by hiding the dialog and
 * calling OnAbort. The dialog is created on the current top activity's UI thread, and IsShowing
 * becomes true only once that has happened.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Tallara.Mobile.Services;
using System;
using Android.Views;
using Android.Content;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    public class ClassroomLinkWifiRequestConnectView : IDisposable
    {
        private Dialog CurrentDialog;

        private Action OnAbort;

        /// <summary>
        /// Receives a callback to call with true when Wi-Fi is connected and false otherwise; the
        /// result toast is posted to the UI thread, so the callback need not run there.
        /// </summary>
        private Action<Action<bool>> OnRetry;

        private ConnectWifiOptions WifiOptions;

        public ClassroomLinkWifiRequestConnectView(Action onAbort, Action<Action<bool>> onRetry)
        {
            OnAbort = onAbort;
            OnRetry = onRetry;
        }

        public bool IsShowing
        {
            get
            {
                return CurrentDialog != null;
            }
        }

        public void Show(ConnectWifiOptions options)
        {
            // The options are replaced even while a dialog is showing, but that dialog keeps its
            // texts; only the copy button reads the new passphrase.
            WifiOptions = options;
            if (!IsShowing)
            {
                Tallara.AndroidCurrentTopActivity.Current.RunOnUiThread(() =>
                {
                    if (CurrentDialog != null)
                    {
                        CurrentDialog.Dismiss();
                        CurrentDialog.Dispose();
                        CurrentDialog = null;
                    }
                    CurrentDialog = CreateDialog();
                    CurrentDialog.Show();
                });
            }
        }

        private Dialog CreateDialog()
        {
            Dialog dialog = new Dialog(Tallara.AndroidCurrentTopActivity.Current);
            dialog.SetContentView(Resource.Layout.request_wifi_layout);
            dialog.SetCancelable(false);
            // The dialog is shown before its window gets a white background and is sized to fill
            // the screen; the caller's Show then shows this same dialog again.
            dialog.Show();
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.White));
            dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            var txtConnectTip = dialog.FindViewById<TextView>(Resource.Id.txtConnectTip);
            txtConnectTip.Text = $"请连接教室wifi“{WifiOptions.Ssid}”";
            var txtConnectPassword = dialog.FindViewById<TextView>(Resource.Id.txtConnectPassword);
            txtConnectPassword.Text = $"密码：{WifiOptions.Passphrase}";

            var btnGoSetting = dialog.FindViewById<Button>(Resource.Id.btnGoSetting);
            btnGoSetting.Click += (object s, EventArgs e) =>
            {
                Tallara.AndroidCurrentTopActivity.Current.StartActivity(new Intent(Android.Provider.Settings.ActionWifiSettings));
            };

            var btnRetry = dialog.FindViewById<Button>(Resource.Id.btnRetry);
            btnRetry.Click += (object s, EventArgs e) =>
            {
                // The checking toast stays up until the retry result arrives and cancels it.
                Toast currentToast = Toast.MakeText(Tallara.AndroidCurrentTopActivity.Current, "正在检查", ToastLength.Long);
                currentToast.Show();
                OnRetry?.Invoke(result =>
                {
                    currentToast.Cancel();
                    Tallara.AndroidCurrentTopActivity.Current.RunOnUiThread(() =>
                    {
                        if (result)
                        {
                            Toast.MakeText(Tallara.AndroidCurrentTopActivity.Current, "wifi已连接，正在进行数据连接", ToastLength.Long).Show();
                        }
                        else
                        {
                            Toast.MakeText(Tallara.AndroidCurrentTopActivity.Current, "wifi连接错误或wifi暂未完成连接", ToastLength.Long).Show();
                        }
                    });
                });
            };

            var btnCopyWifiPassword = dialog.FindViewById<TextView>(Resource.Id.btnCopyWifiPassword);
            btnCopyWifiPassword.Click += (object s, EventArgs e) =>
            {
                if (WifiOptions != null)
                {
                    Xamarin.Essentials.Clipboard.SetTextAsync(WifiOptions.Passphrase);
                    Toast.MakeText(Tallara.AndroidCurrentTopActivity.Current, "密码已复制", ToastLength.Short).Show();
                }
            };

            var btnBack = dialog.FindViewById<ImageView>(Resource.Id.btnBack);
            // Hides the dialog before calling OnAbort, so the dialog is already closing when the
            // owner's abort starts.
            btnBack.Click += (object s, EventArgs e) =>
            {
                Hide();
                OnAbort?.Invoke();
            };

            return dialog;
        }

        public void Hide()
        {
            if (IsShowing)
            {
                // The dialog is cleared only on the UI thread, so IsShowing stays true until this
                // action has run.
                Tallara.AndroidCurrentTopActivity.Current.RunOnUiThread(() =>
                {
                    CurrentDialog.Dismiss();
                    CurrentDialog.Dispose();
                    CurrentDialog = null;
                });
            }
        }

        public void Dispose()
        {
            Hide();
        }
    }
}
