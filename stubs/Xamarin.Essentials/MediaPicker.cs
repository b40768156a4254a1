// Stands in for Xamarin.Essentials MediaPicker, FilePicker and FileResult: the picker stays open until a person (a test or the launcher) answers it through PickerScreen.
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FileResult
    {
        public FileResult(string fullPath, string contentType = null)
        {
            FullPath = fullPath;
            ContentType = contentType;
        }

        public string FullPath { get; }

        public string FileName => Path.GetFileName(FullPath);

        public string ContentType { get; }

        public Task<Stream> OpenReadAsync()
        {
            return Task.FromResult<Stream>(File.OpenRead(FullPath));
        }
    }

    public class MediaPickerOptions
    {
        public string Title { get; set; }
    }

    /// <summary>
    /// The picker screen on the stand-in device: Pending names the open request ("PickPhoto",
    /// "CapturePhoto", "PickVideo", "CaptureVideo", "PickFile"), Answer picks a file (null cancels).
    /// </summary>
    public static class PickerScreen
    {
        private static TaskCompletionSource<FileResult> current;

        public static string Pending { get; private set; }

        public static void Answer(FileResult result)
        {
            var request = current;
            current = null;
            Pending = null;
            request?.TrySetResult(result);
        }

        internal static Task<FileResult> Open(string name)
        {
            Answer(null);
            current = new TaskCompletionSource<FileResult>(TaskCreationOptions.RunContinuationsAsynchronously);
            Pending = name;
            return current.Task;
        }
    }

    public static class MediaPicker
    {
        public static bool IsCaptureSupported => true;

        public static Task<FileResult> PickPhotoAsync() => PickerScreen.Open("PickPhoto");

        public static Task<FileResult> CapturePhotoAsync() => PickerScreen.Open("CapturePhoto");

        public static Task<FileResult> PickVideoAsync() => PickerScreen.Open("PickVideo");

        public static Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => PickerScreen.Open("CaptureVideo");
    }

    public static class FilePicker
    {
        public static Task<FileResult> PickAsync() => PickerScreen.Open("PickFile");
    }
}
