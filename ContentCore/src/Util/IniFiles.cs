using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ContentCore.Util
{
    /// <summary>
    /// Reads and writes "key=value" lines under "[section]" headers in one INI file. Section and
    /// key names match without regard to case; every call works on the file as it is on disk.
    /// </summary>
    public class IniFiles
    {
        private readonly string path;

        public IniFiles(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Sets key in section to value; the file and the section are created when missing.
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int start = FindSection(lines, section);
            string entry = key + "=" + value;
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }
            else
            {
                // Last key line of the section; a new key goes after it.
                int insertAt = start + 1;
                int i = start + 1;
                for (; i < lines.Count && !IsSection(lines[i]); i++)
                {
                    if (KeyOf(lines[i]) is string k)
                    {
                        if (string.Equals(k, key, StringComparison.OrdinalIgnoreCase))
                        {
                            lines[i] = entry;
                            break;
                        }
                        insertAt = i + 1;
                    }
                }
                if (i >= lines.Count || IsSection(lines[i]))
                    lines.Insert(insertAt, entry);
            }
            File.WriteAllLines(path, lines, new UTF8Encoding(false));
        }

        /// <summary>
        /// The value of key in section; "" when the file, the section or the key is missing.
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(path))
                return "";
            string[] lines = File.ReadAllLines(path);
            int start = FindSection(lines, section);
            if (start < 0)
                return "";
            for (int i = start + 1; i < lines.Length && !IsSection(lines[i]); i++)
            {
                if (string.Equals(KeyOf(lines[i]), key, StringComparison.OrdinalIgnoreCase))
                    return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
            }
            return "";
        }

        private static int FindSection(IList<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (IsSection(lines[i]) && string.Equals(lines[i].Trim().TrimStart('[').TrimEnd(']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static bool IsSection(string line)
        {
            string t = line.Trim();
            return t.StartsWith("[") && t.EndsWith("]");
        }

        /// <summary>
        /// The key of a "key=value" line; null for blank, comment and other lines.
        /// </summary>
        private static string KeyOf(string line)
        {
            string t = line.TrimStart();
            int eq = t.IndexOf('=');
            if (eq <= 0 || t.StartsWith(";"))
                return null;
            return t.Substring(0, eq).Trim();
        }
    }
}
