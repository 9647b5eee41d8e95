/*
 * Tests of settings and address-book pieces: RestoreSettings saved to an ini file and read back,
 * CompanyAddressFilter turned into XML and back with its expression list rebuilt,
 * AddressCriteriaEditor showing a filter and resetting it, and AddressListModule.MergeAddresses
 * refusing users without full address rights. Each test builds its own objects, and only the first
 * touches the disk.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class CardsTests
{
    [Fact]
    public void RestoreSettingsKeepConnectionStringsEncryptedInTheFile()
    {
        // A random name keeps runs from sharing a file, and the finally block deletes it even when
        // an assertion fails.
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
        try
        {
            const string master = "Data Source=localhost;Initial Catalog=master;Integrated Security=True";
            using (RestoreSettings saved = new RestoreSettings(null))
            {
                saved.MasterConnectionString = master;
                saved.AgendaConnectionString = "Data Source=localhost;Initial Catalog=Agenda1";
                // An empty string must come back as an empty string, not null, as checked below.
                saved.SystemConnectionString = string.Empty;
                // The {0} placeholder has to survive the round trip unchanged.
                saved.ConnectionStringWithVariableDatabaseName = "Data Source=localhost;Initial Catalog={0}";
                saved.SQLServerDatabaseName = "Agenda1";
                // ErrorMessage is passed as the assertion message so a failed save shows its
                // reason.
                Assert.True(saved.SaveSettings(file), saved.ErrorMessage);
            }
            // Every non-empty connection string set above contains "Initial Catalog", so its
            // absence shows that none of them is written as plain text.
            Assert.DoesNotContain("Initial Catalog", File.ReadAllText(file));

            // A fresh instance, so every value checked here can only have come from the file.
            using (RestoreSettings loaded = new RestoreSettings(null))
            {
                Assert.True(loaded.LoadSettings(file), loaded.ErrorMessage);
                Assert.Equal(master, loaded.MasterConnectionString);
                Assert.Equal("Data Source=localhost;Initial Catalog={0}", loaded.ConnectionStringWithVariableDatabaseName);
                Assert.Equal(string.Empty, loaded.SystemConnectionString);
                Assert.Equal("Agenda1", loaded.SQLServerDatabaseName);
            }
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void AddressFilterRebuildsItsExpressionsFromTheUsedCriteria()
    {
        // An empty settings string must load without error and give no expressions.
        CompanyAddressFilter filter = new CompanyAddressFilter(null, string.Empty);
        Assert.True(filter.LoadFromXml());
        Assert.Empty(filter.ExpressionList);
        filter.UseNazevFirmy = true;
        filter.NazevFirmy = "Alfa";
        filter.UseUlice = true;
        // Saving rebuilds ExpressionList from the Use flags, so name and street give two
        // expressions, even though the street was given no value.
        Assert.True(filter.SaveToXml());
        Assert.Equal(2, filter.ExpressionList.Count);

        // The saved XML is the only input of the second filter.
        CompanyAddressFilter reloaded = new CompanyAddressFilter(null, filter.SettingsXMLString);
        Assert.True(reloaded.LoadFromXml());
        Assert.Equal("Alfa", reloaded.NazevFirmy);
        Assert.Equal(2, reloaded.ExpressionList.Count);

        // Turning one criterion off and saving again drops its expression, so the count goes from
        // 2 to 1.
        reloaded.UseUlice = false;
        Assert.True(reloaded.SaveToXml());
        Assert.Single(reloaded.ExpressionList);
    }

    [Fact]
    public void AddressCriteriaDialogShowsTheFilterAndReloadsItAfterReset()
    {
        CompanyAddressFilter filter = new CompanyAddressFilter(null, string.Empty);
        filter.LoadFromXml();
        filter.UseNazevFirmy = true;
        filter.NazevFirmy = "Alfa";
        using (AddressCriteriaEditor dialog = new AddressCriteriaEditor())
        {
            // BaseObject is set before Show so that the dialog has the filter when it loads.
            dialog.BaseObject = filter;
            dialog.Show();
            // Lets queued window messages run before the text box is read.
            Application.DoEvents();
            // Reads the private field nameTextBox, so renaming that field breaks this test.
            TextBox name = (TextBox)typeof(AddressCriteriaEditor).GetField("nameTextBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            Assert.Equal("Alfa", name.Text);

            // actionButton is looked up on BaseDialogForm because reflection does not return a
            // base class's private fields through the derived type.
            ToolStripButton reset = (ToolStripButton)typeof(BaseDialogForm).GetField("actionButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            reset.PerformClick();
            // Reset clears both the text box and the filter's own flag.
            Assert.Equal(string.Empty, name.Text);
            Assert.False(filter.UseNazevFirmy);
        }
    }

    /// <summary>
    /// Merging duplicate addresses (which deletes the merged ones) is for full address rights
    /// alone, as the address book shows it only then: other rights are refused before anything
    /// is read; full access goes on to the (here empty) merge list.
    /// </summary>
    [Fact]
    public void MergeOfAddressesNeedsFullAddressRights()
    {
        MainApplication application = new MainApplication();
        // The rights checked by MergeAddresses are read from CurrentUser, so it must be set first.
        application.CurrentUser = new UserRecord(application);
        using (AddressListModule module = new AddressListModule(application))
        using (valdatra.AddressLinkObject merge = new valdatra.AddressLinkObject(application, System.Guid.NewGuid()))
        {
            System.Text.StringBuilder log;
            application.CurrentUser.Adresa_AR = valdatra.AccessRightsEnum.None;
            Assert.False(module.MergeAddresses(merge, out log));
            // A refusal must also be written into the log with the module's ErrorMessage.
            Assert.Contains(module.ErrorMessage, log.ToString());

            application.CurrentUser.Adresa_AR = valdatra.AccessRightsEnum.FullAccess;
            // The log is passed as the message so a failed merge shows what it wrote.
            Assert.True(module.MergeAddresses(merge, out log), log.ToString());
        }
    }
}
