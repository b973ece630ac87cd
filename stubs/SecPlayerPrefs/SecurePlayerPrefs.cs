// Stand-in for the secure player-prefs plug-in: ints in memory; Save writes them as plain
// key=value lines to secure.prefs in the working folder, read back on first use.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SecPlayerPrefs
{
    public static class SecurePlayerPrefs
    {
        const string Archivo = "secure.prefs";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(Archivo))
                        foreach (string line in File.ReadAllLines(Archivo))
                        {
                            int i = line.LastIndexOf('=');
                            int v;
                            if (i > 0 && int.TryParse(line.Substring(i + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                                values[line.Substring(0, i)] = v;
                        }
                }
                return values;
            }
        }

        public static void SetInt(string key, int value) { Values[key] = value; }

        public static int GetInt(string key)
        {
            int v;
            return Values.TryGetValue(key, out v) ? v : 0;
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> kv in Values)
                lines.Add(kv.Key + "=" + kv.Value.ToString(CultureInfo.InvariantCulture));
            File.WriteAllLines(Archivo, lines);
        }

        // Test hook: empties the values in memory (the file is left alone).
        public static void DeleteAll() { values = new Dictionary<string, int>(); }
    }
}
