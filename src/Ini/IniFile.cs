/*
 * Looks up one value in an INI file by section and key, reading and scanning the whole file again
 * on each call.
 */
using System;
using System.IO;

namespace Ini
{
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        public string IniReadValue(string section, string key)
        {
            // A missing file gives "", the same result as a missing section or key, so callers
            // cannot tell these cases apart.
            if (!File.Exists(path))
            {
                return "";
            }
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Each header switches matching on or off, so keys are searched only under a
                    // section whose trimmed name equals the one asked for, ignoring case. A
                    // repeated section is searched every time it appears.
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && !line.StartsWith(";"))
                {
                    int equals = line.IndexOf('=');
                    // equals > 0 skips lines with no '=' or with an empty key. The first matching
                    // key wins, and the value is everything after the first '=', so "a = b=c"
                    // gives "b=c".
                    if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(equals + 1).Trim();
                    }
                }
            }
            return "";
        }
    }
}
