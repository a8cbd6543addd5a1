// Stand-in for Unity's UnityEngine.PlayerPrefs: values kept in a JSON file, FilePath (by default
// PlayerPrefs.json in Application.persistentDataPath; a test may point it at a temporary file).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static string s_filePath;
        private static Dictionary<string, string[]> s_values;

        /// <summary>The file the values are kept in; setting it reloads the values from that file.</summary>
        public static string FilePath
        {
            get { return s_filePath ?? (s_filePath = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json")); }
            set
            {
                s_filePath = value;
                s_values = null;
            }
        }

        private static Dictionary<string, string[]> Values
        {
            get
            {
                if (s_values == null)
                {
                    s_values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string[]>()
                        : new Dictionary<string, string[]>();
                }
                return s_values;
            }
        }

        private static void Set(string key, string type, string value)
        {
            Values[key] = new[] { type, value };
            // Writes the whole file on every set, whereas Unity keeps changes in memory until Save
            // is called or the application quits.
            Save();
        }

        private static string Get(string key, string type)
        {
            return Values.TryGetValue(key, out string[] entry) && entry[0] == type ? entry[1] : null;
        }

        public static void SetInt(string key, int value) { Set(key, "int", value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, "string", value ?? string.Empty); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string v = Get(key, "int");
            return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            string v = Get(key, "float");
            return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Get(key, "string") ?? defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            // Like Set, deleting writes the file at once rather than waiting for Save as Unity
            // does.
            if (Values.Remove(key))
            {
                Save();
            }
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(dir);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }
}
