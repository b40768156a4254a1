// Stands in for Xamarin.Essentials.FileSystem and SecureStorage: both under the app data folder the host gives Platform.Init.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory => Directory.CreateDirectory(Path.Combine(Platform.GetAppDataFolder(), "files")).FullName;

        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(Platform.GetAppDataFolder(), "cache")).FullName;
    }

    /// <summary>
    /// Values are stored as plain JSON, unlike Xamarin.Essentials, which encrypts them with a key
    /// from the Android KeyStore before saving them in shared preferences.
    /// </summary>
    public static class SecureStorage
    {
        private static readonly object Lock = new object();

        private static string StoreFile => Path.Combine(Directory.CreateDirectory(Path.Combine(Platform.GetAppDataFolder(), "shared_prefs")).FullName, "xamarinessentials.json");

        private static Dictionary<string, string> Load()
        {
            return File.Exists(StoreFile)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(StoreFile))
                : new Dictionary<string, string>();
        }

        private static void Save(Dictionary<string, string> values)
        {
            File.WriteAllText(StoreFile, JsonSerializer.Serialize(values));
        }

        public static Task<string> GetAsync(string key)
        {
            lock (Lock)
            {
                return Task.FromResult(Load().TryGetValue(key, out var value) ? value : null);
            }
        }

        public static Task SetAsync(string key, string value)
        {
            lock (Lock)
            {
                var values = Load();
                values[key] = value;
                Save(values);
            }
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            lock (Lock)
            {
                var values = Load();
                var removed = values.Remove(key);
                Save(values);
                return removed;
            }
        }

        public static void RemoveAll()
        {
            lock (Lock)
            {
                Save(new Dictionary<string, string>());
            }
        }
    }
}
