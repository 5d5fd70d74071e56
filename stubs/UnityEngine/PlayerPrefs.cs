// Stand-in for Unity's PlayerPrefs: the ints are kept in a file in Application.persistentDataPath,
// so that saved progress survives a restart of the game.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, int> values;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, int> Values
        {
            get
            {
                string path = FilePath;
                if (loadedFrom != path)
                {
                    loadedFrom = path;
                    values = new Dictionary<string, int>();
                    if (File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path))
                        {
                            int cut = line.LastIndexOf('=');
                            values[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1));
                        }
                    }
                }
                return values;
            }
        }

        /// <summary>
        /// Rewrites the file on every call, unlike Unity, which keeps changes in memory until Save
        /// or quitting.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(loadedFrom, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out int value) ? value : 0;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }
    }
}
