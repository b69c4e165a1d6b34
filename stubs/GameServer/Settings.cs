// Game server stand-in: the settings file (settings.txt beside the program), "name value" lines, # comments.
using System;
using System.Collections.Generic;
using System.IO;

namespace GameServer
{
    public static class Settings
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static void Load(string path)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                    continue;
                int space = text.IndexOfAny(new char[] { ' ', '\t' });
                if (space < 0)
                    values[text] = "";
                else
                    values[text.Substring(0, space)] = text.Substring(space + 1).Trim();
            }
        }

        public static string Get(string name, string defaultValue)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : defaultValue;
        }

        public static int Int(string name, int defaultValue)
        {
            return int.Parse(Get(name, defaultValue.ToString()));
        }
    }
}
