using System;
using System.IO;

namespace inicls
{
    public class IniControl
    {
        /// <summary>
        /// The trimmed value of key in [section] of the INI file at path, or "error" when the file,
        /// the section or the key is missing. Names match without regard to case.
        /// </summary>
        public static string getIni(string path, string section, string key)
        {
            if (!File.Exists(path)) { return "error"; }

            string now_section = null;
            foreach (string line0 in File.ReadAllLines(path)) {
                string line = line0.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    now_section = line.Substring(1, line.Length - 2).Trim();
                } else if (string.Equals(now_section, section, StringComparison.OrdinalIgnoreCase)) {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) {
                        return line.Substring(eq + 1).Trim();
                    }
                }
            }
            return "error";
        }
    }
}
