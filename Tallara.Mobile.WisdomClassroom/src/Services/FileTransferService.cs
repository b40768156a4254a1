/*
 * Moves files over HTTP, with the access token sent as a cookie. Download streams a response into
 * its own folder under the app cache and reports progress for each chunk. Unless the file is
 * temporary, it then hands the file to document storage under its URL and returns the stored path.
 * Upload posts a file as a multipart form and returns the response text. Each call makes and
 * disposes its own HttpClient, and any failure surfaces as an exception from the awaited call.
 */
using Tallara.Mobile.Services;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Tallara.Mobile.WisdomClassroom.Services
{
    /// <summary>
    /// 基于 HTTP 的文件传输服务
    /// </summary>
    class FileTransferService : IFileTransferService
    {
        readonly IEnvironmentService EnvironmentService;
        readonly IDocumentStorageService DocumentStorageService;

        public FileTransferService(IEnvironmentService environmentService, IDocumentStorageService documentStorageService)
        {
            EnvironmentService = environmentService;
            DocumentStorageService = documentStorageService;
        }

        /// <summary>
        /// Downloads into the cache folder; a kept (not temporary) file is then moved into the
        /// document storage under its URL, where the remote-file opener looks it up.
        /// </summary>
        public async Task<DownLoadOutput> Download(DownloadInput input, FileTransferProgressNotify notifyCallback, string accessToken, CancellationToken cancellationToken)
        {
            // The name comes from the URL's path, without query or fragment; a URL ending in "/"
            // gives an empty name.
            var fileName = Path.GetFileName(new Uri(input.Url).LocalPath);
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Path.GetRandomFileName();
            }
            // A new GUID folder for each download keeps two files with the same name from
            // overwriting each other.
            var folder = Path.Combine(EnvironmentService.AppCacheRootPath, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var filePath = Path.Combine(folder, fileName);

            long length;
            using (var client = CreateClient(accessToken))
            using (var response = await client.GetAsync(input.Url, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
            {
                // A non-2xx status throws HttpRequestException here, before any file is created.
                response.EnsureSuccessStatusCode();
                // With no Content-Length the total is -1, and progress then reports 0 percent
                // until the final call.
                long total = response.Content.Headers.ContentLength ?? -1;
                using (var source = await response.Content.ReadAsStreamAsync(cancellationToken))
                using (var target = File.Create(filePath))
                {
                    length = await CopyAsync(source, target, total, notifyCallback, cancellationToken);
                }
            }

            if (!input.IsTempFile)
            {
                // The returned path replaces filePath. When storage puts the file elsewhere, the
                // cache folder with its copy is deleted; when it keeps this path, the folder must
                // stay.
                var savedPath = DocumentStorageService.Save(input.Url, filePath);
                if (savedPath != filePath)
                {
                    Directory.Delete(folder, true);
                }
                filePath = savedPath;
            }
            // The last report uses the bytes actually copied as both current and total, whatever
            // the header said.
            notifyCallback?.Invoke(new FileTransferProgressInfo { CurrentLength = length, TotalLength = length, Percentage = 100, IsCompleted = true });

            return new DownLoadOutput { IsTempFile = input.IsTempFile, Length = length, SaveFilePath = filePath, Url = input.Url };
        }

        /// <summary>
        /// Posts the file as a multipart form to the receiving URL; the response text is the
        /// server's handle of the file.
        /// </summary>
        public async Task<UploadOutput> Upload(UploadInput input, FileTransferProgressNotify notifyCallback, string accessToken, CancellationToken cancellationToken)
        {
            string fileHandle;
            long length;
            using (var client = CreateClient(accessToken))
            using (var file = File.OpenRead(input.SourceFilePath))
            using (var form = new MultipartFormDataContent())
            {
                // The length is read before sending; Upload reports progress only once, after the
                // server has answered.
                length = file.Length;
                // The server receives the file in the form field "file", under its original file
                // name.
                form.Add(new StreamContent(file), "file", Path.GetFileName(input.SourceFilePath));
                using (var response = await client.PostAsync(input.ReceiveUrl, form, cancellationToken))
                {
                    response.EnsureSuccessStatusCode();
                    fileHandle = await response.Content.ReadAsStringAsync(cancellationToken);
                }
            }
            notifyCallback?.Invoke(new FileTransferProgressInfo { CurrentLength = length, TotalLength = length, Percentage = 100, IsCompleted = true });

            // The source is deleted only after a successful response, because any failure before
            // this point has already thrown.
            if (input.IsDeleteSourceFile)
            {
                File.Delete(input.SourceFilePath);
            }
            return new UploadOutput { FileHandle = fileHandle, IsDeleteSourceFile = input.IsDeleteSourceFile, ReceiveUrl = input.ReceiveUrl, SourceFilePath = input.SourceFilePath };
        }

        /// <summary>
        /// Each caller disposes the client with using, so no connection outlives the call.
        /// </summary>
        static HttpClient CreateClient(string accessToken)
        {
            var client = new HttpClient();
            if (!string.IsNullOrEmpty(accessToken))
            {
                // The platform reads the access token from the TOKEN cookie.
                client.DefaultRequestHeaders.Add("Cookie", "TOKEN=" + accessToken);
            }
            return client;
        }

        static async Task<long> CopyAsync(Stream source, Stream target, long total, FileTransferProgressNotify notifyCallback, CancellationToken cancellationToken)
        {
            // The file is copied in 80 KB chunks.
            var buffer = new byte[81920];
            long current = 0;
            int read;
            while ((read = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
            {
                await target.WriteAsync(buffer, 0, read, cancellationToken);
                current += read;
                // Progress is reported after every chunk. For example, with a total of 200,000 the
                // first 81,920 bytes give 40.96 percent.
                notifyCallback?.Invoke(new FileTransferProgressInfo { CurrentLength = current, TotalLength = total, Percentage = total > 0 ? current * 100.0 / total : 0 });
            }
            // Returns the bytes copied, which can differ from the Content-Length total.
            return current;
        }
    }
}
