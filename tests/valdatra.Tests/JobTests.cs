using System;
using System.IO;
using valdatra;
using Xunit;

/// <summary>
/// Rules of the program's jobs that run without a database: exchange rates, the automatic jobs'
/// log files, licence checks, price calculation and the connection settings file.
/// </summary>
public class JobTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "jobtests-" + Guid.NewGuid().ToString("N"));

    public JobTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    /// <summary>A rate sheet that cannot be had leaves rate 1 for 1 unit, an empty sheet and the reason.</summary>
    [Fact]
    public void RateLookupWithoutTheSheetGivesRateOneAndTheReason()
    {
        using (ExchangeRateLoader loader = new ExchangeRateLoader(new MainApplication()))
        {
            Assert.False(loader.TryGetRateAsync("EUR").Result);
            Assert.Equal(1, loader.ResultMnozstvi);
            Assert.Equal(1m, loader.ResultKurz);
            Assert.Equal(0, loader.ExchangeRateTable.Rows.Count);
            Assert.False(string.IsNullOrEmpty(loader.ErrorMessage));
        }
    }

    /// <summary>
    /// Each run logs into the next numbered file (after 150 back to 1); the file holds the header
    /// once and every entry of the run.
    /// </summary>
    [Fact]
    public void EachRunLogsIntoTheNextNumberedFile()
    {
        IniFile config = new IniFile(Path.Combine(folder, "diagnostikyconfig.xml"), true);
        config.WriteValue("DiagnostikaNastavení", "PoslednecisloLogovacihoSouboru", 149, false);
        config.Save();

        LogWriter first = new LogWriter(folder);
        first.WriteLog("A");
        first.WriteLog("B");
        LogWriter second = new LogWriter(folder);

        Assert.Equal(150, first.CurrentLogNumber);
        Assert.Equal(1, second.CurrentLogNumber);
        string[] lines = File.ReadAllLines(Path.Combine(folder, "logfile150.log"));
        Assert.Equal(3, lines.Length);
        Assert.StartsWith("====", lines[0]);
        Assert.EndsWith(": A", lines[1]);
        Assert.EndsWith(": B", lines[2]);
    }

    /// <summary>An unattended run without a job code runs nothing and says so in its log file.</summary>
    [Fact]
    public void UnattendedRunWithoutJobCodeFailsAndLogsTheReason()
    {
        MainApplication application = new MainApplication();
        application.Automatic = new AutomaticJobProfile(application);

        Assert.False(application.Automatic.RunAutomaticJob());
        string log = File.ReadAllText(application.Automatic.Logger.CurrentLogFullFileName);
        Assert.Contains(StringResources.GetString(-1775781382), log);
    }

    /// <summary>A registered Lite licence refuses the price list, which Profi allows.</summary>
    [Fact]
    public void LicenceVariantRefusesModulesOutsideIt()
    {
        using (LicenceManager licence = new LicenceManager(new MainApplication()))
        {
            licence.LicenceStatus = LicenceStatusType.Registered;
            licence.LicenceExpirationDate = DateTime.Now.Date.AddYears(1);
            licence.LicenceVariant = LicenceVariantType.Lite;
            string priceList = StringResources.GetString(-1775805302);
            string message;

            Assert.False(licence.CheckLicence(priceList, out message, null));
            Assert.False(string.IsNullOrEmpty(message));
            licence.LicenceVariant = LicenceVariantType.Profi;
            Assert.True(licence.CheckLicence(priceList, out message, null));
        }
    }

    /// <summary>
    /// A subscription is checked against the last logged run when the clock is set back, and a
    /// program built after the licence expired is refused.
    /// </summary>
    [Fact]
    public void LicenceExpiryIsNotEscapedBySettingTheClockBack()
    {
        MainApplication application = new MainApplication();
        using (LicenceManager licence = new LicenceManager(application))
        {
            licence.LicenceStatus = LicenceStatusType.Registered;
            licence.LicenceVariant = LicenceVariantType.Premium;
            licence.LicenceSubscription = true;
            licence.LicenceExpirationDate = DateTime.Now.Date.AddDays(5);
            licence.LastRunDate = DateTime.Now.Date.AddDays(10);
            string message;

            Assert.False(licence.CheckLicence("Adresar", out message, null));
            Assert.False(string.IsNullOrEmpty(message));

            licence.LicenceSubscription = false;
            licence.LicenceExpirationDate = application.ProgramBuildDate.AddDays(-1);
            Assert.False(licence.CheckLicence("Adresar", out message, null));
        }
    }

    /// <summary>
    /// The sale price with VAT is worked out from the cost and the fixed markup and rounded; the
    /// card then shows its net price, markup and margin from it.
    /// </summary>
    [Fact]
    public void SalePriceWithVatComesFromCostAndMarkup()
    {
        MainApplication application = new MainApplication();
        application.CurrentFirma = new Agenda(application);
        application.CurrentFirma.PlatceDPH = true;
        application.CurrentGlobalniNastaveni = new SalesDefaultsSettings(application);
        ProductPrice price = new ProductPrice(application);
        price.ProdejniCenaTyp = CenaTypeEnum.SDPH;
        price.Zaokrouhleni = ZaokrouhleniTypeEnum.Jednotky;
        price.NakupniCenaBDPH = 80.40m;

        price.ComputeSalePrice(21m, 25m, 0m, true, AutoPrepocetCenikovaCenaTypeEnum.NakladySkladovQPrirazkam);

        // 80.40 + 25 % = 100.50, with 21 % VAT 121.605, rounded to whole units.
        Assert.Equal(122m, price.ProdejniCena);
        Assert.Equal(100.8264m, price.GetPriceByType(CenaTypeEnum.BezDPH, 21m));
        Assert.Equal(20m, Math.Round(price.GetMarginPercent(21m), 0));
    }

    /// <summary>
    /// The price-list print columns come back from their settings text; a firm that is not a VAT
    /// payer prints every column without VAT, whatever was stored.
    /// </summary>
    [Fact]
    public void PrintColumnsOfAFirmOutsideVatArePricedWithoutVat()
    {
        MainApplication application = new MainApplication();
        application.CurrentFirma = new Agenda(application);
        application.CurrentFirma.PlatceDPH = true;
        PriceListPrintSettings saved = new PriceListPrintSettings(application);
        saved.CenoveSloupce[1].DruhCeny = CenikPrintDruhCenyTypeEnum.CenovaHladina;
        saved.CenoveSloupce[1].TypCeny = CenaTypeEnum.SDPH;
        saved.CenoveSloupce[1].Mena = "EUR";
        string text = saved.BuildSettingsText();

        application.CurrentFirma.PlatceDPH = false;
        PriceListPrintSettings loaded = new PriceListPrintSettings(application);
        loaded.ApplySettingsText(text);

        Assert.Equal(CenikPrintDruhCenyTypeEnum.CenovaHladina, loaded.CenoveSloupce[1].DruhCeny);
        Assert.Equal("EUR", loaded.CenoveSloupce[1].Mena);
        Assert.Equal(CenaTypeEnum.BezDPH, loaded.CenoveSloupce[1].TypCeny);
    }

    /// <summary>
    /// The connection settings file keeps the SQL password encrypted; without a file the program
    /// connects to this machine with Windows authentication.
    /// </summary>
    [Fact]
    public void ConnectionSettingsFileKeepsThePasswordEncrypted()
    {
        string file = Path.Combine(folder, "valdatra.ini");
        ConnectionSettings2 saved = new ConnectionSettings2(true);
        saved.ServerName = @"server\SQL";
        saved.Authentication = SQLSrvAuthentication.SQLServer;
        saved.AuthUserName = "sa";
        saved.AuthPwd = "Heslo1";
        saved.WriteSettings(file);
        Assert.DoesNotContain("Heslo1", File.ReadAllText(file));

        ConnectionSettings2 loaded = new ConnectionSettings2(true);
        loaded.ReadSettings(file);
        Assert.Equal(@"server\SQL", loaded.ServerName);
        Assert.Equal(SQLSrvAuthentication.SQLServer, loaded.Authentication);
        Assert.Equal("Heslo1", loaded.AuthPwd);

        loaded.ReadSettings(Path.Combine(folder, "missing.ini"));
        Assert.Equal("localhost", loaded.ServerName);
        Assert.Equal(SQLSrvAuthentication.Windows, loaded.Authentication);
    }

    /// <summary>
    /// The log viewer reads a log file's write time between "Microsoft Windows" and "[Version]",
    /// also where other text stands before the marker.
    /// </summary>
    [Fact]
    public void LogViewerReadsTheWriteTimeAfterLeadingText()
    {
        File.WriteAllText(Path.Combine(folder, "run.log"), "Export\r\nMicrosoft Windows 2020-01-02 03:04:05[Version]\r\nDone");

        using (LogImport logs = new LogImport(new MainApplication()))
        {
            logs.LogPath = folder;
            logs.SearchPattern = "*.log";
            Assert.True(logs.ImportLogFiles());

            Assert.Equal(1, logs.LogTable.Rows.Count);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), logs.LogTable.Rows[0]["CasZapisu"]);
        }
    }
}
