// Stand-in for UnityEngine.PlayerPrefs, kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    public class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static string GetString(string key)
        {
            object value;
            return prefs.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static bool HasKey(string key)
        {
            return prefs.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            prefs.Clear();
        }

        /// <summary>
        /// Nothing is written here, so values last only while the process runs, unlike Unity, where
        /// Save writes the preferences to disk.
        /// </summary>
        public static void Save()
        {
        }
    }
}
