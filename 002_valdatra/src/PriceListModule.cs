/*
 * Opens the price-list form as an object list and applies bulk changes to price-list items. The
 * constructor sets what the list supports, including groups and sheets, filtering, multiselect and
 * comments. Open creates a fresh PriceListForm each time and reports whether it closed with OK.
 * BuildMassChangeReport loads each selected item, applies either text-field changes or price
 * changes, saves it, and writes each failure and the final counts into a text report. When no IDs
 * are given, GetIdsForMassChange builds an SQL query from the sheet choice, the pre-filters and an
 * optional stored filter, and returns the matching IDs.
 */
using DevExpress.XtraGrid;
using System.Data.SqlClient;
using System;
using System.Linq;
using System.Text;
using valdatra;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

internal sealed class PriceListModule : ObjectListForm
{
    public PriceListModule(MainApplication application)
    {
        this.BaseApplication = application;
        this.ListObjectName = StringResources.GetString(-1775805302);
        this.ListObjectLocation = DBObjectLocationEnum.Agenda;
        this.PersistentObjectType = typeof(Cenik);
        this.SupportGroupsAndSheets = true;
        this.AllowLegenda = true;
        this.AllowFilter = true;
        // The filter starts from an empty settings string; GetIdsForMassChange builds its own
        // filter from the mass-change XML instead.
        this.Filter = new ProductFilterSettings(this.BaseApplication, string.Empty);
        this.AllowGlobalFind = true;
        this.AllowMultiselect = true;
        this.ModuleCaption = StringResources.GetString(-1775886033);
        this.HasAccessRights = true;
        this.SupportDetails = false;
        this.SupportKomentare = true;
        this.KomentarCaptionPrefix = StringResources.GetString(-1775886061);
        this.KomentarCaptionFieldName = StringResources.GetString(-1775796994);
    }

    public bool ShowDefaultEditDialog()
    {
        // Passes a null owner to Open.
        return this.Open(null);
    }

    public override bool Open(Control owner)
    {
        // A new PriceListForm is built on every successful open and held in parentForm, which
        // Dispose releases. The result is true only when the dialog closes with OK.
        if (!base.Open(owner)) return false;
        this.parentForm = new PriceListForm();
        return this.ShowObjectForm((BaseDetailForm)this.parentForm, owner, this) == DialogResult.OK;
    }

    public bool BuildMassChangeReport(List<System.Guid> ids, PriceListMassChange massChange, out StringBuilder report)
    {
        bool result = false;
        string changeTypeText = string.Empty;
        // Only these two change types get a caption; any other value leaves the caption empty in
        // the header.
        switch (massChange.CenikMassChangesType)
        {
            case CenikMassChangesTypeEnum.ZmenaTextovychUdaju:
                changeTypeText = StringResources.GetString(-1775885848);
                break;
            case CenikMassChangesTypeEnum.Preceneni:
                changeTypeText = StringResources.GetString(-1775885941);
                break;
        }
        report = new StringBuilder();
        report.AppendLine(StringResources.GetString(-1775826675));
        report.AppendLine(string.Format(StringResources.GetString(-1775825750), changeTypeText, DateTime.Now.ToString())); 
        report.AppendLine(StringResources.GetString(-1775826675));
        report.AppendLine();
        // Users whose rights are None or ReadOnly get a report with only the header and the error
        // line. This check happens before the progress window appears, so nothing needs hiding.
        if (this.BaseApplication.CurrentUser.Cenik_AR == AccessRightsEnum.None ||
            this.BaseApplication.CurrentUser.Cenik_AR == AccessRightsEnum.ReadOnly)
        {
            this.ErrorMessage = StringResources.GetString(-1775886280);
            report.AppendLine(StringResources.GetString(-1775826924) + this.ErrorMessage);
            return result;
        }
        int savedCount = 0;
        int errorCount = 0;
        // An empty list means "use the query": the IDs come from the sheet choice and the filters
        // in the mass-change settings.
        if (ids.Count < 1)
        {
            ids = this.GetIdsForMassChange(massChange);
        }
        DataTable agendaTable = null;
        // The agenda table is loaded only under the same flag combination that reaches
        // RecalculatePriceLevelsForCurrency below. Every other path leaves it null.
        if (!massChange.UseOnlyPrepocetCen &&
            massChange.UseZmenaCeny && massChange.UsePreceneniPrepocitatOstatniMeny)
            agendaTable = AgendaListModule4.LoadAgendaTable(this.BaseApplication.SQLServer.AgendaConnection, null);
        int processed = 0;
        int total = ids.Count;
        foreach (System.Guid id in ids)
        {
            processed++;

            // The counter is bumped before display, so the third of ten items shows 3 and 10.
            this.BaseApplication.ShowProgressWindow(string.Format(StringResources.GetString(-1775825139), processed.ToString(), total.ToString()), true);

            // Cancelling stops the loop but is not counted as an error. If nothing failed before
            // it, the method still returns true, and items already saved keep their changes.
            if (this.BaseApplication.CancelFlag)
            {
                report.AppendLine(StringResources.GetString(-1775826752));
                break;
            }
            // Each item is disposed in the finally block. Every continue below skips the save and
            // savedCount but still disposes the item.
            var item = new PriceListItem(this.BaseApplication);
            try
            {
                if (!item.LoadRecord(id))
                {
                    report.AppendLine(string.Format(StringResources.GetString(-1775824946), id.ToString(), item.ErrorMessage)); 
                    errorCount++;
                    continue;
                }
                if (massChange.CenikMassChangesType == CenikMassChangesTypeEnum.ZmenaTextovychUdaju)
                {
                    if (massChange.UsePopis) item.Popis = massChange.Popis;
                    if (massChange.UseKatalog) item.Katalog = massChange.Katalog;
                    if (massChange.UseCarovyKod) item.CarovyKod = massChange.CarovyKod;
                    // Without a series, the PLU series link and number are cleared and the given
                    // PLU is set directly. With a series, ApplyPluSeries assigns one and unique
                    // generation is forced; if that fails, the item is not saved.
                    if (massChange.UsePLU)
                    {
                        if (!massChange.UsePLURada)
                        {
                            item.PluCode = string.Empty;
                            item.PLURada_ID = System.Guid.Empty;
                            item.PLURada_Cislo = 0;
                            item.PluCode = massChange.PLU;
                        }
                        else
                        {
                            item.EnforceGenerateUnique_PLURada = true;
                            if (!item.ApplyPluSeries(massChange.PLURada_ID))
                            {
                                report.AppendLine(string.Format(StringResources.GetString(-1775886147), id.ToString(), item.ErrorMessage)); 
                                errorCount++;
                                continue;
                            }
                        }
                    }
                    if (massChange.UseZkratka) item.Abbreviation = massChange.Zkratka;
                    if (massChange.UseTextMJ) item.TextMJ = massChange.TextMJ;
                    if (massChange.UseIdentifikatory) item.Identifikatory = massChange.Identifikatory;
                    if (massChange.UseDostupnost) item.Dostupnost = massChange.Dostupnost;
                    if (massChange.UseMnozstviNaSklade) item.MnozstviNaSklade = massChange.MnozstviNaSklade;
                }
                else if (massChange.CenikMassChangesType == CenikMassChangesTypeEnum.Preceneni)
                {
                    // This path only recalculates prices. The markup, margin and
                    // auto-recalculation settings are first copied from the item's price group
                    // when that group does not use VlastniNastaveni. A group that fails to load
                    // counts as an error, and the item is not saved.
                    if (massChange.UseOnlyPrepocetCen)
                    {
                        if (item.CenSkupina_ID != System.Guid.Empty)
                        {
                            var priceGroup = new PriceGroup(this.BaseApplication);
                            try
                            {
                                if (!priceGroup.LoadRecord(item.CenSkupina_ID))
                                {
                                    report.AppendLine(string.Format(StringResources.GetString(-1775885512), item.CenSkupina_ID.ToString(), priceGroup.ErrorMessage)); 
                                    errorCount++;
                                    continue;
                                }
                                if (!priceGroup.VlastniNastaveni)
                                {
                                    item.PevnaObchPrirazka = priceGroup.PevnaObchPrirazka;
                                    item.PevnaFinMarze = priceGroup.PevnaFinMarze;
                                    item.AutoPrepocet = priceGroup.AutoPrepocet;
                                    item.AutoPrepocetTyp = priceGroup.AutoPrepocetTyp;
                                }
                            }
                            finally { priceGroup.Dispose(); }
                        }
                        // VsechnyMeny gives (false, empty); PouzeVybranaMena gives (true, selected
                        // code); any other choice gives (true, empty).
                        item.RefreshPricesForCurrency(massChange.OnlyPrepocetCenTypMeny != PrepocetCenyMenaTypeEnum.VsechnyMeny,
                            (massChange.OnlyPrepocetCenTypMeny == PrepocetCenyMenaTypeEnum.PouzeVybranaMena) ?
                            massChange.OnlyPrepocetCenMenaKod : string.Empty);
                    }
                    else
                    {
                        // Each of these four settings triggers its own full price refresh unless
                        // NeprovadetPrepocet is set. Setting all four therefore refreshes four
                        // times, each time with the values set so far.
                        if (massChange.UsePevnaObchPrirazka)
                        {
                            item.PevnaObchPrirazka = massChange.PevnaObchPrirazka;
                            if (!massChange.NeprovadetPrepocet) item.RefreshPricesForCurrency(false, string.Empty);
                        }
                        if (massChange.UsePevnaFinMarze)
                        {
                            item.PevnaFinMarze = massChange.PevnaFinMarze;
                            if (!massChange.NeprovadetPrepocet) item.RefreshPricesForCurrency(false, string.Empty);
                        }
                        if (massChange.UseAutoPrepocet)
                        {
                            item.AutoPrepocet = massChange.AutoPrepocet;
                            if (!massChange.NeprovadetPrepocet) item.RefreshPricesForCurrency(false, string.Empty);
                        }
                        if (massChange.UseAutoPrepocetTyp)
                        {
                            item.AutoPrepocetTyp = massChange.AutoPrepocetTyp;
                            if (!massChange.NeprovadetPrepocet) item.RefreshPricesForCurrency(false, string.Empty);
                        }
                        // The VAT rate and the sale price type below are applied only when the
                        // current company is PlatceDPH.
                        if (massChange.UseSazbaDPHProdej && this.BaseApplication.CurrentFirma.PlatceDPH)
                            item.SazbaDPHProdej = massChange.SazbaDPHProdej;
                        // ImportPriceGroupFromXmlId runs only when UseCenSkupina is set, because
                        // of the short-circuit. The error line shows the item's CenSkupina_ID
                        // after the attempt, not the requested ID.
                        if (massChange.UseCenSkupina && !item.ImportPriceGroupFromXmlId(massChange.CenSkupina_ID, massChange.NeprovadetPrepocet))
                        {
                            report.AppendLine(string.Format(StringResources.GetString(-1775885377), item.CenSkupina_ID.ToString(), item.ErrorMessage)); 
                            errorCount++;
                            continue;
                        }
                        if (massChange.UseDalsiCiziMena)
                        {
                            ProductPrice addedPrice = null; 
                            if (!item.FindOrCreatePriceLevel(massChange.DalsiCiziMenaKod, out addedPrice))
                            {
                                report.AppendLine(string.Format(StringResources.GetString(-1775885776), massChange.DalsiCiziMenaKod, item.ErrorMessage)); 
                                errorCount++;
                                continue;
                            }
                        }
                        if (massChange.UseZmenaCeny)
                        {
                            ProductPrice price = null; 
                            // PouzeDomaciMena looks up the level with an empty currency code. Any
                            // other choice uses ZmenaCenyMenaKod. The level is created if it is
                            // missing.
                            if (!item.FindOrCreatePriceLevel(massChange.ZmenaCenyTypMeny == PrepocetCenyMenaTypeEnum.PouzeDomaciMena
                                ? string.Empty : massChange.ZmenaCenyMenaKod, out price))
                            {
                                report.AppendLine(string.Format(StringResources.GetString(-1775885619), item.ErrorMessage)); 
                                errorCount++;
                                continue;
                            }
                            if (massChange.UsePreceneniCeny)
                            {
                                // The base value depends on the price kind. For CenovaHladina it
                                // is the fixed price computed for the chosen level; when that
                                // calculation fails, the item is skipped.
                                decimal value = 0m;
                                switch (massChange.PreceneniDruhCeny)
                                {
                                    case PrepocetDruhCenyTypeEnum.NakupniCena:
                                        value = price.NakupniCenaBDPH; break;
                                    case PrepocetDruhCenyTypeEnum.ProdejniCena:
                                        value = price.ProdejniCena; break;
                                    case PrepocetDruhCenyTypeEnum.CenovaHladina:
                                        if (!item.CalculateFixedPriceByGroup(price, item.CenSkupina_ID, massChange.PreceneniHladina_ID, out value))
                                        {
                                            report.AppendLine(string.Format(StringResources.GetString(-1775885619), item.ErrorMessage));
                                            errorCount++; 
                                            continue;
                                        }
                                        break;
                                }
                                // Only the multiply, markup and margin modes go through RoundPrice
                                // with the chosen rounding. Navysit adds without rounding, so 100
                                // plus 5 gives exactly 105. NastavitJednotne replaces the value
                                // outright. Multiplying 100 by 1.1 gives 110 before rounding.
                                switch (massChange.PreceneniCenyTypZmeny)
                                {
                                    case PrepocetTypZmenyTypeEnum.VynasobitKoeficientem:
                                        value = SettingsContainer.DatabaseSettings.RoundPrice(value * massChange.PreceneniCenyHodnotaZmeny, massChange.PreceneniCenyZaokrouhleni); 
                                        break;
                                    case PrepocetTypZmenyTypeEnum.Navysit:
                                        value += massChange.PreceneniCenyHodnotaZmeny; 
                                        break;
                                    case PrepocetTypZmenyTypeEnum.NastavitJednotne:
                                        value = massChange.PreceneniCenyHodnotaZmeny; 
                                        break;
                                    case PrepocetTypZmenyTypeEnum.PrepocitatPodleObchPrirazky:
                                        // The markup and margin modes ignore the base value picked
                                        // above and always start from the level's purchase price
                                        // without VAT, computed to 4 decimals before the final
                                        // rounding.
                                        value = SettingsContainer.DatabaseSettings.RoundPrice(SettingsContainer.DatabaseSettings.CalculatePriceFromMarkup(price.NakupniCenaBDPH, massChange.PreceneniCenyHodnotaZmeny, 4), massChange.PreceneniCenyZaokrouhleni); 
                                        break;
                                    case PrepocetTypZmenyTypeEnum.PrepocitatPodleFinMarze:
                                        value = SettingsContainer.DatabaseSettings.RoundPrice(SettingsContainer.DatabaseSettings.CalculatePriceFromMargin(price.NakupniCenaBDPH, massChange.PreceneniCenyHodnotaZmeny, 4), massChange.PreceneniCenyZaokrouhleni); 
                                        break;
                                }
                                // The result is written back to the same kind of price it was read
                                // from. Only a purchase price change triggers RecalculatePrices. A
                                // level price that cannot be set means the item is skipped.
                                switch (massChange.PreceneniDruhCeny)
                                {
                                    case PrepocetDruhCenyTypeEnum.NakupniCena:
                                        price.NakupniCenaBDPH = value;
                                        if (!massChange.NeprovadetPrepocet) item.RecalculatePrices(price);
                                        break;
                                    case PrepocetDruhCenyTypeEnum.ProdejniCena:
                                        price.ProdejniCena = value ; 
                                        break;
                                    case PrepocetDruhCenyTypeEnum.CenovaHladina:
                                        if (!item.SetFixedLevelPrice(price, massChange.PreceneniHladina_ID, value))
                                        {
                                            report.AppendLine(string.Format(StringResources.GetString(-1775885619), item.ErrorMessage));
                                            errorCount++;
                                            continue;
                                        }
                                        break;
                                }
                            }
                            if (massChange.UsePreceneniProdejniCenaTyp && this.BaseApplication.CurrentFirma.PlatceDPH)
                                price.ProdejniCenaTyp = massChange.PreceneniProdejniCenaTyp;
                            if (massChange.UsePreceneniZaokrouhleni)
                            {
                                price.Zaokrouhleni = massChange.PreceneniZaokrouhleni;
                                if (!massChange.NeprovadetPrepocet) item.RecalculatePrices(price);
                            }
                            // Recalculates the item's other currency levels from this level's
                            // currency, using the agenda table loaded before the loop. The success
                            // flag and error text are not used, so a failure here does not stop
                            // the save.
                            if (massChange.UsePreceneniPrepocitatOstatniMeny)
                            {
                                bool recalculated = false;
                                string recalcError = string.Empty;
                                item.RecalculatePriceLevelsForCurrency(item.CenikoveCeny, agendaTable, price.KodMeny, string.Empty,
                                    out recalculated, out recalcError, item.CenSkupina_ID);
                            }
                        }
                    }
                }
                // A failed save is reported with the item's ID and error and counted. Only saved
                // items add to savedCount.
                if (!item.Save())
                {
                    report.AppendLine(string.Format(StringResources.GetString(-1775800065), id.ToString(), item.ErrorMessage)); 
                    errorCount++;
                    continue;
                }
                savedCount++;
            }
            finally { item.Dispose(); }
        }
        report.AppendLine();
        report.AppendLine(StringResources.GetString(-1775826675));
        report.AppendLine(string.Format(StringResources.GetString(-1775884976), savedCount.ToString())); 
        report.AppendLine(string.Format(StringResources.GetString(-1775825483), errorCount.ToString())); 
        report.AppendLine(StringResources.GetString(-1775826675));
        // The progress window is hidden only after the loop, on both the normal and the cancelled
        // path.
        this.BaseApplication.HideProgressWindow();
        if (errorCount > 0)
        {
            this.ErrorMessage = StringResources.GetString(-1775825530); 
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Starts from a base query and appends a sheet clause. AllSheets narrows to SheetIDsFilter
    /// when that list has entries and uses a separate clause otherwise. Any other sheet type adds
    /// no clause.
    /// </summary>
    private List<System.Guid> GetIdsForMassChange(PriceListMassChange massChange)
    {
        var ids = new List<System.Guid>();
        string query = StringResources.GetString(-1775885043);
        switch (massChange.MassChangesSheetType)
        {
            case MassChangesSheetTypeEnum.OnlyActiveSheet:
                query += string.Format(StringResources.GetString(-1775799724), this.GetCurrentSheetId().ToString()); 
                break;
            case MassChangesSheetTypeEnum.SelectedSheets:
                query += string.Format(StringResources.GetString(-1775799756), SettingsContainer.DatabaseSettings.FormatGuidList(massChange.SheetIDsForChanges));
                break;
            case MassChangesSheetTypeEnum.AllSheets:
                if (this.SheetIDsFilter.Count > 0)
                    query += string.Format(StringResources.GetString(-1775799787), SettingsContainer.DatabaseSettings.FormatGuidList(this.SheetIDsFilter));
                else query += StringResources.GetString(-1775799565);
                break;
        }
        // The list's pre-filters and the stored filter from the mass-change XML are each joined
        // and appended with the same connecting fragment.
        if (this.PreFilterExpressionList.Count > 0)
            query += StringResources.GetString(-1775799631) + SettingsBase.JoinExpressions(this.PreFilterExpressionList);
        if (massChange.UseFilter)
        {
            using (var filter = new ProductFilterSettings(this.BaseApplication, massChange.FilterSettingsXMLString))
            {
                filter.LoadFromXml();
                if (filter.ExpressionList.Count > 0)
                    query += StringResources.GetString(-1775799631) + SettingsBase.JoinExpressions(filter.ExpressionList);
            }
        }
        // Runs on the active connection and reads each row's ID column as a Guid. No matching rows
        // give an empty list, and the mass change then processes nothing.
        DataTable table = SettingsContainer.DatabaseSettings.ExecuteQuery(query, this.GetActiveConnection(), null, new object[0]);
        foreach (DataRow row in table.Rows) ids.Add((System.Guid)row[StringResources.GetString(-1775816048)]); 
        return ids;
    }

    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // Real-time filter expressions are dropped after the base sets up the predefined
        // pre-filters, so only the pre-filters remain.
        this.RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the form created by Open and clears the field, so a second Dispose call does
        // nothing more.
        if (disposing && parentForm != null)
        {
            parentForm.Dispose();
            parentForm = null;
        }
        base.Dispose(disposing);
    }
}
