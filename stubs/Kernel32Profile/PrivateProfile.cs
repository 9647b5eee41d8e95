// Stand-in for kernel32's GetPrivateProfileString, which exists only on Windows: a managed reader of
// INI files ([section] lines and key=value lines, names without regard to case) with the same
// arguments and result, used where the native call is missing (Mono on Linux).
using System;
using System.IO;
using System.Text;

namespace Kernel32Profile
{
    public static class PrivateProfile
    {
        /// <summary>
        /// Copies the key's value (or the default when the file, section or key is missing) into
        /// result, cut to size - 1 characters, and returns the number of characters copied.
        /// </summary>
        public static int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string filePath)
        {
            string value = defaultValue ?? string.Empty;
            if (File.Exists(filePath))
            {
                string current = null;
                foreach (string raw in File.ReadAllLines(filePath, Encoding.Default))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        current = line.Substring(1, line.Length - 2).Trim();
                        continue;
                    }
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        value = line.Substring(eq + 1).Trim();
                        if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                        {
                            value = value.Substring(1, value.Length - 2);
                        }
                        break;
                    }
                }
            }
            if (value.Length > size - 1)
            {
                value = value.Substring(0, Math.Max(size - 1, 0));
            }
            result.Length = 0;
            result.Append(value);
            return value.Length;
        }
    }
}
