/*
 * Downloads a remote file on Android while a full-screen progress dialog is shown over the top
 * activity. ShowDownloadDialog records that activity in CurrentContext, which DownloadFile,
 * UpdateProgress and HideDownloadDialog then use to run UI work on its main thread. DownloadFile
 * runs the transfer on a thread-pool task and feeds progress into the dialog. Every outcome ends
 * in FinishDownload: with the cached file when the transfer reported completion, otherwise with
 * null. The dialog's cancel button calls Cancel.
 */
using Android.App;
using Tallara.Mobile.Core.Dependency;
using Plugin.SimpleAudioPlayer;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.RemoteFile
{
    public class RemoteFileServiceForAndroid : Mobile.Services.RemoteFileService
    {

        /// <summary>
        /// The open dialog. It is replaced on each ShowDownloadDialog, disposed on hide, and
        /// touched only on the UI thread.
        /// </summary>
        private global::Android.App.Dialog CurrentDialog;

        /// <summary>
        /// Activity captured when the dialog is shown. It stays set after hiding, so later toasts
        /// and progress updates still target it.
        /// </summary>
        private global::Android.App.Activity CurrentContext;

        protected override void DownloadFile(Mobile.Services.OpenRemoteFileRequest request, Mobile.Services.CancellationTokenService.Token takenSource)
        {
            var FileTransferService = DependencyResolver.Resolve<Mobile.Services.IFileTransferService>();
            var MiniappAuthenticationService = DependencyResolver.Resolve<Mobile.Services.IMiniappAuthenticationService>();
            var documentStorageService = DependencyResolver.Resolve<Mobile.Services.IDocumentStorageService>();

            Task.Run(async () =>
            {
                // Set only by a progress report that says the transfer completed. If Download
                // returns without such a report, the download counts as failed and FinishDownload
                // gets null.
                var isCompleted = false;
                var cancellationToken = takenSource.Get();
                try
                {
                    await FileTransferService.Download(
                                new Mobile.Services.DownloadInput
                                {
                                    IsTempFile = false,
                                    Url = request.Url
                                },
                                progressInfo =>
                                {
                                    UpdateProgress(progressInfo.CurrentLength, progressInfo.TotalLength, progressInfo.Percentage);
                                    if (progressInfo.IsCompleted)
                                    {
                                        isCompleted = true;
                                    }
                                },
                                MiniappAuthenticationService.GetAccessToken(),
                                cancellationToken
                            );

                    if (isCompleted)
                    {
                        // The stored file is looked up by the same URL that was downloaded.
                        var cacheFile = documentStorageService.Get(request.Url);
                        FinishDownload(request, cacheFile);
                    }
                    else
                    {
                        FinishDownload(request, null);
                    }
                }
                catch (OperationCanceledException)
                {
                    // Toasts need the UI thread, so they go through the recorded activity. With no
                    // activity recorded, the toast is skipped but FinishDownload still runs.
                    CurrentContext?.RunOnUiThread(() =>
                    {
                        global::Android.Widget.Toast.MakeText(CurrentContext, "已取消", global::Android.Widget.ToastLength.Short).Show();
                    });
                    FinishDownload(request, null);
                }
                catch (Exception ex)
                {
                    System.TallaraConsole.WriteLine(ex.Message);
                    CurrentContext?.RunOnUiThread(() =>
                    {
                        global::Android.Widget.Toast.MakeText(CurrentContext, "下载出错", global::Android.Widget.ToastLength.Short).Show();
                    });
                    FinishDownload(request, null);
                }


            });

        }

        protected override void ShowDownloadDialog()
        {
            // Must run before the other UI methods: they do nothing while CurrentContext is null.
            CurrentContext = AndroidCurrentTopActivity.Current;

            CurrentContext.RunOnUiThread(() =>
            {
                // A dialog left from an earlier download is dismissed and disposed before the new
                // one is built.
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

        protected override void HideDownloadDialog()
        {
            if (CurrentContext != null)
            {
                CurrentContext.RunOnUiThread(() =>
                {
                    if (CurrentDialog != null)
                    {
                        CurrentDialog.Dismiss();
                        CurrentDialog.Dispose();
                        CurrentDialog = null;
                    }
                });
            }
        }

        /// <summary>
        /// Floors the percentage before switching threads, so 42.7 shows as 42 and the label reads
        /// 42%. The bar's maximum is 100, so the value maps directly. The update is dropped when no
        /// dialog is open.
        /// </summary>
        protected override void UpdateProgress(long current, long total, double percentage)
        {
            var floorProgress = (int)Math.Floor(percentage);
            if (CurrentContext != null)
            {
                CurrentContext.RunOnUiThread(() =>
                {
                    if (CurrentDialog != null)
                    {
                        var progressBar = CurrentDialog.FindViewById<global::Android.Widget.ProgressBar>(Resource.Id.fileDownloadProgress);
                        progressBar.Progress = floorProgress;

                        var text = CurrentDialog.FindViewById<global::Android.Widget.TextView>(Resource.Id.fileDownloadProgressDisplay);
                        text.Text = $"已完成 {floorProgress}%";
                    }
                });
            }
        }

        /// <summary>
        /// Builds a non-cancelable dialog from the download layout. It is shown, then its window
        /// gets a white background and a layout filling the screen (-1 is match-parent in both
        /// directions). The bar runs from 0 to 100, the label starts at 0%, and the file name comes
        /// from CurrentOpenRemoteFileRequest. The cancel button calls Cancel.
        /// </summary>
        private global::Android.App.Dialog CreateDialog()
        {
            var dialog = new global::Android.App.Dialog(CurrentContext);
            dialog.SetContentView(Resource.Layout.remote_file_download_layout);
            dialog.SetCancelable(false);
            dialog.Show();
            dialog.Window.SetBackgroundDrawable(new global::Android.Graphics.Drawables.ColorDrawable(global::Android.Graphics.Color.White));
            dialog.Window.SetLayout(-1, -1);
            var progressBar = dialog.FindViewById<global::Android.Widget.ProgressBar>(Resource.Id.fileDownloadProgress);
            progressBar.Max = 100;
            var fileNameDisplay = dialog.FindViewById<global::Android.Widget.TextView>(Resource.Id.fileNameDisplay);
            fileNameDisplay.Text = CurrentOpenRemoteFileRequest.FileDisplayName;
            var fileDownloadProgressDisplay = dialog.FindViewById<global::Android.Widget.TextView>(Resource.Id.fileDownloadProgressDisplay);
            fileDownloadProgressDisplay.Text = $"已完成 {0}%";

            var btnCancel = dialog.FindViewById<global::Android.Widget.Button>(Resource.Id.btnCancel);
            btnCancel.Click += (s, e) =>
            {
                Cancel();
            };
            return dialog;
        }

    }
}
