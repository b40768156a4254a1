/*
 * Runs one remote-file download at a time. Open records the request, makes a fresh token, shows
 * the dialog and hands the download to the subclass. The subclass must end each download with
 * FinishDownload, which hides the dialog, drops the token, opens the stored file and calls back.
 * Cancel only reaches the token that Open made last.
 */
using Tallara.Mobile.Core.Dependency;
using System;

namespace Tallara.Mobile.Services
{
    public class OpenRemoteFileRequest
    {
        public string Url { get; set; }

        public string FileDisplayName { get; set; }

        /// <summary>
        /// Called with the stored file, or with null when the download failed or was cancelled.
        /// </summary>
        public Action<IDocumentEntity> FinishCallback { get; set; }
    }

    /// <summary>
    /// Downloads a remote file while the platform shows its progress dialog, then opens it.
    /// </summary>
    public abstract class RemoteFileService : IRemoteFileService
    {
        private readonly CancellationTokenService TokenService = new CancellationTokenService();

        private CancellationTokenService.Token CurrentToken;

        protected OpenRemoteFileRequest CurrentOpenRemoteFileRequest { get; private set; }

        /// <summary>
        /// Implementations report through UpdateProgress, and must call FinishDownload once, with
        /// null on failure or cancel.
        /// </summary>
        protected abstract void DownloadFile(OpenRemoteFileRequest request, CancellationTokenService.Token token);

        protected abstract void ShowDownloadDialog();

        protected abstract void HideDownloadDialog();

        protected abstract void UpdateProgress(long current, long total, double percentage);

        public void Open(OpenRemoteFileRequest request)
        {
            CurrentOpenRemoteFileRequest = request;
            // Open replaces any earlier token, so Cancel afterwards reaches only this download.
            CurrentToken = TokenService.Create();
            ShowDownloadDialog();
            DownloadFile(request, CurrentToken);
        }

        public void Cancel()
        {
            // Does nothing when no download is running, because FinishDownload sets the token to
            // null.
            CurrentToken?.Cancel();
        }

        protected void FinishDownload(OpenRemoteFileRequest request, IDocumentEntity entity)
        {
            // The dialog and token are cleared before the callback runs, so a callback that calls
            // Open again keeps its new token.
            HideDownloadDialog();
            CurrentToken?.Dispose();
            CurrentToken = null;
            if (entity != null)
            {
                // The file is opened only for a stored entity; on null, only the callback runs.
                DependencyResolver.Resolve<ILocalFileOpener>().Open(entity.FilePath);
            }
            request.FinishCallback?.Invoke(entity);
        }
    }
}
