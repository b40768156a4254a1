using Xamarin.Essentials;

namespace Tallara.Mobile.Services
{
    /// <summary>
    /// Opens a local file with another app of the device.
    /// </summary>
    public class LocalFileOpener : ILocalFileOpener
    {
        public void Open(string filePath)
        {
            Launcher.OpenAsync(new OpenFileRequest { File = new ReadOnlyFile(filePath) });
        }
    }
}
