// Stands in for Android.OS.Bundle (Mono.Android): a map of named values carried by intents, messages and saved state.
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>
    /// Values are kept as the managed objects that were put in.
    /// </summary>
    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle other)
        {
            if (other != null)
                foreach (var kv in other.Values)
                    Values[kv.Key] = kv.Value;
        }

        public int Size() => Values.Count;

        public bool ContainsKey(string key) => Values.ContainsKey(key);

        public void Remove(string key) => Values.Remove(key);

        public void Clear() => Values.Clear();

        /// <summary>
        /// Strings, numbers, booleans and lists are not Java.Lang.Object here, so this gives null
        /// for them, where Android returns them boxed.
        /// </summary>
        public Java.Lang.Object Get(string key) => Values.TryGetValue(key, out var v) ? v as Java.Lang.Object : null;

        public void PutString(string key, string value) => Values[key] = value;

        public string GetString(string key) => Values.TryGetValue(key, out var v) ? v as string : null;

        public string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;

        public void PutInt(string key, int value) => Values[key] = value;

        public int GetInt(string key) => GetInt(key, 0);

        public int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

        public void PutLong(string key, long value) => Values[key] = value;

        public long GetLong(string key, long defaultValue = 0) => Values.TryGetValue(key, out var v) && v is long l ? l : defaultValue;

        public void PutBoolean(string key, bool value) => Values[key] = value;

        public bool GetBoolean(string key) => GetBoolean(key, false);

        public bool GetBoolean(string key, bool defaultValue) => Values.TryGetValue(key, out var v) && v is bool b ? b : defaultValue;

        public void PutStringArrayList(string key, IList<string> value) => Values[key] = value == null ? null : new List<string>(value);

        public IList<string> GetStringArrayList(string key) => Values.TryGetValue(key, out var v) ? v as IList<string> : null;
    }
}
