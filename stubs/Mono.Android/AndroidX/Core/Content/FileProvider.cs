// Stands in for AndroidX.Core.Content.FileProvider and ContextCompat (AndroidX Core): a content uri for a file of the
// app, named by the provider's authority and the file's path.
using Android.Content;
using Android.Content.PM;

namespace AndroidX.Core.Content
{
    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) =>
            Android.Net.Uri.Parse("content://" + authority + "/" + string.Join("/", System.Array.ConvertAll(file.Path.TrimStart('/').Split('/'), System.Uri.EscapeDataString)));
    }

    public class ContextCompat : Java.Lang.Object
    {
        public static Permission CheckSelfPermission(Context context, string permission) => context.CheckSelfPermission(permission);
    }
}
