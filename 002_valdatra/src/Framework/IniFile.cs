/*
 * Holds INI sections in memory as ordered lists of key/value pairs, filled once by Parse from the
 * file or string given to the constructor. Reads search these lists by name and fall back to the
 * caller's default. Writes add or replace pairs in place. Nothing reaches the text until Commit
 * rebuilds it from the lists, so GetContent shows the old text after writes until Commit, Flush or
 * Save runs. Comment lines, blank lines and keys that come before the first section header are
 * dropped when read, so a Commit writes the text back without them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// Sections of keys and values in INI text ("[section]", "key=value"), read from a file or from
/// a string. Writes change the keys in memory; Commit turns them into the text (and writes a
/// file-based instance back to its file), Save also gives a text-based one a temporary file.
/// Names of sections and keys are matched without regard to case. A value that holds a line
/// break, starts with a quote or has outer spaces is written in quotes with \\, \", \r and \n
/// escapes.
/// </summary>
internal sealed class IniFile : IDisposable
{
    /// <summary>
    /// Keeps sections and keys in the order they were first met, which is the order Commit writes
    /// them back in; each lookup is a linear scan of these lists.
    /// </summary>
    private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> sections = new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();
    /// <summary>
    /// Null for a text-based instance until the first Save gives it a temporary file name.
    /// </summary>
    private string filePath;
    private readonly bool fileBased;
    /// <summary>
    /// The text last read or built; writes to the lists leave it unchanged until Commit.
    /// </summary>
    private string content;
    /// <summary>
    /// Filled only by EncryptString and null before that.
    /// </summary>
    private string result;

    /// <param name="source">A file name when isFile is true (the file need not exist yet), else the INI text.</param>
    public IniFile(string source, bool isFile)
    {
        this.fileBased = isFile;
        if (isFile)
        {
            this.filePath = source;
            // A missing file is read as empty text; no file is made until Commit writes one.
            this.content = File.Exists(source) ? File.ReadAllText(source) : string.Empty;
        }
        else
        {
            this.content = source ?? string.Empty;
        }
        this.Parse(this.content);
    }

    #region Reading
    public string ReadValue(string section, string key, string defaultValue)
    {
        // FindSection is called with create false, so reading from a missing section adds nothing
        // to the lists.
        List<KeyValuePair<string, string>> keys = this.FindSection(section, false);
        if (keys != null)
        {
            int index = FindKey(keys, key);
            if (index >= 0)
            {
                return keys[index].Value;
            }
        }
        return defaultValue;
    }

    public int ReadValue(string section, string key, int defaultValue)
    {
        int value;
        // A missing key passes null to TryParse, which fails and yields the default;
        // NumberStyles.Integer lets a leading sign and outer spaces through, so "-12" gives -12
        // while "1.5" or "0x10" give the default.
        return int.TryParse(this.ReadValue(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
    }

    public bool ReadValue(string section, string key, bool defaultValue)
    {
        bool value;
        // bool.TryParse takes "true" or "false" in any case, so the "True" and "False" written by
        // WriteValue read back, while "1" or "yes" give the default.
        return bool.TryParse(this.ReadValue(section, key, null), out value) ? value : defaultValue;
    }

    public string GetValue(string section, string key, string defaultValue) { return this.ReadValue(section, key, defaultValue); }
    public int GetValue(string section, string key, int defaultValue) { return this.ReadValue(section, key, defaultValue); }
    public bool GetValue(string section, string key, bool defaultValue) { return this.ReadValue(section, key, defaultValue); }
    public string ReadString(string section, string key, string defaultValue) { return this.ReadValue(section, key, defaultValue); }
    public int ReadInteger(string section, string key, int defaultValue) { return this.ReadValue(section, key, defaultValue); }
    public bool ReadBool(string section, string key, bool defaultValue) { return this.ReadValue(section, key, defaultValue); }
    #endregion

    #region Writing
    /// <param name="encrypt">Stores the value encrypted with StringCipher.</param>
    public void WriteValue(string section, string key, string value, bool encrypt)
    {
        if (encrypt)
        {
            // Encrypted before storing, so the lists and the text Commit builds hold only the
            // encrypted form.
            value = StringCipher.Encrypt(value);
        }
        // With create true, writing to a section not yet present appends that section at the end.
        List<KeyValuePair<string, string>> keys = this.FindSection(section, true);
        int index = FindKey(keys, key);
        // Null is stored as an empty string, so Commit never meets a null value. The entry takes
        // the caller's spelling of the key: writing "PORT" over an existing "Port" leaves the key
        // as "PORT".
        KeyValuePair<string, string> entry = new KeyValuePair<string, string>(key, value ?? string.Empty);
        if (index >= 0)
        {
            keys[index] = entry;
        }
        else
        {
            keys.Add(entry);
        }
    }

    public void WriteValue(string section, string key, int value, bool encrypt)
    {
        // Invariant culture keeps the digits free of regional signs, so the invariant parse in
        // ReadValue reads them back.
        this.WriteValue(section, key, value.ToString(CultureInfo.InvariantCulture), encrypt);
    }

    public void WriteValue(string section, string key, bool value, bool encrypt)
    {
        // bool.ToString gives "True" or "False" whatever the culture.
        this.WriteValue(section, key, value.ToString(), encrypt);
    }

    public void SetValue(string section, string key, string value, bool encrypt) { this.WriteValue(section, key, value, encrypt); }
    public void SetValue(string section, string key, int value, bool encrypt) { this.WriteValue(section, key, value, encrypt); }
    public void SetValue(string section, string key, bool value, bool encrypt) { this.WriteValue(section, key, value, encrypt); }
    #endregion

    #region Text and file
    /// <summary>
    /// Builds the text from the keys; a file-based instance also writes it to its file.
    /// </summary>
    public void Commit()
    {
        StringBuilder text = new StringBuilder();
        foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> section in this.sections)
        {
            // Every section gets its header even when it has no keys; lines end with CR LF
            // whatever line breaks the text was read with.
            text.Append('[').Append(section.Key).Append(']').Append("\r\n");
            foreach (KeyValuePair<string, string> entry in section.Value)
            {
                text.Append(entry.Key).Append('=').Append(EncodeValue(entry.Value)).Append("\r\n");
            }
        }
        // Replaces the stored text entirely, so comments and any lines Parse skipped are gone from
        // it.
        this.content = text.ToString();
        if (this.fileBased)
        {
            this.WriteFile();
        }
    }

    public void Flush() { this.Commit(); }
    public void ListValueToData() { this.Commit(); }

    /// <summary>
    /// Commits and writes the text to the file; text read from a string goes to a temporary file,
    /// whose name GetFilePath then gives.
    /// </summary>
    public void Save()
    {
        // For a file-based instance Commit has already written the file, so nothing more is done
        // below.
        this.Commit();
        if (!this.fileBased)
        {
            if (this.filePath == null)
            {
                // Path.GetTempFileName creates an empty file with a unique name; later Saves reuse
                // it because filePath is kept.
                this.filePath = Path.GetTempFileName();
            }
            this.WriteFile();
        }
    }

    public string GetFilePath()
    {
        return this.filePath;
    }

    /// <summary>The text as read, or as built by the last Commit.</summary>
    public string GetContent()
    {
        return this.content;
    }

    public string GetText() { return this.GetContent(); }
    public string GetValueList() { return this.GetContent(); }
    public string GetProcessedData() { return this.GetContent(); }

    /// <summary>Encrypts the text with StringCipher; GetResultString gives the result.</summary>
    public void EncryptString()
    {
        // Encrypts the stored text, not the lists, so writes made since the last Commit are not in
        // the result.
        this.result = StringCipher.Encrypt(this.content);
    }

    public string GetResultString()
    {
        return this.result;
    }

    public void Close()
    {
        // Empties only the lists: GetContent still returns the old text, but a later Commit would
        // build empty text and, for a file-based instance, write it to the file.
        this.sections.Clear();
    }

    public void CloseKeys() { this.Close(); }
    public void Clear() { this.Close(); }
    public void Dispose() { this.Close(); }
    #endregion

    #region Parsing
    private void WriteFile()
    {
        string directory = Path.GetDirectoryName(this.filePath);
        // A bare file name has no directory part; it is then written relative to the current
        // directory.
        if (!string.IsNullOrEmpty(directory))
        {
            Directory.CreateDirectory(directory);
        }
        // Encoding.UTF8 writes a byte order mark ahead of the text, which File.ReadAllText in the
        // constructor recognises when reading.
        File.WriteAllText(this.filePath, this.content, Encoding.UTF8);
    }

    private void Parse(string text)
    {
        List<KeyValuePair<string, string>> keys = null;
        // "\r\n" stands first in the separators, so a CR LF pair counts as one break and not as
        // two breaks with an empty line between them.
        foreach (string rawLine in text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None))
        {
            string line = rawLine.Trim();
            // A ; or # counts only as the first character after trimming; one later in a line is
            // part of the value.
            if (line.Length == 0 || line[0] == ';' || line[0] == '#')
            {
                continue;
            }
            // "[ Main ]" names the section "Main" after the inner trim. A repeated header, in any
            // case, continues the section first seen.
            if (line[0] == '[' && line[line.Length - 1] == ']')
            {
                keys = this.FindSection(line.Substring(1, line.Length - 2).Trim(), true);
                continue;
            }
            int equals = line.IndexOf('=');
            // Skips lines without '=', lines whose key would be empty ("=x"), and any key before
            // the first header, since keys is still null then.
            if (equals <= 0 || keys == null)
            {
                continue;
            }
            // Splits at the first '=', so "a=b=c" gives key "a" and value "b=c".
            string key = line.Substring(0, equals).Trim();
            // The value is trimmed before decoding, so only quoting keeps outer spaces.
            string value = DecodeValue(line.Substring(equals + 1).Trim());
            int index = FindKey(keys, key);
            // A repeated key keeps its first position but takes the later value.
            if (index >= 0)
            {
                keys[index] = new KeyValuePair<string, string>(key, value);
            }
            else
            {
                keys.Add(new KeyValuePair<string, string>(key, value));
            }
        }
    }

    private List<KeyValuePair<string, string>> FindSection(string name, bool create)
    {
        foreach (KeyValuePair<string, List<KeyValuePair<string, string>>> section in this.sections)
        {
            if (string.Equals(section.Key, name, StringComparison.OrdinalIgnoreCase))
            {
                return section.Value;
            }
        }
        if (!create)
        {
            return null;
        }
        // The new section goes at the end, under the name as given.
        List<KeyValuePair<string, string>> keys = new List<KeyValuePair<string, string>>();
        this.sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(name, keys));
        return keys;
    }

    private static int FindKey(List<KeyValuePair<string, string>> keys, string key)
    {
        for (int i = 0; i < keys.Count; i++)
        {
            if (string.Equals(keys[i].Key, key, StringComparison.OrdinalIgnoreCase))
            {
                return i;
            }
        }
        return -1;
    }

    private static string EncodeValue(string value)
    {
        // Parse trims values, so unquoted outer spaces would be lost. A value starting with a
        // quote would be taken for a quoted one, and a line break would split the entry. For
        // example, " a" is written as "\" a\"". Values left unquoted keep backslashes and inner
        // quotes as they are.
        bool quote = value.IndexOfAny(new[] { '\r', '\n' }) >= 0 || value.StartsWith("\"") || value.Trim().Length != value.Length;
        if (!quote)
        {
            return value;
        }
        // Backslashes are doubled first, so the backslashes added for quotes and line breaks are
        // not doubled again; a value "x (quote then x) becomes "\"x".
        return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
    }

    private static string DecodeValue(string value)
    {
        // Only a value that both starts and ends with a quote is decoded; "abc with no closing
        // quote, or a lone quote, comes back unchanged.
        if (value.Length < 2 || value[0] != '"' || value[value.Length - 1] != '"')
        {
            return value;
        }
        StringBuilder text = new StringBuilder();
        // Walks the characters between the outer quotes; "a\nb" in quotes decodes to a, a line
        // feed, then b.
        for (int i = 1; i < value.Length - 1; i++)
        {
            char c = value[i];
            // A backslash takes the next character: r and n map to CR and LF, and any other
            // character is taken as itself, so \\ gives \ and \" gives ". A backslash right before
            // the closing quote stays a backslash.
            if (c == '\\' && i + 1 < value.Length - 1)
            {
                char next = value[++i];
                text.Append(next == 'r' ? '\r' : next == 'n' ? '\n' : next);
            }
            else
            {
                text.Append(c);
            }
        }
        return text.ToString();
    }
    #endregion
}
