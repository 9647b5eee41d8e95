/*
 * Builds commercial documents in memory on an application whose settings fix the VAT rates, the
 * home currency symbol, the offer validity in days and a VAT-paying agenda. Free items are priced
 * net before discount and added to Polozky, and RecalculateTotals derives per-rate, rounding,
 * discount, currency and payment totals from them. Later tests cover the variable symbol, item id
 * regeneration, job profit lines with their XML export and panel, offer list printing, archive
 * attachments, currency changes in the item editor and offer filter expressions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using valdatra;
using Xunit;

/// <summary>
/// Totals, VAT and rounding rules of the commercial document (inquiry, offer, order), worked out
/// by the document's own code on items held in memory; no database is involved.
/// </summary>
public class DocumentTests
{
    /// <summary>
    /// Several tests depend on these settings: 21 is the basic rate and 12 the reduced rate. A rate
    /// of 5 matches none of the rates set here.
    /// </summary>
    private static MainApplication Application()
    {
        MainApplication application = new MainApplication();
        application.CurrentGlobalniNastaveni = new SalesDefaultsSettings(application);
        application.CurrentGlobalniNastaveni.SazbaDPHZakladni = 21m;
        application.CurrentGlobalniNastaveni.SazbaDPHSnizena = 12m;
        application.CurrentGlobalniNastaveni.SazbaDPHDalsi1 = 15m;
        application.CurrentGlobalniNastaveni.SymbolDomaciMeny = "Kč";
        application.CurrentGlobalniNastaveni.NabidkaPlatnostDnu = 14;
        application.CurrentFirma = new Agenda(application);
        application.CurrentFirma.PlatceDPH = true;
        return application;
    }

    private static CommercialDocument Order()
    {
        return new StateRelay(Application());
    }

    /// <summary>A free item with a net price before discount, priced as the card prices it.</summary>
    private static OfferItem AddItem(CommercialDocument document, decimal price, decimal vatRate, decimal discount = 0m)
    {
        OfferItem item = new OfferItem(document.BaseApplication, document.PolozkaObjectName, document.PolozkaModuleCaption, document);
        item.TypPolozky = ObjRalsalioPopPolozkaTypeEnum.Volna;
        item.ProdejniCenaTyp = CenaTypeEnum.BezDPH;
        item.VatRate = vatRate;
        item.PocetMJ = 1m;
        item.Sleva = discount;
        item.ProdejniCenaPredSlevou = price;
        // Prices are calculated from ProdejniCenaPredSlevou only after every input is set. With
        // PocetMJ at 1, each item's totals equal its discounted price.
        item.CalculatePrices(CalculatePolozkaSourceTypeEnum.ProdejniCenaPredSlevou);
        // The item is added after it is priced, and RecalculateTotals reads the items from
        // Polozky.
        document.Polozky.Add(item);
        return item;
    }

    [Fact]
    public void TotalsAreSummedPerVatRate()
    {
        CommercialDocument document = Order();
        AddItem(document, 100m, 21m);
        AddItem(document, 50m, 12m);
        AddItem(document, 30m, 0m);

        document.RecalculateTotals();

        // Basic rate: 100 net plus 21 VAT gives 121. Reduced rate: 50 × 12 % = 6 VAT. Net total:
        // 100 + 50 + 30 = 180. Gross total: 121 + 56 + 30 = 207.
        Assert.Equal(100m, document.CelkemBDPH_ZakladniSazba);
        Assert.Equal(21m, document.CelkemDPH_ZakladniSazba);
        Assert.Equal(121m, document.CelkemSDPH_ZakladniSazba);
        Assert.Equal(6m, document.CelkemDPH_SnizenaSazba);
        Assert.Equal(30m, document.Celkem_NulovaSazba);
        Assert.Equal(180m, document.CelkemBDPH);
        Assert.Equal(207m, document.CelkemSDPH);
        // Zaokrouhleni is not set, so no rounding difference arises.
        Assert.Equal(0m, document.VyseZaokrouhleni);
    }

    [Fact]
    public void UnspreadRoundingChangesOnlyTheGrossTotal()
    {
        CommercialDocument document = Order();
        AddItem(document, 100.30m, 21m);
        document.Zaokrouhleni = ZaokrouhleniTypeEnum.Jednotky;
        document.RozpZaokrouhleni = RozpusteniZaokrouhleniTypeEnum.Zadne;

        document.RecalculateTotals();

        // 100.30 at 21 % gives 121.363, kept as 121.36. Rounding to whole units gives 121, a
        // difference of -0.36.
        Assert.Equal(-0.36m, document.VyseZaokrouhleni);
        Assert.Equal(121m, document.CelkemSDPH);
        // With Zadne, only CelkemSDPH takes the rounding. The per-rate gross and the net total
        // keep their unrounded amounts.
        Assert.Equal(121.36m, document.CelkemSDPH_ZakladniSazba);
        Assert.Equal(100.30m, document.CelkemBDPH);
    }

    [Fact]
    public void RoundingSpreadIntoTheLargestRateReworksItsNetAmount()
    {
        CommercialDocument document = Order();
        AddItem(document, 100.30m, 21m);
        AddItem(document, 10m, 12m);
        document.Zaokrouhleni = ZaokrouhleniTypeEnum.Jednotky;
        document.RozpZaokrouhleni = RozpusteniZaokrouhleniTypeEnum.NejvyssiNenulova;

        document.RecalculateTotals();

        // 121.36 + 11.20 = 132.56 is rounded to 133; the 0.44 goes to the basic rate.
        Assert.Equal(0.44m, document.VyseZaokrouhleni);
        // 121.36 + 0.44 = 121.80 gross at the basic rate. That splits into 121.80 / 1.21 = 100.66
        // net and 21.14 VAT, while the reduced rate keeps 10 × 1.12 = 11.20.
        Assert.Equal(121.80m, document.CelkemSDPH_ZakladniSazba);
        Assert.Equal(100.66m, document.CelkemBDPH_ZakladniSazba);
        Assert.Equal(21.14m, document.CelkemDPH_ZakladniSazba);
        Assert.Equal(11.20m, document.CelkemSDPH_SnizenaSazba);
        Assert.Equal(133m, document.CelkemSDPH);
    }

    [Fact]
    public void RoundingSpreadIntoTheZeroRateChangesBothTotals()
    {
        CommercialDocument document = Order();
        AddItem(document, 100.30m, 21m);
        document.Zaokrouhleni = ZaokrouhleniTypeEnum.Jednotky;
        document.RozpZaokrouhleni = RozpusteniZaokrouhleniTypeEnum.NulovaSazba;

        document.RecalculateTotals();

        // The -0.36 is booked at the zero rate, so the net total drops to 100.30 - 0.36 = 99.94
        // while the gross total is the rounded 121.
        Assert.Equal(-0.36m, document.Celkem_NulovaSazba);
        Assert.Equal(99.94m, document.CelkemBDPH);
        Assert.Equal(121m, document.CelkemSDPH);
    }

    [Fact]
    public void OptionalItemsAreFlaggedButNotCounted()
    {
        CommercialDocument document = Order();
        // Volitelna is set after AddItem, so the item stays in Polozky and raises the flag, but
        // only the other item's 50 enters the net total.
        AddItem(document, 100m, 21m).Volitelna = true;
        AddItem(document, 50m, 21m);

        document.RecalculateTotals();

        Assert.True(document.ObsahujeVolitelnouPolozku);
        Assert.Equal(50m, document.CelkemBDPH);
    }

    [Fact]
    public void ItemWithARateTheDocumentLacksCountsOnlyInThePurchase()
    {
        CommercialDocument document = Order();
        OfferItem item = AddItem(document, 100m, 5m);
        item.NakupniCenaBDPH = 60m;
        // The prices are recalculated after NakupniCenaBDPH is set, so the item carries the
        // purchase price.
        item.CalculatePrices(CalculatePolozkaSourceTypeEnum.ProdejniCenaPredSlevou);

        document.RecalculateTotals();

        // 5 % matches none of the configured rates, so the item's sale stays out of the sale
        // totals while its purchase of 60 still counts, giving a profit of 0 - 60 = -60.
        Assert.True(document.NeexistujiciSazbaDPHNaPolozkach);
        Assert.Equal(0m, document.CelkemBDPH);
        Assert.Equal(60m, document.NakupniCenaBDPHCelkem);
        Assert.Equal(-60m, document.ZiskCelkem);
    }

    [Fact]
    public void DiscountTotalsAreTheDifferenceToThePricesBeforeDiscount()
    {
        CommercialDocument document = Order();
        AddItem(document, 200m, 21m, 25m);

        document.RecalculateTotals();

        // 25 % off 200 gives 150 net. The discount is 50 net, or 50 × 1.21 = 60.50 gross.
        Assert.Equal(150m, document.CelkemBDPH);
        Assert.Equal(50m, document.VyseSlevyBDPHCelkem);
        Assert.Equal(60.50m, document.VyseSlevySDPHCelkem);
    }

    [Fact]
    public void PercentagePaymentIsRoundedLikeTheDocument()
    {
        CommercialDocument document = Order();
        AddItem(document, 1000m, 21m);
        document.Zaokrouhleni = ZaokrouhleniTypeEnum.Jednotky;
        document.PlatbaPodleProcent = true;
        document.PlatbaProcento = 33m;
        document.PlatbaUhrazeno = 100m;

        document.RecalculateTotals();

        // 33 % of 1210 is 399.30, rounded to whole units.
        Assert.Equal(399m, document.PlatbaCelkem);
        // The amount left to pay is 399 - 100 already paid = 299.
        Assert.Equal(299m, document.PlatbaZbyvaUhradit);
    }

    [Fact]
    public void ForeignCurrencyTotalsAreConvertedAtTheDocumentRate()
    {
        CommercialDocument document = Order();
        document.MenaKod = "EUR";
        document.MenaKurz = 25m;
        document.MenaMnozstvi = 1;
        AddItem(document, 10m, 21m);

        document.RecalculateTotals();

        // The item's 10 is in EUR. At 25 per unit: net 10 × 25 = 250, VAT 2.10 × 25 = 52.50, gross
        // 12.10 × 25 = 302.50.
        Assert.Equal(250m, document.CelkemBDPH_DM);
        Assert.Equal(52.50m, document.CelkemDPH_ZakladniSazba_DM);
        Assert.Equal(302.50m, document.CelkemSDPH_DM);
        // GetCurrencySymbol(false) gives the document's currency code; GetCurrencySymbol(true)
        // gives the home symbol from the settings.
        Assert.Equal("EUR", document.GetCurrencySymbol(false));
        Assert.Equal("Kč", document.GetCurrencySymbol(true));
    }

    [Fact]
    public void AutomaticVariableSymbolIsThePaddedDocumentNumber()
    {
        CommercialDocument document = Order();
        document.AutoVarSymbol = true;

        document.CisloDokladu = " 123 ";

        // Setting CisloDokladu fills VariabilniSymbol: the spaces are trimmed and "123" is
        // left-padded with zeros to ten characters.
        Assert.Equal("0000000123", document.VariabilniSymbol);
    }

    [Fact]
    public void RegeneratedItemIdsKeepTheMasterDetailLinks()
    {
        CommercialDocument document = Order();
        Guid link = Guid.NewGuid();
        OfferItem master = AddItem(document, 10m, 21m);
        OfferItem detail = AddItem(document, 5m, 21m);
        master.Master_ID = link;
        detail.Master_ID = Guid.NewGuid();
        // The master's Master_ID and the detail's Detail_ID share link, which pairs them; the
        // detail's own Master_ID is unrelated.
        detail.Detail_ID = link;

        document.RegenerateItemIds(document.Polozky);

        // The master gets a new id, and the detail's Detail_ID follows it, so the pair survives
        // regeneration.
        Assert.NotEqual(link, master.Master_ID);
        Assert.Equal(master.Master_ID, detail.Detail_ID);
    }

    [Fact]
    public void NewOfferIsIssuedTodayAndValidForTheAgendaDays()
    {
        // The constructor fills the issue date from today and the validity from NabidkaPlatnostDnu
        // (14 days), and also sets the basic rate and MenaMnozstvi 1.
        CommercialDocument offer = new ApplyStateForm(Application());

        Assert.Equal(DateTime.Now.Date, offer.DatumVystaveni);
        Assert.Equal(DateTime.Now.Date.AddDays(14), offer.DatumPlatnosti);
        Assert.Equal(21m, offer.SazbaDPHZakladni);
        Assert.Equal(1, offer.MenaMnozstvi);
    }

    /// <summary>A job's profit line of the given type and amount.</summary>
    private static ReportItem ProfitLine(MainApplication application, VysledovkaPolozkaTypeEnum type, decimal amount)
    {
        // Popis is set to the enum member's name, so each line is labelled by its type.
        return new ReportItem(application, "Polozka", "Polozka") { Popis = type.ToString(), TypPolozky = type, Cena_DM = amount };
    }

    [Fact]
    public void ManualJobProfitIsRevenueLessCostOfItsLines()
    {
        MainApplication application = Application();
        application.CurrentGlobalniNastaveni.ZakazkaZiskVypocetTyp = ZakazkaZiskCalculateTypeEnum.Manualne;
        InquiryRecord job = new InquiryRecord(application) { AutoDatumPoptavky = false, AutoDatumNabidky = false, AutoDatumObjednavky = false };
        job.Polozky.Add(ProfitLine(application, VysledovkaPolozkaTypeEnum.Nakladova, 300m));
        job.Polozky.Add(ProfitLine(application, VysledovkaPolozkaTypeEnum.Vynosova, 1000m));
        job.Polozky.Add(ProfitLine(application, VysledovkaPolozkaTypeEnum.Nakladova, 200m));

        job.Recalculate();
        // A second Recalculate must give the same figures as the first, so the costs of 300 + 200
        // = 500 are not added on top of the first pass.
        job.Recalculate();

        Assert.Equal(500m, job.Naklady_DM);
        Assert.Equal(1000m, job.Vynosy_DM);
        // Profit is 1000 revenue minus 500 cost.
        Assert.Equal(500m, job.Zisk_DM);
    }

    [Fact]
    public void CostLinePriceIsNotExportedToUsersWithoutPurchasePrices()
    {
        MainApplication application = Application();
        application.CurrentUser = new UserRecord(application) { AllowNakupniCena = false };
        XmlDocument xml = new XmlDocument();
        XmlNode cost, revenue;

        Assert.True(ProfitLine(application, VysledovkaPolozkaTypeEnum.Nakladova, 300m).ExportToXml(xml, out cost));
        Assert.True(ProfitLine(application, VysledovkaPolozkaTypeEnum.Vynosova, 1000m).ExportToXml(xml, out revenue));

        // For a user with AllowNakupniCena false, the cost line still exports but has no Cena_DM
        // node, while the revenue line keeps its amount as "1000".
        Assert.Null(cost["Cena_DM"]);
        Assert.Equal("1000", revenue["Cena_DM"].InnerText);
    }

    [Fact]
    public void ProfitPanelShowsALossInRedAndHidesItFromUsersWithoutPurchasePrices()
    {
        MainApplication application = Application();
        application.CurrentUser = new UserRecord(application) { AllowNakupniCena = true };
        using (Form form = new Form())
        {
            ProfitSummaryPanel panel = new ProfitSummaryPanel { Naklady = 500m, Vynosy = 400m, Zisk = -100m };
            panel.SetApplication(application);
            form.Controls.Add(panel);
            form.Show();
            // lblZbyva is private, so it is read through reflection.
            Label profit = (Label)typeof(ProfitSummaryPanel).GetField("lblZbyva", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);

            panel.RefreshSummary();
            Assert.True(profit.Visible);
            // A cost of 500 against revenue of 400 gives a profit of -100, which shows the label
            // with the back colour 187, 0, 0.
            Assert.Equal(Color.FromArgb(187, 0, 0), profit.BackColor);

            application.CurrentUser.AllowNakupniCena = false;
            // Once the user's right is switched off, the next refresh hides the label.
            panel.RefreshSummary();
            Assert.False(profit.Visible);
        }
    }

    /// <summary>
    /// The offer list's print step (list print, no selected rows) builds its data through
    /// ReportBuilder's header table. With the hidden texts as their keys, the numbered custom-field
    /// columns of that table all get one name, so the step stops there (README, known limits);
    /// without the step the print would get an empty data set.
    /// </summary>
    [Fact]
    public void OfferListPrintDataIsBuiltByTheReportBuilder()
    {
        MainApplication application = Application();
        application.CurrentUser = new UserRecord(application);
        using (AgendaListModule3 offers = new AgendaListModule3(application) { SupportGroupsAndSheets = false })
        using (OfferListForm2 form = new OfferListForm2())
        {
            form.BaseObject = offers;
            // The array must match the private method's parameters in number and order, because
            // Invoke binds them by position.
            object[] arguments = { new List<Guid>(), PrintSourceTypeEnum.List, PrintReportTypeEnum.SeznamNabidek, null, null, PrintSheetTypeEnum.OnlyActiveSheet, new List<Guid>(), null };
            MethodInfo buildPrintData = typeof(OfferListForm2).GetMethod("BuildPrintData", BindingFlags.NonPublic | BindingFlags.Instance);
            // Invoke wraps any exception thrown inside the method in TargetInvocationException, so
            // the real type and stack trace are read from InnerException.
            TargetInvocationException stopped = Assert.Throws<TargetInvocationException>(() => buildPrintData.Invoke(form, arguments));
            Assert.IsType<DuplicateNameException>(stopped.InnerException);
            Assert.Contains("ReportBuilder.AddHeaderTable", stopped.InnerException.StackTrace);
        }
    }

    /// <summary>
    /// A file attached from the document archive, its path written with an environment variable,
    /// is stored relative to the archive and opens from there.
    /// </summary>
    [Fact]
    public void AttachmentInTheArchiveIsStoredRelativeToIt()
    {
        // A name unique to each run keeps the environment variable pointing at a path that no
        // earlier run used.
        string archive = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "archiv-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("VALDATRA_TEST_ARCHIV", archive);
        MainApplication application = new MainApplication();
        application.DocumentSharedFolderPath = SettingsContainer.DatabaseSettings.NormalizePath(archive);
        DocumentAttachment attachment = new DocumentAttachment(application);
        attachment.IsInnerObject = true;
        // IsInnerObject together with a row from CreateInnerObjectDataRow sets the attachment up
        // as an object held in a data row.
        attachment.InnerObjectDataRow = attachment.CreateInnerObjectDataRow(new object[] { attachment });
        // As the attachment card fills it before saving.
        attachment.Description = "Smlouva";
        // Location holds the unexpanded variable form. After Save it holds only the name relative
        // to the archive, and SharedFolder is set.
        attachment.Location = System.IO.Path.Combine("%VALDATRA_TEST_ARCHIV%", "smlouva.pdf");
        attachment.FileActionCompleted = false;

        Assert.True(attachment.Save(), attachment.ErrorMessage);

        Assert.True(attachment.SharedFolder);
        Assert.Equal("smlouva.pdf", attachment.Location);
        // GetFullPath joins the archive folder with the stored relative name.
        Assert.Equal(System.IO.Path.Combine(archive, "smlouva.pdf"), attachment.GetFullPath());
    }

    /// <summary>
    /// After the document's currency is changed, the items are recalculated from their home
    /// currency (_DM) amounts at the new rate per quantity: 2500 Kč is 100 EUR at 25 Kč per 1 EUR
    /// and then 125 USD at 2000 Kč per 100 USD, and the home amounts stay 2500 Kč.
    /// </summary>
    [Fact]
    public void ItemsFollowADocumentCurrencyChangeFromTheirHomeAmounts()
    {
        CommercialDocument document = Order();
        OfferItem item = AddItem(document, 2500m, 21m);
        using (DocumentItemsEditor items = new DocumentItemsEditor(document.BaseApplication, document.Polozky.ToArray(), document.PolozkaObjectName, document.ObjectLocation, document))
        {
            items.LoadTable();
            items.MainGrid = new AddressGrid();
            // LoadTable fills InnerObjectDataTable, which becomes the data source of a new grid
            // set as MainGrid before any recalculation.
            items.MainGrid.GridControl.DataSource = items.InnerObjectDataTable;

            document.MenaKod = "EUR";
            document.MenaKurz = 25m;
            items.RecalculatePrices();
            Assert.Equal(100m, item.ProdejniCena);
            Assert.Equal(2500m, item.ProdejniCena_DM);

            document.MenaKod = "USD";
            document.MenaKurz = 2000m;
            // MenaMnozstvi is set together with the rate, because 2000 is the price of 100 units.
            document.MenaMnozstvi = 100;
            items.RecalculatePrices();
            Assert.Equal(125m, item.ProdejniCena);
            // The item's home net total stays 2500 through both currency switches.
            Assert.Equal(2500m, item.ProdejniCenaBDPHCelkem_DM);
        }
    }

    /// <summary>
    /// The offer list filter's state and comment-flag conditions, plain and negated, are valid
    /// filter expressions that pick the right rows.
    /// </summary>
    [Fact]
    public void OfferFilterStateAndCommentFlagConditionsSelectTheirRows()
    {
        DataTable offers = new DataTable();
        offers.Columns.Add("Stav", typeof(int));
        offers.Columns.Add("Komentar", typeof(string));
        // The first row has the tested Stav and the text "FLAG:3". The second has another state
        // and no comment, so each condition, plain or negated, picks exactly one row.
        offers.Rows.Add((int)ObjRalsalioPopStavTypeEnum.Odeslana, "FLAG:3");
        offers.Rows.Add((int)ObjRalsalioPopStavTypeEnum.Prijata, string.Empty);
        ReportFilter filter = new ReportFilter(Application(), string.Empty);
        filter.ResetProperties();
        filter.UseStav = true;
        filter.Stav = ObjRalsalioPopStavTypeEnum.Odeslana;
        filter.UseKomentarFlag = true;
        filter.KomentarFlag = 3;

        foreach (bool negated in new[] { false, true })
        {
            filter.StavNegace = negated;
            filter.KomentarFlagNegace = negated;
            // SaveToXml runs on each pass, and the list still holds 2 expressions on the second
            // pass, one for each condition.
            filter.SaveToXml();

            Assert.Equal(2, filter.ExpressionList.Count);
            foreach (string condition in filter.ExpressionList)
            {
                // DataTable.Select parses each expression, so a malformed condition would throw
                // here.
                DataRow[] rows = offers.Select(condition);
                Assert.Single(rows);
                Assert.Equal(negated ? string.Empty : "FLAG:3", rows[0]["Komentar"]);
            }
        }
    }
}
