// Stand-in for the game engine's API (not the engine): PlayerPrefs kept in the plain text file PlayerPrefs.txt in the current working directory.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Every call reads PlayerPrefs.txt in the current directory, and every Set/DeleteKey writes it
    /// back at once, so the keys outlast the process (and a crash). One key a line:
    /// type (i, f or s), tab, key, tab, value; '\', tab and line breaks escaped with '\'.
    /// Asking for a key stored with another type gives the default, as the engine does.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        public static bool HasKey(string key) { return Read().ContainsKey(key); }

        /// <summary>0 when the key is missing.</summary>
        public static int GetInt(string key) { return Get(key, 'i', out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : 0; }
        /// <summary>0 when the key is missing.</summary>
        public static float GetFloat(string key) { return Get(key, 'f', out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0f; }
        /// <summary>"" when the key is missing.</summary>
        public static string GetString(string key) { return Get(key, 's', out string v) ? v : ""; }

        public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }

        public static void DeleteKey(string key)
        {
            Dictionary<string, KeyValuePair<char, string>> all = Read();
            all.Remove(key);
            Write(all);
        }

        static bool Get(string key, char type, out string value)
        {
            value = null;
            if (!Read().TryGetValue(key, out KeyValuePair<char, string> e) || e.Key != type) return false;
            value = e.Value;
            return true;
        }

        static void Set(string key, char type, string value)
        {
            Dictionary<string, KeyValuePair<char, string>> all = Read();
            all[key] = new KeyValuePair<char, string>(type, value);
            Write(all);
        }

        static Dictionary<string, KeyValuePair<char, string>> Read()
        {
            Dictionary<string, KeyValuePair<char, string>> all = new Dictionary<string, KeyValuePair<char, string>>();
            if (!File.Exists(FileName)) return all;
            foreach (string line in File.ReadAllLines(FileName, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3 || parts[0].Length != 1) continue;
                all[Unescape(parts[1])] = new KeyValuePair<char, string>(parts[0][0], Unescape(parts[2]));
            }
            return all;
        }

        static void Write(Dictionary<string, KeyValuePair<char, string>> all)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, KeyValuePair<char, string>> e in all)
            {
                sb.Append(e.Value.Key).Append('\t').Append(Escape(e.Key)).Append('\t').Append(Escape(e.Value.Value)).Append('\n');
            }
            File.WriteAllText(FileName + ".tmp", sb.ToString(), new UTF8Encoding(false));
            File.Move(FileName + ".tmp", FileName, true);
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'r' ? '\r' : c == 'n' ? '\n' : c);
            }
            return sb.ToString();
        }
    }
}
