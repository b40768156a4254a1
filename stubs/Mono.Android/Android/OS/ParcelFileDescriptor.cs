// Stands in for Android.OS.ParcelFileDescriptor (Mono.Android): an open file, kept by its path.
using System.IO;

namespace Android.OS
{
    /// <summary>
    /// The mode is ignored and Close does nothing; no file handle is held.
    /// </summary>
    public sealed class ParcelFileDescriptor : Java.Lang.Object
    {
        ParcelFileDescriptor(string path)
        {
            Path = path;
        }

        internal string Path { get; }

        public static ParcelFileDescriptor Open(Java.IO.File file, ParcelFileMode mode)
        {
            if (!File.Exists(file.Path))
                throw new FileNotFoundException(file.Path);
            return new ParcelFileDescriptor(file.Path);
        }

        public void Close()
        {
        }
    }

    public enum ParcelFileMode
    {
        ReadOnly = 268435456,
        WriteOnly = 536870912,
        ReadWrite = 805306368,
    }
}
