// Stand-in for Unity's PlayerPrefs: real storage in a plain text file (a line a key: type, key,
// value, tab-separated), read at first use and written by Save. Part of the plain stand-in engine.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string file = "playerprefs.txt";
        static Dictionary<string, object> data;

        /// <summary>The file the prefs live in; setting it reads them again from there.</summary>
        public static string path
        {
            get => file;
            set { file = value; data = null; }
        }

        static Dictionary<string, object> Data
        {
            get
            {
                if (data != null) return data;
                data = new Dictionary<string, object>();
                if (File.Exists(file))
                    foreach (var line in File.ReadAllLines(file))
                    {
                        var parts = line.Split('\t');
                        if (parts.Length != 3) continue;
                        var value = Unescape(parts[2]);
                        data[Unescape(parts[1])] = parts[0] == "int" ? int.Parse(value, CultureInfo.InvariantCulture)
                            : parts[0] == "float" ? float.Parse(value, CultureInfo.InvariantCulture) : (object)value;
                    }
                return data;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n");
        static string Unescape(string s) => s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\");

        static T Get<T>(string key, T defaultValue) => Data.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => Data[key] = value;
        public static void SetFloat(string key, float value) => Data[key] = value;
        public static void SetString(string key, string value) => Data[key] = value;
        public static bool HasKey(string key) => Data.ContainsKey(key);
        public static void DeleteAll() => Data.Clear();

        /// <summary>
        /// Only this call writes the file; Unity also saves the prefs on application quit.
        /// </summary>
        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in Data)
            {
                var type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                lines.Add(type + "\t" + Escape(pair.Key) + "\t" + Escape(System.Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
            }
            File.WriteAllLines(file, lines);
        }
    }
}
