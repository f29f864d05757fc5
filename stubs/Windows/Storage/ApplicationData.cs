// Stand-in for the phone platform: the app's data store, kept under the folder named by the
// setting WINRT_APPDATA (default: a folder under the user's home).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Windows.Storage
{
    public sealed partial class ApplicationData
    {
        private static ApplicationData current;

        private ApplicationData(string root)
        {
            Directory.CreateDirectory(root);
            RootPath = root;
            LocalSettings = new ApplicationDataContainer(Path.Combine(root, "LocalSettings.json"));
        }

        public static ApplicationData Current
        {
            get
            {
                var root = Environment.GetEnvironmentVariable("WINRT_APPDATA");
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".winrt-appdata");
                }
                root = Path.GetFullPath(root);
                // Each change of WINRT_APPDATA makes a new store with its own LocalSettings,
                // whereas on the platform Current is one fixed store for the app.
                if (current == null || current.RootPath != root)
                {
                    current = new ApplicationData(root);
                }
                return current;
            }
        }

        internal string RootPath { get; private set; }

        public ApplicationDataContainer LocalSettings { get; private set; }
    }

    public sealed class ApplicationDataContainer
    {
        public ApplicationDataContainer(string file)
        {
            Values = new ApplicationDataContainerSettings(file);
        }

        public IDictionary<string, object> Values { get; private set; }
    }

    /// <summary>
    /// Each value is written to the settings file as it is set, with its type, so it reads back
    /// as the same type.
    /// </summary>
    public sealed class ApplicationDataContainerSettings : IDictionary<string, object>
    {
        private readonly string file;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal ApplicationDataContainerSettings(string file)
        {
            this.file = file;
            if (File.Exists(file))
            {
                var stored = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file));
                foreach (var pair in stored)
                {
                    var type = Type.GetType(pair.Value[0]);
                    values[pair.Key] = TypeDescriptor.GetConverter(type).ConvertFromInvariantString(pair.Value[1]);
                }
            }
        }

        private void Save()
        {
            var stored = values.ToDictionary(
                pair => pair.Key,
                pair => new[] { pair.Value.GetType().FullName, TypeDescriptor.GetConverter(pair.Value.GetType()).ConvertToInvariantString(pair.Value) });
            File.WriteAllText(file, JsonSerializer.Serialize(stored));
        }

        public object this[string key]
        {
            get { object value; return values.TryGetValue(key, out value) ? value : null; }
            set
            {
                // This stub keeps any non-null value, of any type or size, whereas the platform
                // throws for a type its settings cannot hold and for a setting over its size
                // limit.
                if (value == null) { values.Remove(key); } else { values[key] = value; }
                Save();
            }
        }

        public void Add(string key, object value) { values.Add(key, value); Save(); }
        public bool Remove(string key) { var removed = values.Remove(key); Save(); return removed; }
        public void Clear() { values.Clear(); Save(); }
        public bool ContainsKey(string key) { return values.ContainsKey(key); }
        public bool TryGetValue(string key, out object value) { return values.TryGetValue(key, out value); }
        public ICollection<string> Keys { get { return values.Keys; } }
        public ICollection<object> Values { get { return values.Values; } }
        public int Count { get { return values.Count; } }
        public bool IsReadOnly { get { return false; } }
        public void Add(KeyValuePair<string, object> item) { Add(item.Key, item.Value); }
        public bool Contains(KeyValuePair<string, object> item) { return ((ICollection<KeyValuePair<string, object>>)values).Contains(item); }
        public void CopyTo(KeyValuePair<string, object>[] array, int arrayIndex) { ((ICollection<KeyValuePair<string, object>>)values).CopyTo(array, arrayIndex); }
        public bool Remove(KeyValuePair<string, object> item) { return Remove(item.Key); }
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() { return values.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return values.GetEnumerator(); }
    }
}
