/*
 * Export plug-in whose DoWork reads the Caption key from the [Agenda] section of the INI file
 * named by InputSettings, counts the child nodes of the document's root element, and hands both
 * back to the host as INI text in OutputSettings. GetPluginProperties only fills in fixed identity
 * values. DoWork needs InputSettings to be a path to a readable file, because ReadSection opens it
 * with File.ReadAllLines.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using PluginContracts;

namespace valdatra
{
    /// <summary>
    /// Example export plug-in: counts the records of the document it is handed and gives the count,
    /// with the caption from the session settings file, back as its output settings.
    /// </summary>
    public class ClassPlugin : IPluginBase
    {
        public string ErrorMessage { get; set; }

        public string OutputSettings { get; set; }

        public void GetPluginProperties(out Guid PluginID, out string PluginName, out string PluginDescription,
            out int PluginType, out string ObjectNames, out bool CanAutomaticMode)
        {
            PluginID = new Guid("6b1f2c9e-4d0a-4f7e-9a51-2f3c8d7e0a11");
            PluginName = "Example";
            PluginDescription = "Counts the records of the exported document.";
            PluginType = 0;
            ObjectNames = string.Empty;
            CanAutomaticMode = true;
        }

        public bool DoWork(ref XmlDocument CurrentDocument, string InputSettings, SqlConnection AgendaConnection,
            SqlConnection SystemConnection, out List<string> FilesToDeletedOnExit, Control ParentControl,
            string PluginConfigShortcut)
        {
            FilesToDeletedOnExit = new List<string>();
            string caption;
            // When the section or the key is missing, TryGetValue leaves caption null. The
            // concatenation below then writes an empty value after "Caption=".
            ReadSection(InputSettings, "Agenda").TryGetValue("Caption", out caption);
            // A null document, or one without a root, counts as 0. ChildNodes counts every child
            // node of the root, so text and comment nodes are counted along with elements.
            int records = CurrentDocument == null || CurrentDocument.DocumentElement == null
                ? 0 : CurrentDocument.DocumentElement.ChildNodes.Count;
            // The host reads OutputSettings as INI text.
            OutputSettings = "[Example]\r\nCaption=" + caption + "\r\nRecords=" + records + "\r\n";
            return true;
        }

        // Reads the Key=Value lines of one [Section] of an INI file.
        private static Dictionary<string, string> ReadSection(string path, string section)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Each header line turns collection on or off, so keys are taken only until
                    // the next header. A repeated [Agenda] section is read again, and its keys
                    // overwrite the earlier ones.
                    inSection = string.Equals(line.Substring(1, line.Length - 2), section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && line.Contains("="))
                {
                    // The split is at the first '=', so "Caption=a=b" gives key Caption and value
                    // "a=b". A repeated key keeps its last value.
                    int split = line.IndexOf('=');
                    values[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                }
            }
            return values;
        }
    }
}
