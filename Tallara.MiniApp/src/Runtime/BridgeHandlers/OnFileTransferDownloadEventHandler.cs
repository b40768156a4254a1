/*
 * Serves file download, upload and cancel bridge events on top of the file transfer service.
 * Progress is reported to the web side as FileTransferProgressNotify app events tagged with the
 * caller's TaskId. Each transfer creates a cancellation token item labelled with that TaskId and
 * disposes it when the call ends, and FileTransferCancelTask looks items up by the same id to
 * cancel them. Paths go through the temp file manager: the upload source with Get, the download
 * result with Add. The small input and output classes add TaskId to the service's own types so
 * that replies and notifications can be matched to requests.
 */
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Tallara.MiniApp.Runtime;
using System;
using System.Threading.Tasks;

namespace Tallara.MiniApp.Runtime.BridgeHandlers
{
    public class OnFileTransferDownloadEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "FileTransferDownload";
        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            IMiniappTempFileManager miniappTempFileManager = context.Resolve<IMiniappTempFileManager>();
            IMiniappAuthenticationService miniappAuthenticationService = context.Resolve<IMiniappAuthenticationService>();
            IFileTransferService fileTransferService = context.Resolve<IFileTransferService>();
            ICancellationTokenService cancellationTokenService = context.Resolve<ICancellationTokenService>();
            var input = Decode<FileTransferDownloadInput>(content);
            try
            {
                // Before starting, cancels any item still registered under the same TaskId; upload
                // does not do this.
                var item=cancellationTokenService.Get(input.TaskId);
                item?.Cancel();
                // The using block disposes the token item when the download finishes or throws.
                using (var tokenItem= cancellationTokenService.Create())
                {
                    // The cancel handler looks items up by this same TaskId.
                    tokenItem.UserTaskId = input.TaskId;
                    var output = await fileTransferService.Download(input, (progressInfo) => {
                        // Can fire many times during one transfer; a null BridgeBus drops the
                        // notification instead of throwing.
                        context.BridgeBus?.SendAppEventMessage("FileTransferProgressNotify", new FileTransferProgressInfoOutput() { TaskId=input.TaskId, Progress = progressInfo });
                    }, miniappAuthenticationService.GetAccessToken(),tokenItem.Get());
                    // Only SaveFilePath is translated through Add; Url and the other fields pass
                    // through unchanged.
                    Success(context, callbackId, new FileTransferDownloadOutput()
                    {
                        IsTempFile = output.IsTempFile,
                        Length = output.Length,
                        SaveFilePath = miniappTempFileManager.Add(output.SaveFilePath),
                        Url = output.Url,
                        TaskId=input.TaskId
                    });
                }
            }
            catch(Exception ex)
            {
                // Any exception from the transfer is reported by its message.
                Fail(context, callbackId, ex.Message);
            }
        }
    }
    public class OnFileTransferUploadEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "FileTransferUpload";
        public override async Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            IMiniappTempFileManager miniappTempFileManager = context.Resolve<IMiniappTempFileManager>();
            IMiniappAuthenticationService miniappAuthenticationService = context.Resolve<IMiniappAuthenticationService>();
            IFileTransferService fileTransferService = context.Resolve<IFileTransferService>();
            ICancellationTokenService cancellationTokenService= context.Resolve<ICancellationTokenService>();
            var input = Decode<FileTransferUploadInput>(content);
            try
            {
                using (var tokenItem = cancellationTokenService.Create())
                {
                    tokenItem.UserTaskId = input.TaskId;
                    var cts = tokenItem.Get();
                    // The incoming value is replaced by the real path before the service reads it;
                    // the reply's SourceFilePath is the service's own value, not passed back
                    // through Add.
                    input.SourceFilePath = miniappTempFileManager.Get(input.SourceFilePath);
                    var output = await fileTransferService.Upload(input, (progressInfo) =>
                    {
                        context.BridgeBus?.SendAppEventMessage("FileTransferProgressNotify", new FileTransferProgressInfoOutput() { TaskId = input.TaskId, Progress = progressInfo });
                    }, miniappAuthenticationService.GetAccessToken(), cts);

                    Success(context, callbackId, new FileTransferUploadOutput()
                    {
                        FileHandle = output.FileHandle,
                        IsDeleteSourceFile = output.IsDeleteSourceFile,
                        ReceiveUrl = output.ReceiveUrl,
                        SourceFilePath = output.SourceFilePath,
                        TaskId=input.TaskId
                    });
                }

                
            }catch(Exception ex)
            {
                Fail(context, callbackId, ex.Message);
            }
        }
    }
    /// <summary>
    /// Download request extended with the caller's TaskId, which tags progress events and the
    /// reply.
    /// </summary>
    public class FileTransferDownloadInput : Tallara.Mobile.Services.DownloadInput
    {
        public string TaskId { get; set; }
    }
    public class FileTransferUploadInput : Tallara.Mobile.Services.UploadInput
    {
        public string TaskId { get; set; }
    }
    public class FileTransferDownloadOutput : Tallara.Mobile.Services.DownLoadOutput
    {
        public string TaskId { get; set; }
    }
    public class FileTransferUploadOutput : Tallara.Mobile.Services.UploadOutput
    {
        public string TaskId { get; set; }
    }
    /// <summary>
    /// Body of each FileTransferProgressNotify event, pairing the service's progress data with the
    /// request's TaskId.
    /// </summary>
    public class FileTransferProgressInfoOutput
    {
        public string TaskId { get; set; }
        public Tallara.Mobile.Services.FileTransferProgressInfo Progress { get; set; }
    }
    /// <summary>
    /// Cancels a running download or upload by its TaskId.
    /// </summary>
    public class OnFileTransferCancelTaskEventHandler : BridgeEventHandlerBase
    {
        public override string EventName => "FileTransferCancelTask";
        public override Task HandleEvent(IMiniappContext context, string content, string callbackId)
        {
            try
            {
                ICancellationTokenService cancellationTokenService = context.Resolve<ICancellationTokenService>();
                // Content is the bare TaskId string, not JSON.
                string TaskId = content;
                var item=cancellationTokenService.Get(TaskId);
                // An unknown or finished TaskId is not an error: nothing is cancelled, and the id
                // is still echoed back as success.
                item?.Cancel();
                Success(context, callbackId, TaskId);
            }catch(Exception ex)
            {
                Fail(context, callbackId, ex.Message);
            }
            return Task.CompletedTask;
        }
    }
}
