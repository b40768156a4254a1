/*
 * Plain data shapes for file downloads and uploads. Each output repeats its input's fields and
 * adds the results, such as the saved path and length or the file handle, and
 * FileTransferProgressInfo is what a FileTransferProgressNotify callback receives.
 */
namespace Tallara.Mobile.Services
{
    public class DownloadInput
    {
        public string Url { get; set; }

        public bool IsTempFile { get; set; }
    }

    public class DownLoadOutput
    {
        public string Url { get; set; }

        public string SaveFilePath { get; set; }

        public long Length { get; set; }

        public bool IsTempFile { get; set; }
    }

    public class UploadInput
    {
        public string SourceFilePath { get; set; }

        public string ReceiveUrl { get; set; }

        public bool IsDeleteSourceFile { get; set; }
    }

    public class UploadOutput
    {
        public string FileHandle { get; set; }

        public string SourceFilePath { get; set; }

        public string ReceiveUrl { get; set; }

        public bool IsDeleteSourceFile { get; set; }
    }

    public class FileTransferProgressInfo
    {
        public long CurrentLength { get; set; }

        public long TotalLength { get; set; }

        public double Percentage { get; set; }

        public bool IsCompleted { get; set; }
    }

    public delegate void FileTransferProgressNotify(FileTransferProgressInfo progressInfo);
}
