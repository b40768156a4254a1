// Stands in for the shared preferences behind Android.Content.ISharedPreferences (Mono.Android): named values kept in a
// file under the device's data folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;

namespace Android.StandIn
{
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string path;
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public SharedPreferences(string path)
        {
            this.path = path;
            if (File.Exists(path))
                foreach (var line in File.ReadAllLines(path))
                {
                    var i = line.IndexOf('=');
                    if (i > 0)
                        values[System.Uri.UnescapeDataString(line.Substring(0, i))] = System.Uri.UnescapeDataString(line.Substring(i + 1));
                }
        }

        string Get(string key) { lock (values) return values.TryGetValue(key, out var v) ? v : null; }

        ISharedPreferencesEditor Set(string key, string value) { lock (values) values[key] = value; return this; }

        public string GetString(string key, string defValue) => Get(key) ?? defValue;
        public bool GetBoolean(string key, bool defValue) => bool.TryParse(Get(key), out var v) ? v : defValue;
        public int GetInt(string key, int defValue) => int.TryParse(Get(key), out var v) ? v : defValue;
        public long GetLong(string key, long defValue) => long.TryParse(Get(key), out var v) ? v : defValue;
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        public ISharedPreferencesEditor Edit() => this;
        public ISharedPreferencesEditor PutString(string key, string value) => Set(key, value);
        public ISharedPreferencesEditor PutBoolean(string key, bool value) => Set(key, value.ToString());
        public ISharedPreferencesEditor PutInt(string key, int value) => Set(key, value.ToString());
        public ISharedPreferencesEditor PutLong(string key, long value) => Set(key, value.ToString());
        public ISharedPreferencesEditor Remove(string key) { lock (values) values.Remove(key); return this; }
        public ISharedPreferencesEditor Clear() { lock (values) values.Clear(); return this; }

        public bool Commit()
        {
            lock (values)
                File.WriteAllLines(path, values.Where(kv => kv.Value != null)
                    .Select(kv => System.Uri.EscapeDataString(kv.Key) + "=" + System.Uri.EscapeDataString(kv.Value)));
            return true;
        }

        public void Apply() => Commit();
    }
}
