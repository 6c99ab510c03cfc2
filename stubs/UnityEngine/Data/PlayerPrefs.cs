// Stand-in for UnityEngine.PlayerPrefs, kept in PlayerPrefs.json under the persistent data folder (the engine is not rebuilt; see README).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> _g_values;

        static string file
        {
            get { return Path.Combine(Engine.PersistentPath, "PlayerPrefs.json"); }
        }

        static Dictionary<string, JsonElement> values
        {
            get
            {
                if (_g_values != null) return _g_values;
                _g_values = new Dictionary<string, JsonElement>();
                try
                {
                    if (File.Exists(file)) _g_values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)) ?? _g_values;
                }
                catch (JsonException e)
                {
                    Debug.LogWarning("PlayerPrefs file unreadable: " + e.Message);
                }
                return _g_values;
            }
        }

        internal static void reload()
        {
            _g_values = null;
        }

        static void set(string _key, JsonElement _v)
        {
            values[_key] = _v;
            // Each set writes the whole file at once, whereas Unity keeps changes in memory until
            // Save or quit.
            Save();
        }

        public static void SetInt(string _key, int _value) { set(_key, JsonSerializer.SerializeToElement(_value)); }
        public static void SetString(string _key, string _value) { set(_key, JsonSerializer.SerializeToElement(_value ?? "")); }

        public static int GetInt(string _key, int _defaultValue = 0)
        {
            return values.TryGetValue(_key, out JsonElement v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int i) ? i : _defaultValue;
        }

        public static string GetString(string _key, string _defaultValue = "")
        {
            return values.TryGetValue(_key, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : _defaultValue;
        }

        public static bool HasKey(string _key)
        {
            return values.ContainsKey(_key);
        }

        public static void DeleteKey(string _key)
        {
            if (values.Remove(_key)) Save();
        }

        public static void Save()
        {
            Application.ensureDir(Engine.PersistentPath);
            File.WriteAllText(file, JsonSerializer.Serialize(values));
        }
    }
}
