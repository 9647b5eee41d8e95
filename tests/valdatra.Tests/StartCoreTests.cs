/*
 * Exercises the static helpers of SettingsContainer.DatabaseSettings (quoted guid lists, stripping
 * script names, VAT arithmetic, company number checks), saving and loading an AutomaticJobProfile,
 * and IniFile used both on a file and on text held in memory. No test shares state with another.
 * File-based tests take a fresh temp path from TempFile and delete it in a finally block, so a
 * failed assertion still removes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class StartCoreTests
{
    /// <summary>
    /// Only builds a unique path in the temp folder and never creates the file, which the
    /// missing-file test relies on.
    /// </summary>
    private static string TempFile()
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
    }

    [Fact]
    public void GuidListsRoundTripAsAnSqlInList()
    {
        Guid first = Guid.NewGuid();
        Guid second = Guid.NewGuid();
        string text = SettingsContainer.DatabaseSettings.GuidListToString(new List<Guid> { first, second });

        Assert.Equal(string.Format("'{0}','{1}'", first, second), text);
        // Text after a semicolon adds nothing to the parsed list, so only the two guids come back.
        Assert.Equal(new List<Guid> { first, second }, SettingsContainer.DatabaseSettings.ParseGuidList(text + ";junk"));
        // The user's own ID is added to his list of creators once only.
        Assert.Equal(text, SettingsContainer.DatabaseSettings.AddToGuidList(text, second));
    }

    [Fact]
    public void ScriptNameLosesItsPrefixAndExtension()
    {
        // The first call strips the prefix matched by the pattern and the second strips the
        // extension, so "_agenda_sys_3.1.20.sql" ends as "3.1.20".
        string name = SettingsContainer.DatabaseSettings.Queries("_agenda_sys_3.1.20.sql", "_agenda_sys_*", string.Empty);
        Assert.Equal("3.1.20", SettingsContainer.DatabaseSettings.Queries(name, "*.sql", string.Empty));
        Assert.Equal("a_b", SettingsContainer.DatabaseSettings.ReplaceText("a*b", "*", "_"));
    }

    [Fact]
    public void VatComesOffByCoefficientOrByDivision()
    {
        // By division: 121 / 1.21 = 100.
        Assert.Equal(100m, SettingsContainer.DatabaseSettings.RemoveVat(121m, 21m, 2, false));
        // Coefficient 21/121 rounded to 0.1736 gives VAT 21.01.
        Assert.Equal(99.99m, SettingsContainer.DatabaseSettings.RemoveVat(121m, 21m, 2, true));
        // 100 * 1.21 = 121, rounded to two places.
        Assert.Equal(121m, SettingsContainer.DatabaseSettings.AddVat(100m, 21m, 2, true));
    }

    [Fact]
    public void CompanyNumberNeedsItsCheckDigit()
    {
        // The two numbers differ only in their last digit, so the second fails on its check digit
        // alone.
        Assert.True(SettingsContainer.DatabaseSettings.IsValidCompanyId("27082440"));
        Assert.False(SettingsContainer.DatabaseSettings.IsValidCompanyId("27082441"));
        Assert.False(SettingsContainer.DatabaseSettings.IsCompanyIdFormat("2708244"));
    }

    [Fact]
    public void AutomaticJobProfileLoadsWhatItSaved()
    {
        string file = TempFile();
        try
        {
            MainApplication application = new MainApplication();
            AutomaticJobProfile saved = new AutomaticJobProfile(application);
            saved.SettingsId = Guid.NewGuid();
            saved.ServerName = @"localhost\SQLEXPRESS";
            saved.DatabaseName = "Firma";
            saved.ConnectionTimeout = 120;
            Assert.True(saved.SaveToFile(file));
            // The saved file does not hold the server name in plain text, yet loading restores it
            // unchanged.
            Assert.DoesNotContain("SQLEXPRESS", File.ReadAllText(file));

            AutomaticJobProfile loaded = new AutomaticJobProfile(application);
            Assert.True(loaded.LoadFromFile(file));
            Assert.Equal(saved.SettingsId, loaded.SettingsId);
            Assert.Equal(@"localhost\SQLEXPRESS", loaded.ServerName);
            Assert.Equal("Firma", loaded.DatabaseName);
            Assert.Equal(120, loaded.ConnectionTimeout);
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void AutomaticJobProfileRefusesAMissingFile()
    {
        AutomaticJobProfile profile = new AutomaticJobProfile(new MainApplication());
        // The path was never created, so loading fails and leaves a reason in ErrorMessage.
        Assert.False(profile.LoadFromFile(TempFile()));
        Assert.False(string.IsNullOrEmpty(profile.ErrorMessage));
    }

    [Fact]
    public void IniFileKeepsMultiLineValuesAndPathsThroughItsFile()
    {
        string file = TempFile();
        try
        {
            IniFile written = new IniFile(file, true);
            written.WriteValue("Agenda", "ProgPath", @"C:\Program\new\", false);
            written.WriteValue("Agenda", "Protocol", "line 1\r\n[line 2]\r\nkey=3", false);
            written.WriteValue("Agenda", "IsAdmin", true, false);
            written.Save();
            written.Close();

            IniFile read = new IniFile(file, true);
            // Section and key lookups ignore case, and the trailing backslash of the path survives
            // the round trip.
            Assert.Equal(@"C:\Program\new\", read.ReadValue("agenda", "progpath", string.Empty));
            // Line breaks, brackets and an equals sign inside a value are not read back as new
            // sections or keys.
            Assert.Equal("line 1\r\n[line 2]\r\nkey=3", read.ReadString("Agenda", "Protocol", string.Empty));
            Assert.True(read.ReadBool("Agenda", "IsAdmin", false));
            // A value that is not a number yields the given default, here 7.
            Assert.Equal(7, read.ReadInteger("Agenda", "Protocol", 7));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void IniTextGivesItsContentOnlyAfterCommit()
    {
        // With false, the argument is the content itself and not a file path.
        IniFile ini = new IniFile("plain text that is no INI", false);
        ini.WriteValue("v", "Mena1", "EUR", false);
        // Writes stay pending until Commit, so the content is still the original text.
        Assert.Equal("plain text that is no INI", ini.GetContent());
        ini.Commit();
        Assert.Equal("EUR", new IniFile(ini.GetContent(), false).GetValue("v", "Mena1", string.Empty));
    }
}
