using System;
using System.Collections.Generic;
using System.Xml;
using Xunit;

/// <summary>
/// The example plug-in (Example.EW.dll, built beside the tests, which are the program folder here)
/// listed, loaded and run by the program's PluginRunner as the list forms run it.
/// </summary>
public class PluginTests
{
    [Fact]
    public void ExamplePluginIsListedLoadedAndRunWithTheSessionSettings()
    {
        MainApplication application = new MainApplication();
        application.CurrentUser = new UserRecord(application);
        application.CurrentAgenda = new AgendaDatabase(application, false);
        using (PluginRunner runner = new PluginRunner(application))
        {
            Assert.Contains("Example", runner.ListPluginFiles());

            Guid id;
            string name, description, author;
            int version;
            bool automatic;
            Assert.True(runner.LoadPluginProperties("Example", out id, out name, out description, out version, out author, out automatic), runner.ErrorMessage);
            Assert.Equal("Example", name);
            Assert.True(automatic);

            XmlDocument document = new XmlDocument();
            document.LoadXml("<Data><Adresar /><Adresar /></Data>");
            Assert.True(runner.RunPlugin(ref document, string.Empty, "Adresar", false, null, string.Empty, id, new List<Guid>()));

            // The plug-in read the caption from the settings file the runner wrote for it.
            IniFile output = new IniFile(runner.CurrentPlugin.OutputSettings, false);
            Assert.Equal("Adresar", output.ReadString("Example", "Caption", string.Empty));
            Assert.Equal(2, output.ReadInteger("Example", "Records", 0));
        }
    }

    [Fact]
    public void MissingPluginIsNotLoaded()
    {
        using (PluginRunner runner = new PluginRunner(new MainApplication()))
        {
            Assert.False(runner.LoadPlugin("Chybi"));
            Assert.False(string.IsNullOrEmpty(runner.ErrorMessage));
            Assert.Null(runner.CurrentPlugin);
        }
    }
}
