// Stands in for AndroidX.Core.Content.FileProvider (AndroidX Core): a content uri for a file of the
// app, named by the provider's authority and the file's path.
using Android.Content;

namespace AndroidX.Core.Content
{
    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) =>
            Android.Net.Uri.Parse("content://" + authority + "/" + string.Join("/", System.Array.ConvertAll(file.Path.TrimStart('/').Split('/'), System.Uri.EscapeDataString)));
    }
}
