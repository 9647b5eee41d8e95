/// <summary>
/// Builds the data set that a price-list report prints from. BuildReportTables adds an empty item
/// table and a print-settings table holding one row to ReportDataset. The caller then calls
/// AddItemRow once per item. AddItemRow loads the item, copies its fields, and asks GetColumnPrice
/// for one price per configured price column; that price depends on the column's price kind,
/// currency rate and VAT mode. Purchase prices, fixed markup and margin are written as zero for
/// users without AllowNakupniCena. When FillReportExternDocumentsList is set, file attachment paths
/// accumulate in ReportExternDocumentsList across calls, and Dispose clears that list.
/// </summary>
internal sealed class PriceListReportBuilder : System.IDisposable {
  /// <summary>
  /// Guards Dispose so that its cleanup runs only once.
  /// </summary>
  private bool disposed;
  private MainApplication baseApplication;
  private valdatra.PrintSourceTypeEnum printSourceType;
  private System.Data.DataSet reportDataset;
  private PriceListPrintSettings currentPrintConfig;
  /// <summary>
  /// Collects attachment paths from every successful AddItemRow call while
  /// FillReportExternDocumentsList is true; it is never cleared between items.
  /// </summary>
  private System.Collections.Generic.List<string> reportExternDocumentsList;
  /// <summary>
  /// Starts as false, so no paths are collected unless the caller turns it on before adding rows.
  /// </summary>
  private bool fillReportExternDocumentsList;
  public PriceListReportBuilder(MainApplication @base, valdatra.PrintSourceTypeEnum pst, System.Data.DataSet ds, PriceListPrintSettings cfg) {
    BaseApplication = @base;
    PrintSourceType = pst;
    ReportDataset = ds;
    CurrentPrintConfig = cfg;
    ReportExternDocumentsList = new System.Collections.Generic.List<string>();
    FillReportExternDocumentsList = false;
  }
  public MainApplication BaseApplication {
    get { return baseApplication; }
    set { baseApplication = value; }
  }
  public valdatra.PrintSourceTypeEnum PrintSourceType {
    get { return printSourceType; }
    set { printSourceType = value; }
  }
  public System.Data.DataSet ReportDataset {
    get { return reportDataset; }
    set { reportDataset = value; }
  }
  public PriceListPrintSettings CurrentPrintConfig {
    get { return currentPrintConfig; }
    set { currentPrintConfig = value; }
  }
  public System.Collections.Generic.List<string> ReportExternDocumentsList {
    get { return reportExternDocumentsList; }
    set { reportExternDocumentsList = value; }
  }
  public bool FillReportExternDocumentsList {
    get { return fillReportExternDocumentsList; }
    set { fillReportExternDocumentsList = value; }
  }
  /// <summary>
  /// Both branches return the same resource string, so the result does not depend on
  /// PrintSourceType.
  /// </summary>
  public string BaseNameForEmailAttach {
    get {
      if (PrintSourceType == valdatra.PrintSourceTypeEnum.Card) {
        return StringResources.GetString(-1775886033/*valdatra.Resources.opm.Strings555*/);
      }
      return StringResources.GetString(-1775886033/*valdatra.Resources.opm.Strings555*/);
    }
  }
  /// <summary>
  /// The settings table must be in ReportDataset before FillPrintSettingsRow runs, because that
  /// method looks the table up by name there. A second call on the same data set fails, because
  /// DataTableCollection rejects a second table with the same name.
  /// </summary>
  public void BuildReportTables() {
    System.Data.DataTable itemTable = CreateItemTable();
    ReportDataset.Tables.Add(itemTable);
    System.Data.DataTable settingsTable = CreatePrintSettingsTable();
    ReportDataset.Tables.Add(settingsTable);
    FillPrintSettingsRow();
  }
  /// <summary>
  /// Builds only the empty item table and the settings table; item rows still have to come from
  /// AddItemRow.
  /// </summary>
  public void BuildReport() {
    BuildReportTables();
  }
  /// <summary>
  /// Returns false with output set when the item fails to load or any column price fails. In those
  /// cases dt.Rows.Add is never reached, so no partial row is added. On success, output is not
  /// touched here. dt must have the columns that CreateItemTable defines, otherwise the row
  /// indexers throw.
  /// </summary>
  public bool AddItemRow(System.Data.DataTable dt, System.Guid kartaZbozi_ID, System.Guid hla_ID, ref string @output) {
    System.Data.DataRow row = default(System.Data.DataRow);
    int i = default(int);
    bool @return = default(bool);
    PriceListItem k;
    bool result = false;
    k = new PriceListItem(BaseApplication);
    try {
      if (!k.LoadRecord(kartaZbozi_ID)) {
        @output = k.ErrorMessage;
        return @return;
      }
      System.Data.DataRow r = dt.NewRow();
      row = r;
      row[StringResources.GetString(-1775816048/*"KartaZbozi_ID"*/)] = k.Id;
      row[StringResources.GetString(-1775801950/*"CenovaHladina_ID"*/)] = hla_ID;
      row[StringResources.GetString(-1775801966/*"CreateUser_Jmeno"*/)] = k.CreateUser_Jmeno;
      row[StringResources.GetString(-1775796694/*"Katalog"*/)] = k.Katalog;
      row[StringResources.GetString(-1775772315/*"Katalog2"*/)] = k.Katalog2;
      row[StringResources.GetString(-1775772332/*"Katalog3"*/)] = k.Katalog3;
      row[StringResources.GetString(-1775772345/*"Katalog4"*/)] = k.Katalog4;
      row[StringResources.GetString(-1775772362/*"PLU"*/)] = k.PluCode;
      row[StringResources.GetString(-1775816740/*"Zkratka"*/)] = k.Abbreviation;
      row[StringResources.GetString(-1775772356/*"CarovyKod"*/)] = k.CarovyKod;
      row[StringResources.GetString(-1775797785/*"Poznamka"*/)] = k.Note;
      row[StringResources.GetString(-1775796708/*"TextMJ"*/)] = k.TextMJ;
      row[StringResources.GetString(-1775772372/*"Dostupnost"*/)] = k.Dostupnost;
      row[StringResources.GetString(-1775772387/*"MnozstviNaSklade"*/)] = k.MnozstviNaSklade;
      row[StringResources.GetString(-1775796994/*"Popis"*/)] = k.Popis;
      row[StringResources.GetString(-1775773030/*"Popis2"*/)] = k.Popis2;
      row[StringResources.GetString(-1775773041/*"Popis3"*/)] = k.Popis3;
      row[StringResources.GetString(-1775772304/*"Popis4"*/)] = k.Popis4;
      row[StringResources.GetString(-1775772172/*"Identifikatory"*/)] = k.Identifikatory;
      row[StringResources.GetString(-1775772191/*"SazbaDPHProdej"*/)] = k.SazbaDPHProdej;
      // A user without AllowNakupniCena gets zero here and in the markup and margin columns below,
      // so the report never carries those values for that user.
      row[StringResources.GetString(-1775772198/*"NakupniCenaBDPH_DM"*/)] = BaseApplication.CurrentUser.AllowNakupniCena ? k.NakupniCenaBDPH_DM : new decimal(0);
      row[StringResources.GetString(-1775772237/*"ProdejniCenaBDPH_DM"*/)] = k.ProdejniCenaBDPH_DM;
      row[StringResources.GetString(-1775772247/*"ProdejniCenaSDPH_DM"*/)] = k.ProdejniCenaSDPH_DM;
      row[StringResources.GetString(-1775772273/*"PoslZmenaNakupniCenaBDPH_DM"*/)] = k.PoslZmenaNakupniCenaBDPH_DM;
      row[StringResources.GetString(-1775772563/*"PoslZmenaProdejniCenaBDPH_DM"*/)] = k.PoslZmenaProdejniCenaBDPH_DM;
      row[StringResources.GetString(-1775884395/*"PoslZmenaProdejniCenaSDPH_DM"*/)] = k.PoslZmenaProdejniCenaSDPH_DM;
      row[StringResources.GetString(-1775778433/*"PevnaObchPrirazka"*/)] = (BaseApplication.CurrentUser.AllowNakupniCena) ? k.PevnaObchPrirazka : new decimal(0);
      row[StringResources.GetString(-1775778473/*"PevnaFinMarze"*/)] = (BaseApplication.CurrentUser.AllowNakupniCena) ? k.PevnaFinMarze : new decimal(0);
      row[StringResources.GetString(-1775889935/*"AutoPrepocet"*/)] = k.AutoPrepocet;
      row[StringResources.GetString(-1775889940/*"AutoPrepocetTyp"*/)] = k.AutoPrepocetTyp;
      // Empty string when the item has no attached images.
      row[StringResources.GetString(-1775889978/*"Obrazek"*/)] = GetFirstImagePath(k);
      // Starts at zero. A price column that is not printed, or that the user may not see, is
      // written as 0 because GetColumnPrice also returns 0 for it.
      decimal ival = new decimal(0);
      // Runs 1..PocetSloupcu to match the numbered price columns from CreateItemTable.
      // GetColumnPrice indexes CenoveSloupce with i - 1, so that list needs at least PocetSloupcu
      // entries.
      for (i = 1; i <= PriceListPrintSettings.PocetSloupcu; i++) {
        if (!GetColumnPrice(i, k, out ival, ref @output)) {
          return @return;
        }
        row[string.Format(StringResources.GetString(-1775889987/*"Cena{0}"*/), i.ToString())] = ival;
      }
      dt.Rows.Add(row);
      // Only attachments stored as files (location type File) are collected. They are added after the
      // row, so a failed price lookup adds no documents.
      if (FillReportExternDocumentsList) {
        // Only attachments whose location type is File are collected. They are added after the
        // row, so a failed price lookup adds no documents.
        foreach (DocumentAttachment document in k.PripojeneDokumenty) {
          if (document.LocationType == PripojenyDokumentLocationTypeEnum.File) {
            ReportExternDocumentsList.Add(document.GetFullPath());
          }
        }
      }
    } finally {
            // Disposes the loaded item on every exit, including the early false returns and
            // exceptions from the row indexers.
            k.Dispose();
    }
    result = true;
    return result;
  }
  /// <summary>
  /// Column types must fit the values that AddItemRow writes. The price columns are numbered from
  /// 1; for example, with PocetSloupcu = 3 the pattern is formatted with "1", "2" and "3" to give
  /// three decimal columns.
  /// </summary>
  private System.Data.DataTable CreateItemTable() {
    System.Data.DataTable @return = new System.Data.DataTable(StringResources.GetString(-1775805302/*"KartaZbozi"*/));
    @return.Columns.Add(StringResources.GetString(-1775816048/*"KartaZbozi_ID"*/), typeof(System.Guid));
    @return.Columns.Add(StringResources.GetString(-1775801950/*"CenovaHladina_ID"*/), typeof(System.Guid));
    @return.Columns.Add(StringResources.GetString(-1775801966/*"CreateUser_Jmeno"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775796694/*"Katalog"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775772315/*"Katalog2"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775772332/*"Katalog3"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775772345/*"Katalog4"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775772362/*"PLU"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775816740/*"Zkratka"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775772356/*"CarovyKod"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775797785/*"Poznamka"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775796708/*"TextMJ"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775772372/*"Dostupnost"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775772387/*"MnozstviNaSklade"*/), typeof(decimal));
    @return.Columns.Add(StringResources.GetString(-1775796994/*"Popis"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775773030/*"Popis2"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775773041/*"Popis3"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775772304/*"Popis4"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775772172/*"Identifikatory"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775772191/*"SazbaDPHProdej"*/), typeof(decimal));
    @return.Columns.Add(StringResources.GetString(-1775772198/*"NakupniCenaBDPH_DM"*/), typeof(decimal));
    @return.Columns.Add(StringResources.GetString(-1775772237/*"ProdejniCenaBDPH_DM"*/), typeof(decimal));
    @return.Columns.Add(StringResources.GetString(-1775772247/*"ProdejniCenaSDPH_DM"*/), typeof(decimal));
    @return.Columns.Add(StringResources.GetString(-1775772273/*"PoslZmenaNakupniCenaBDPH_DM"*/), typeof(System.DateTime));
    @return.Columns.Add(StringResources.GetString(-1775772563/*"PoslZmenaProdejniCenaBDPH_DM"*/), typeof(System.DateTime));
    @return.Columns.Add(StringResources.GetString(-1775884395/*"PoslZmenaProdejniCenaSDPH_DM"*/), typeof(System.DateTime));
    @return.Columns.Add(StringResources.GetString(-1775778433/*"PevnaObchPrirazka"*/), typeof(decimal));
    @return.Columns.Add(StringResources.GetString(-1775778473/*"PevnaFinMarze"*/), typeof(decimal));
    @return.Columns.Add(StringResources.GetString(-1775889935/*"AutoPrepocet"*/), typeof(bool));
    @return.Columns.Add(StringResources.GetString(-1775889940/*"AutoPrepocetTyp"*/), typeof(int));
    @return.Columns.Add(StringResources.GetString(-1775889978/*"Obrazek"*/), typeof(string));
    for (int i = 1; i <= PriceListPrintSettings.PocetSloupcu; i++) {
      @return.Columns.Add(string.Format(StringResources.GetString(-1775889987/*"Cena{0}"*/), i.ToString()), typeof(decimal));
    }
    return @return;
  }
  /// <summary>
  /// Four fixed columns plus five per price column; with PocetSloupcu = 3 that is 4 + 15 = 19
  /// columns.
  /// </summary>
  private System.Data.DataTable CreatePrintSettingsTable() {
    System.Data.DataTable @return = new System.Data.DataTable(StringResources.GetString(-1775811463/*"TiskCen"*/));
    @return.Columns.Add(StringResources.GetString(-1775816048/*"KartaZbozi_ID"*/), typeof(System.Guid));
    @return.Columns.Add(StringResources.GetString(-1775883592/*"NadpisCeniku"*/), typeof(string));
    @return.Columns.Add(StringResources.GetString(-1775883625/*"NeexistujiciHladinaTiskZPC"*/), typeof(bool));
    @return.Columns.Add(StringResources.GetString(-1775882892/*"NetisknoutNazvyListu"*/), typeof(bool));
    for (int i = 1; i <= PriceListPrintSettings.PocetSloupcu; i++) {
      // Sloupce ceny
      @return.Columns.Add(string.Format(StringResources.GetString(-1775890001/*"c{0}_DruhCeny"*/), i.ToString()), typeof(int));
      @return.Columns.Add(string.Format(StringResources.GetString(-1775890042/*"c{0}_Mena"*/), i.ToString()), typeof(string));
      @return.Columns.Add(string.Format(StringResources.GetString(-1775890315/*"c{0}_TypCeny"*/), i.ToString()), typeof(int));
      @return.Columns.Add(string.Format(StringResources.GetString(-1775890321/*"c{0}_Hladina_ID"*/), i.ToString()), typeof(System.Guid));
      @return.Columns.Add(string.Format(StringResources.GetString(-1775890364/*"c{0}_Nadpis"*/), i.ToString()), typeof(string));
    }
    return @return;
  }
  /// <summary>
  /// Fills the single settings row from CurrentPrintConfig, so the report reads the titles and
  /// column setup from the same data set as the items.
  /// </summary>
  private void FillPrintSettingsRow() {
    System.Data.DataTable opm_DataTable = ReportDataset.Tables[StringResources.GetString(-1775811463/*"TiskCen"*/)];
    System.Data.DataRow opm_DataRow = opm_DataTable.NewRow();
    bool opm_bool;
    // Each call writes a new Guid here, not an item ID.
    opm_DataRow[StringResources.GetString(-1775816048/*"KartaZbozi_ID"*/)] = System.Guid.NewGuid();
    opm_DataRow[StringResources.GetString(-1775883592/*"NadpisCeniku"*/)] = CurrentPrintConfig.NadpisCeniku;
    opm_DataRow[StringResources.GetString(-1775883625/*"NeexistujiciHladinaTiskZPC"*/)] = CurrentPrintConfig.NeexistujiciHladinaTiskZPC;
    opm_DataRow[StringResources.GetString(-1775882892/*"NetisknoutNazvyListu"*/)] = CurrentPrintConfig.NetisknoutNazvyListu;
    for (int i = 1; i <= PriceListPrintSettings.PocetSloupcu; i++) {
      // Sloupce ceny
      opm_bool = (CurrentPrintConfig.CenoveSloupce[i - 1].DruhCeny != valdatra.CenikPrintDruhCenyTypeEnum.Zadna);
      opm_DataRow[string.Format(StringResources.GetString(-1775890001/*"c{0}_DruhCeny"*/), i.ToString())] = (int)CurrentPrintConfig.CenoveSloupce[i - 1].DruhCeny;
      opm_DataRow[string.Format(StringResources.GetString(-1775890042/*"c{0}_Mena"*/), i.ToString())] = opm_bool ? CurrentPrintConfig.CenoveSloupce[i - 1].Mena : string.Empty;
      opm_DataRow[string.Format(StringResources.GetString(-1775890315/*"c{0}_TypCeny"*/), i.ToString())] = (int)CurrentPrintConfig.CenoveSloupce[i - 1].TypCeny;
      opm_DataRow[string.Format(StringResources.GetString(-1775890321/*"c{0}_Hladina_ID"*/), i.ToString())] = CurrentPrintConfig.CenoveSloupce[i - 1].Hladina_ID;
      opm_DataRow[string.Format(StringResources.GetString(-1775890364/*"c{0}_Nadpis"*/), i.ToString())] = opm_bool ? CurrentPrintConfig.CenoveSloupce[i - 1].Nadpis : string.Empty;
    }
    opm_DataTable.Rows.Add(opm_DataRow);
  }
  /// <summary>
  /// Returns true with a price of 0 when the column is not printed, or when it shows a purchase
  /// price the user may not see. Returns false with output set when the currency rate is missing or
  /// ResolvePriceForCurrency fails. Price kinds the switch does not handle also return true with 0.
  /// </summary>
  private bool GetColumnPrice(int sloupec, PriceListItem kartaZbozi, out decimal cena, ref string @output) {
    bool @return = false;
    cena = new decimal(0);
    // Sloupec ceny neni tisknut
    if (CurrentPrintConfig.CenoveSloupce[sloupec - 1].DruhCeny == valdatra.CenikPrintDruhCenyTypeEnum.Zadna) {
      @return = true;
      return @return;
    }
    if (!BaseApplication.CurrentUser.AllowNakupniCena && CurrentPrintConfig.CenoveSloupce[sloupec - 1].DruhCeny == valdatra.CenikPrintDruhCenyTypeEnum.NakupniCena) {
      @return = true;
      return @return;
    }
    string mena;
    valdatra.CenaTypeEnum priceType = valdatra.CenaTypeEnum.BezDPH;
    decimal nakupniCena = new decimal(0);
    decimal prodejniCena = new decimal(0);
    valdatra.ZaokrouhleniTypeEnum zaokrouhleni = valdatra.ZaokrouhleniTypeEnum.Zadne;
    // Stays Guid.Empty for every kind except CenovaHladina. It is passed by ref, so
    // ResolvePriceForCurrency can change it, and the check after the switch reads the returned
    // value.
    System.Guid hla_id = default(System.Guid);
    if (CurrentPrintConfig.CenoveSloupce[sloupec - 1].DruhCeny == valdatra.CenikPrintDruhCenyTypeEnum.CenovaHladina) {
      hla_id = CurrentPrintConfig.CenoveSloupce[sloupec - 1].Hladina_ID;
    }
    mena = CurrentPrintConfig.CenoveSloupce[sloupec - 1].Mena;
    // Rate amount 1 and rate value 1 are used when no currency is given, because the rate lookup
    // is then skipped.
    int kurz_mnozstvi = 1;
    decimal kurz_hodnota = new decimal(1);
    // An empty currency skips the lookup. A currency missing from
    // CurrentPrintConfig.KurzovniListek stops this column with an error message that includes the
    // currency.
    if (!string.IsNullOrEmpty(mena) && !AgendaListModule4.FindAgendaRecord(mena, CurrentPrintConfig.KurzovniListek, out kurz_hodnota, out kurz_mnozstvi)) {
      @output = string.Format(StringResources.GetString(-1775890383/*valdatra.Resources.opm.Strings98*/), mena);
      return @return;
    }
    if (!kartaZbozi.ResolvePriceForCurrency(out nakupniCena, out prodejniCena, out priceType, out zaokrouhleni, ref hla_id,
        mena, kurz_mnozstvi, kurz_hodnota)) {
      @output = kartaZbozi.ErrorMessage;
      return @return;
    }
    switch (CurrentPrintConfig.CenoveSloupce[sloupec - 1].DruhCeny) {
      case valdatra.CenikPrintDruhCenyTypeEnum.NakupniCena:
        // The purchase price is used as resolved. Only a column that asks for SDPH adds VAT at the
        // item's sales rate, passing 2 and false as the remaining arguments.
        cena = nakupniCena;
        if (CurrentPrintConfig.CenoveSloupce[sloupec - 1].TypCeny == valdatra.CenaTypeEnum.SDPH) {
          cena = SettingsContainer.DatabaseSettings.AddVat(cena, kartaZbozi.SazbaDPHProdej, 2, false);
        }
        break;
      case valdatra.CenikPrintDruhCenyTypeEnum.ZakladniProdejniCena:
      case valdatra.CenikPrintDruhCenyTypeEnum.CenovaHladina:
        // VAT is converted only when the resolved price type differs from the column type. For
        // example, a price resolved as SDPH in a BezDPH column goes through RemoveVat, while
        // BezDPH in a BezDPH column stays unchanged.
        cena = prodejniCena;
        if (CurrentPrintConfig.CenoveSloupce[sloupec - 1].TypCeny == valdatra.CenaTypeEnum.BezDPH) {
          if (priceType == valdatra.CenaTypeEnum.SDPH) {
            cena = SettingsContainer.DatabaseSettings.RemoveVat(cena, kartaZbozi.SazbaDPHProdej, 2, false);
          }
        } else {
          if (priceType == valdatra.CenaTypeEnum.BezDPH) {
            cena = SettingsContainer.DatabaseSettings.AddVat(cena, kartaZbozi.SazbaDPHProdej, 2, false);
          }
        }
        // For a price-level column, if hla_id comes back as Guid.Empty and
        // NeexistujiciHladinaTiskZPC is false, the price is printed as 0. When that setting is
        // true, the resolved sale price is kept.
        if (CurrentPrintConfig.CenoveSloupce[sloupec - 1].DruhCeny == valdatra.CenikPrintDruhCenyTypeEnum.CenovaHladina && hla_id == System.Guid.Empty && !CurrentPrintConfig.NeexistujiciHladinaTiskZPC) {
          cena = new decimal(0);
        }
        break;
    }
    @return = true;
    return @return;
  }
  /// <summary>
  /// Returns only the first attached image's full path, or an empty string when there is none.
  /// </summary>
  private string GetFirstImagePath(PriceListItem kartaZbozi) {
    string @return = string.Empty;
    if (kartaZbozi.PripojeneObrazky.Count == 0) {
      return @return;
    }
    @return = kartaZbozi.PripojeneObrazky[0].GetFullPath();
    return @return;
  }
  /// <summary>
  /// Suppresses finalization after cleanup, so the builder needs no finalizer pass.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  /// <summary>
  /// Only the managed path list is released; it is cleared and set to null. After Dispose,
  /// AddItemRow must not run with FillReportExternDocumentsList set, because it adds to that list.
  /// </summary>
  private void Dispose(bool disposing) {
    if (!disposed) {
      if (disposing) {
        if (ReportExternDocumentsList != null) {
          ReportExternDocumentsList.Clear();
          ReportExternDocumentsList = null;
        }
      }
      disposed = true;
    }
  }
}
