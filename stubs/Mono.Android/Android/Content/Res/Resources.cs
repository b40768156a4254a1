// Stands in for Android.Content.Res.Resources, Configuration and AssetManager (Mono.Android): strings and drawables by
// the ids of the app's Resource designer class; assets are the files of the head's Assets folder.
using System;
using System.IO;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        readonly Android.StandIn.AndroidDevice device;

        internal Resources(Android.StandIn.AndroidDevice device)
        {
            this.device = device;
        }

        public Configuration Configuration { get; } = new Configuration();

        public AssetManager Assets => device.Assets;

        public DisplayMetrics DisplayMetrics => device.DisplayMetrics;

        /// <summary>The head's Resources/values/*.xml string of that name; the name itself when the head has none.</summary>
        public string GetString(int id) => device.ResourceString(device.ResourceName("string", id) ?? throw new NotFoundException(id.ToString()));

        public string GetString(int id, params Java.Lang.Object[] formatArgs) => GetString(id);

        public Drawable GetDrawable(int id) => new Drawable { Name = device.ResourceName("drawable", id) ?? throw new NotFoundException(id.ToString()) };

        public Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);

        public sealed class Theme : Java.Lang.Object
        {
        }

        public sealed class NotFoundException : Android.Util.AndroidException
        {
            public NotFoundException(string name) : base("Resource not found: " + name)
            {
            }
        }
    }

    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public float FontScale { get; set; } = 1;
    }

    public enum Orientation
    {
        Undefined = 0,
        Portrait = 1,
        Landscape = 2,
    }

    public sealed class AssetManager : Java.Lang.Object
    {
        readonly string root;

        internal AssetManager(string root)
        {
            this.root = root;
        }

        /// <summary>Opens a file of the head's Assets folder; a missing asset throws like the OS (Java.IO.FileNotFoundException).</summary>
        public Stream Open(string fileName)
        {
            var path = Path.Combine(root, fileName);
            if (!File.Exists(path))
                throw new FileNotFoundException(fileName);
            return File.OpenRead(path);
        }

        public Stream Open(string fileName, Access accessMode) => Open(fileName);

        public string[] List(string path)
        {
            var dir = Path.Combine(root, path ?? "");
            if (!Directory.Exists(dir))
                return Array.Empty<string>();
            return Array.ConvertAll(Directory.GetFileSystemEntries(dir), Path.GetFileName);
        }
    }

    public enum Access
    {
        Unknown = 0,
        Random = 1,
        Streaming = 2,
        Buffer = 3,
    }
}
