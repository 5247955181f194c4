// Stand-in for the cs_IniHandlerDevelop library, which no package registry serves: a small INI
// file model with the members that GamePad calls. The file is plain "[category]" and
// "key=value" lines.
using System.Collections.Generic;
using System.IO;

namespace cs_IniHandlerDevelop
{
    public class IniStructure
    {
        private readonly List<string> categories = new List<string>();
        private readonly List<List<string[]>> entries = new List<List<string[]>>();

        public bool AddCategory(string name)
        {
            if (categories.Contains(name))
                return false;
            categories.Add(name);
            entries.Add(new List<string[]>());
            return true;
        }

        private string[] Find(string category, string key)
        {
            int c = categories.IndexOf(category);
            return c < 0 ? null : entries[c].Find(entry => entry[0] == key);
        }

        /// <summary>
        /// Adds the key, or sets its value where the category holds it already.
        /// </summary>
        public bool AddValue(string category, string key, string value)
        {
            int c = categories.IndexOf(category);
            if (c < 0)
                return false;
            if (!ModifyValue(category, key, value))
                entries[c].Add(new string[] { key, value });
            return true;
        }

        public bool ModifyValue(string category, string key, string value)
        {
            string[] entry = Find(category, key);
            if (entry == null)
                return false;
            entry[1] = value;
            return true;
        }

        public string GetValue(string category, string key)
        {
            string[] entry = Find(category, key);
            return entry == null ? null : entry[1];
        }

        public string GetValue(string category, string key, string defaultValue)
        {
            return GetValue(category, key) ?? defaultValue;
        }

        private string[] Get(int category, int key)
        {
            return category >= 0 && category < entries.Count && key >= 0 && key < entries[category].Count ? entries[category][key] : null;
        }

        public string GetValue(int category, int key)
        {
            return Get(category, key)?[1];
        }

        public string GetKeyName(int category, int key)
        {
            return Get(category, key)?[0];
        }

        public string GetCategoryName(int category)
        {
            return category >= 0 && category < categories.Count ? categories[category] : null;
        }

        public List<string> GetCategories()
        {
            return new List<string>(categories);
        }

        public static IniStructure ReadIni(string path)
        {
            IniStructure ini = new IniStructure();
            string category = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    category = line.Substring(1, line.Length - 2);
                    ini.AddCategory(category);
                }
                else if (category != null && equals > 0)
                {
                    ini.AddValue(category, line.Substring(0, equals), line.Substring(equals + 1));
                }
            }
            return ini;
        }

        public static bool WriteIni(IniStructure ini, string path)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(path))
                {
                    for (int c = 0; c < ini.categories.Count; c++)
                    {
                        writer.WriteLine("[" + ini.categories[c] + "]");
                        foreach (string[] entry in ini.entries[c])
                            writer.WriteLine(entry[0] + "=" + entry[1]);
                        writer.WriteLine();
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
