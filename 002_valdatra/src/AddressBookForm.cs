/*
 * Drives an address list window built on BaseDetailForm. ConfigureGrid fills the group and filter
 * drop-downs with menu items. It hides some of them according to the current user's Adresa_AR
 * right and adds plugin items read from global settings, then sets up the grid columns, cell
 * drawing and sort. Each menu handler calls a helper that casts BaseObject to AddressListModule,
 * runs one operation (mass change, merge, save to agenda, address report or automatic actions),
 * shows an error or a protocol and, for some operations, refreshes the list. Overrides supply
 * record add, edit, copy, delete and print data, and two extra tab pages create their viewers on
 * first selection. Dispose unhooks the click handlers and disposes the pages and those viewers.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using valdatra;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Prohlížeč adres
/// </summary>
sealed class AddressBookForm : BaseDetailForm
{
    /// <summary>
    /// Created only in ConfigureGrid, so it stays null if the base configuration fails; Dispose
    /// checks it for null before unhooking.
    /// </summary>
    private ToolStripMenuItem ZobrazitVybranyMenu;
    private TabPage agendaPage;
    private TabPage adresyPage;
    private MemoViewer memoViewer;
    private RelatedDocumentsEditor relatedDocumentsEditor;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// These items exist from construction, but their text and Click handlers are attached only in
    /// ConfigureGrid.
    /// </summary>
    private ToolStripMenuItem OrtofotoMenu = new ToolStripMenuItem();
    private ToolStripMenuItem MenuTisk = new ToolStripMenuItem();
    private ToolStripMenuItem MenuNabidnout = new ToolStripMenuItem();
    private ToolStripMenuItem MenuExcel = new ToolStripMenuItem();
    private ToolStripMenuItem MenuSmazatMnem = new ToolStripMenuItem();
    private ToolStripMenuItem MenuSmazat = new ToolStripMenuItem();
    private ToolStripMenuItem OpenModuleMenu = new ToolStripMenuItem();
    private ToolStripMenuItem MenuVykazotException = new ToolStripMenuItem();

    public AddressBookForm()
    {
        InitializeComponent();
    }

    #region BaseForm

    protected override bool ConfigureGrid()
    {
        // When the base configuration fails, no menus, columns, drawing handler or sort are set up
        // and false is passed on.
        if (!base.ConfigureGrid()) return false;

        // toolbar
        FirstActionButton.Text = "Frm_Adresy";
        SaveButton.Text = "m_Adresy";

        GroupDropDownButton.Visible = true;
        ZobrazitVybranyMenu = new ToolStripMenuItem();
        ZobrazitVybranyMenu.Text = "ZobrazitVybranyMenu";
        ZobrazitVybranyMenu.Click += MenuZobrazitVybrany_Click;
        GroupDropDownButton.DropDown.Items.Add(ZobrazitVybranyMenu);

        // Items are shown in the order they are added, so the separators split the filter
        // drop-down into operations, deletes and plugins.
        ToolStripSeparator separator = new ToolStripSeparator();
        FilterDropDownButton.DropDown.Items.Add(separator);

        OrtofotoMenu.Text = "Ortofoto";
        OrtofotoMenu.Click += MenuOrtofoto_Click;
        FilterDropDownButton.DropDown.Items.Add(OrtofotoMenu);

        MenuTisk.Text = "MenuTisk";
        MenuTisk.Click += MenuTisk_Click;
        FilterDropDownButton.DropDown.Items.Add(MenuTisk);

        MenuNabidnout.Text = "MenuNabidnout";
        MenuNabidnout.Click += MenuNabidnout_Click;
        FilterDropDownButton.DropDown.Items.Add(MenuNabidnout);

        MenuExcel.Text = "MenuExcelAdresa";
        MenuExcel.Click += MenuExcel_Click;
        FilterDropDownButton.DropDown.Items.Add(MenuExcel);

        // Replaces the instance created at declaration, so the field and Dispose refer to this new
        // item.
        MenuVykazotException = new ToolStripMenuItem();
        MenuVykazotException.Text = "Vykázot exception - systémové";
        MenuVykazotException.Image = ImageResources.GetBitmapResource31();
        MenuVykazotException.Click += MenuVykazatException_Click;
        FilterDropDownButton.DropDown.Items.Add(MenuVykazotException);

        separator = new ToolStripSeparator();
        FilterDropDownButton.DropDown.Items.Add(separator);

        MenuSmazatMnem.Text = "MenuSmazatMnem";
        MenuSmazatMnem.Click += MenuSmazatMnem_Click;
        FilterDropDownButton.DropDown.Items.Add(MenuSmazatMnem);

        MenuSmazat.Text = "MenuSmazat";
        MenuSmazat.Click += MenuSmazat_Click;
        FilterDropDownButton.DropDown.Items.Add(MenuSmazat);

        // Two checks on the same right: ReadOnly hides only MenuSmazat, while anything other than
        // FullAccess also hides MenuTisk and MenuNabidnout. A ReadOnly user therefore loses all
        // three, and MenuSmazatMnem stays visible for every right.
        if (((AddressListModule)BaseObject).BaseApplication.CurrentUser.Adresa_AR == AccessRightsEnum.ReadOnly)
            MenuSmazat.Visible = false;

        if (((AddressListModule)BaseObject).BaseApplication.CurrentUser.Adresa_AR != AccessRightsEnum.FullAccess)
        {
            MenuTisk.Visible = false;
            MenuNabidnout.Visible = false;
        }

        OpenModuleMenu.Text = "OpenModuleMenu";
        OpenModuleMenu.Click += OpenModuleMenu_Click;
        FilterDropDownButton.DropDown.Items.Add(OpenModuleMenu);
        // Visibility comes from the module, not from the user's Adresa_AR right.
        OpenModuleMenu.Visible = ((AddressListModule)BaseObject).CanUseOpenModule;

        // Nabídka pluginů - zobrazí se pouze, pokud jsou nějaké položky ke spuštění specifikovány v globálním nastavení
        if (((AddressListModule)BaseObject).BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems.ContainsKey(((AddressListModule)BaseObject).ListObjectName.ToLower()))
        {
            ToolStripSeparator pluginseparator = new ToolStripSeparator();
            FilterDropDownButton.DropDown.Items.Add(pluginseparator);

            // The value is read with the same lower-cased ListObjectName key that was tested. It
            // is split into lines on Environment.NewLine, and each line is split on tabs: field 0
            // builds the item Name, field 1 becomes the Text, and the whole line goes into Tag.
            // For example, the line "A\tB" gives the Name "A_AdresyPluginPurgatory" and the Text
            // "B". A line with no tab makes spluginlist[1] throw IndexOutOfRangeException, and
            // StringSplitOptions.None keeps empty lines, such as the one after a trailing newline.
            string annotationPluginList = ((AddressListModule)BaseObject).BaseApplication.CurrentGlobalniNastaveni.PluginListForMenuItems[((AddressListModule)BaseObject).ListObjectName.ToLower()];

            foreach (string pluginlist in annotationPluginList.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
            {
                var spluginlist = pluginlist.Split('\t');
                ToolStripMenuItem plugin = new ToolStripMenuItem();
                plugin.Name = string.Format("{0}_AdresyPluginPurgatory", spluginlist[0]);
                plugin.Text = spluginlist[1];
                plugin.Tag = pluginlist;

                plugin.Click += MenuPluginPurgatory_Click;

                FilterDropDownButton.DropDown.Items.Add(plugin);
            }
        }

        // dataview
        groupGridController.SetColumnsXMLSetting("xml_internal_Adresy1", "ROW_INDICATOR", true, 300);
        // The columns in this block are registered with true as the third argument and the TEXT_
        // columns below with false; the last argument is the width.
        groupGridController.SetColumnsXMLSetting("PROJEKCNI_ADRESA", "PROJEKCNI_ADRESA", true, 150);
        groupGridController.SetColumnsXMLSetting("OBEC_REFERENCNI_MISTO", "OBEC_REFERENCNI_MISTO", true, 80);
        groupGridController.SetColumnsXMLSetting("CASTI_OBCE_REFERENCNI_MISTO", "CASTI_OBCE_REFERENCNI_MISTO", true, 150);
        groupGridController.SetColumnsXMLSetting("MC_REFERENCNI_MISTO", "MC_REFERENCNI_MISTO", true, 150);
        groupGridController.SetColumnsXMLSetting("MC_POSTOVNI_ADRESA", "MC_POSTOVNI_ADRESA", true, 100);
        groupGridController.SetColumnsXMLSetting("PROJEKCNI_UL", "PROJEKCNI_UL", true, 100);
        groupGridController.SetColumnsXMLSetting("CP", "CP", true, 120);
        groupGridController.SetColumnsXMLSetting("CE", "CE", true, 120);
        groupGridController.SetColumnsXMLSetting("KATASTRALNICH_UZEMI_ULICE_ID", "KATASTRALNICH_UZEMI_ULICE_ID", true, 120);
        groupGridController.SetColumnsXMLSetting("RUIAN_ULICE_ID", "RUIAN_ULICE_ID", true, 120);
        groupGridController.SetColumnsXMLSetting("MS_REFERENCNI_MISTO", "MS_REFERENCNI_MISTO", true, 120);

        groupGridController.SetColumnsXMLSetting("TEXT_PROJEKCNI_ADRESA", "TEXT_PROJEKCNI_ADRESA", false, 300);
        groupGridController.SetColumnsXMLSetting("TEXT_OBEC_REFERENCNI_MISTO", "TEXT_OBEC_REFERENCNI_MISTO", false, 150);
        groupGridController.SetColumnsXMLSetting("TEXT_CASTI_OBCE_REFERENCNI_MISTO", "TEXT_CASTI_OBCE_REFERENCNI_MISTO", false, 80);
        groupGridController.SetColumnsXMLSetting("TEXT_MC_REFERENCNI_MISTO", "TEXT_MC_REFERENCNI_MISTO", false, 150);
        groupGridController.SetColumnsXMLSetting("TEXT_MC_POSTOVNI_ADRESA", "TEXT_MC_POSTOVNI_ADRESA", false, 150);
        groupGridController.SetColumnsXMLSetting("TEXT_PROJEKCNI_UL", "TEXT_PROJEKCNI_UL", false, 80);

        // column
        groupGridController.MainView.CustomDrawCell += new RowCellCustomDrawEventHandler(OnRowCellCustomDraw);

        // sort
        SetSortColumn("xml_internal_Adresy1", ColumnSortOrder.Ascending);

        return true;
    }

    /// <summary>
    /// Kliknuti v nabídce - tisk seznamu adres
    /// </summary>
    private void MenuZobrazitVybrany_Click(object sender, EventArgs e)
    {
        // With the List source, BuildPrintData takes the Table_ListAdresy path when the module
        // supports groups and sheets.
        PrintReport(PrintReportTypeEnum.SeznamAdres, PrintSourceTypeEnum.List, true);
    }

    /// <summary>
    /// Kliknuti v nabídce - hromadná změna textových údajů
    /// </summary>
    private void MenuNabidnout_Click(object sender, EventArgs e)
    {
        HromadnaZmena(AdresaMassChangesTypeEnum.ZmenaTextovychUdaju);
    }

    /// <summary>
    /// Hromadná změna údajů vybraných adres
    /// </summary>
    private void HromadnaZmena(AdresaMassChangesTypeEnum zmenaTypEnum)
    {
        // CancelFlag is cleared before the work starts so that a value left set earlier is not
        // carried into this operation.
        Cursor = Cursors.WaitCursor;
        this.BaseObject.BaseApplication.CancelFlag = false;

        // Vytvoreni objektu hromadne zmeny
        using (AddressMassChanges massChanges = new AddressMassChanges(((AddressListModule)BaseObject).BaseApplication, ((AddressListModule)BaseObject), groupGridController.SelectedCount, zmenaTypEnum))
        {
            massChanges.IsInnerObject = true;
            // The object is wrapped in a one-element array for CreateDataRow, and
            // InnerObjectDataRow must be in place before Edit opens it as an inner object.
            var massChangesList = new List<AddressMassChanges>(); massChangesList.Add(massChanges);
            var massChangesArray = massChangesList.ToArray();
            massChanges.InnerObjectDataRow = massChanges.CreateDataRow(massChangesArray);
            // Kontrola, zda lze objekt ulozit
            if (!massChanges.Edit(massChanges.Id))
            {
                Cursor = Cursors.Default;
                return;
            }

            List<Guid> guids = new List<Guid>();
            // With no selection, an empty list goes to ApplyMassChanges; unlike
            // VytvoritSestavuAdres, there is no fallback to the focused row.
            if (groupGridController.SelectedCount > 0)
                guids = groupGridController.GetSelectedItemsObjectIDs();

            // Provedeni zmen a zobrazeni protokolu
            StringBuilder textVysledek = new StringBuilder();
            // On failure the module's ErrorMessage is shown, but the protocol dialog still opens
            // with whatever text ApplyMassChanges returned.
            if (!((AddressListModule)BaseObject).ApplyMassChanges(guids, massChanges, out textVysledek))
                ((AddressListModule)BaseObject).BaseApplication.ShowErrorMessage(((AddressListModule)BaseObject).ErrorMessage);

            using (ProtocolDialog frm = new ProtocolDialog(((AddressListModule)BaseObject).BaseApplication))
                frm.EditProtocol(textVysledek.ToString());
        }

        // Runs after the using block, whether or not the changes succeeded, so the grid reflects
        // what was actually written.
        RefreshList();

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Kliknuti v nabídce - automatické akce
    /// </summary>
    private void MenuExcel_Click(object sender, EventArgs e)
    {
        ZobrazAutomatickeAkce();
    }

    /// <summary>
    /// Zobrazí výběr automatických akcí pro adresy
    /// </summary>
    private void ZobrazAutomatickeAkce()
    {
        Cursor = Cursors.WaitCursor;
        // Opened for the "Table_Adresy" table with Guid.Empty, so it is not tied to any one
        // address; the form is disposed as soon as ShowSelector returns.
        using (AutomaticActionList frm = new AutomaticActionList(((AddressListModule)BaseObject).BaseApplication, "Table_Adresy", Guid.Empty))
            frm.ShowSelector();
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Kliknuti v nabídce - sestava adres
    /// </summary>
    private void MenuVykazatException_Click(object sender, EventArgs e)
    {
        VytvoritSestavuAdres();
    }

    /// <summary>
    /// Vytvoří sestavu pro vybrané adresy, případně pro aktuální adresu
    /// </summary>
    private void VytvoritSestavuAdres()
    {
        Cursor = Cursors.WaitCursor;

        List<Guid> guids = new List<Guid>();
        // Selected rows take priority; with no selection, the single focused row is used, so the
        // list always holds at least one id.
        if (groupGridController.SelectedCount > 0)
            guids = groupGridController.GetSelectedItemsObjectIDs();
        else
            guids.Add(BaseObject.GetMainGridSelectedId());

        // More than 1000 ids shows an info message and builds no report; exactly 1000 still
        // proceeds.
        if (guids.Count > 1000)
        {
            ((AddressListModule)BaseObject).BaseApplication.ShowInfoMessage("MsgVicAdresNelzeZobrazitVMape");
        }
        else
        {
            // The report is built for the collected ids with two Guid.Empty arguments and saved as
            // an inner object, then disposed.
            using (DocumentAddressReport report = new DocumentAddressReport(((AddressListModule)BaseObject).BaseApplication, guids, Guid.Empty, Guid.Empty))
                report.SaveAsInnerObject();
        }

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Kliknuti v nabídce - otevření modulu kontaktních osob
    /// </summary>
    private void OpenModuleMenu_Click(object sender, EventArgs e)
    {
        ((AddressListModule)BaseObject).OpenModule.Invoke(ProgramModuleEnum.KontaktniOsoby);
    }

    /// <summary>
    /// Kliknuti v nabídce - uložení vybraných adres do agendy
    /// </summary>
    private void MenuOrtofoto_Click(object sender, EventArgs e)
    {
        UlozitDoAgendy();
    }

    /// <summary>
    /// Po potvrzení uloží vybrané adresy do agendy
    /// </summary>
    private void UlozitDoAgendy()
    {
        // Only selected rows are used here; with no selection, the count is 0 and the call still
        // goes to SaveAddressesToAgenda if confirmed.
        var objectIDS = groupGridController.GetSelectedItemsObjectIDs();
        int vybrano = objectIDS.Count;

        // Any answer other than Yes returns before the cursor or CancelFlag is touched.
        if (BaseObject.BaseApplication.ShowMessage(string.Format("MsgOverEvidujiciSmazani", vybrano.ToString()), "t_upozorneni", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

        Cursor = Cursors.WaitCursor;

        this.BaseObject.BaseApplication.CancelFlag = false;

        // Exactly one message follows: the module's ErrorMessage on failure, or the info message
        // on success; the list is not refreshed here.
        if (!((AddressListModule)BaseObject).SaveAddressesToAgenda(objectIDS))
            ((AddressListModule)BaseObject).BaseApplication.ShowErrorMessage(((AddressListModule)BaseObject).ErrorMessage);
        else
            ((AddressListModule)BaseObject).BaseApplication.ShowInfoMessage("MsgDelRejstrikOkAdresyExportExcel");

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Kliknuti v nabídce - sloučení adres
    /// </summary>
    private void MenuTisk_Click(object sender, EventArgs e)
    {
        SloucitAdresy();
    }

    /// <summary>
    /// Sloučí adresy s aktuální adresou a zobrazí protokol
    /// </summary>
    private void SloucitAdresy()
    {
        Cursor = Cursors.WaitCursor;
        this.BaseObject.BaseApplication.CancelFlag = false;

        // The focused row's id is passed in, and the link object is edited as an inner object, the
        // same way HromadnaZmena prepares its mass change object.
        using (AddressLinkObject linkObject = new AddressLinkObject(((AddressListModule)BaseObject).BaseApplication, BaseObject.GetMainGridSelectedId()))
        {
            linkObject.IsInnerObject = true;
            linkObject.InnerObjectDataRow = linkObject.CreateDataRow(new AddressLinkObject[] { linkObject });
            if (!linkObject.Edit(linkObject.Id))
            {
                Cursor = Cursors.Default;
                return;
            }

            StringBuilder textVysledek;
            // textVysledek is an out parameter, so MergeAddresses always assigns it, and the
            // protocol is shown even after a failed merge.
            if (!((AddressListModule)BaseObject).MergeAddresses(linkObject, out textVysledek))
                ((AddressListModule)BaseObject).BaseApplication.ShowErrorMessage(((AddressListModule)BaseObject).ErrorMessage);

            using (ProtocolDialog frm = new ProtocolDialog(((AddressListModule)BaseObject).BaseApplication))
                frm.EditProtocol(textVysledek.ToString());
        }

        // Refreshes after every confirmed merge attempt so the grid reflects what was actually
        // written.
        RefreshList();

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Kliknuti v nabídce - smazat
    /// </summary>
    private void MenuSmazat_Click(object sender, EventArgs e)
    {
        // Both delete menu items end in the same PrepareDelete override, so they act the same.
        Smazat();
    }

    private void Smazat()
    {
        PrepareDelete();
    }

    /// <summary>
    /// Kliknuti v nabídce - smazat (mnem)
    /// </summary>
    private void MenuSmazatMnem_Click(object sender, EventArgs e)
    {
        SmazatMnem();
    }

    private void SmazatMnem()
    {
        PrepareDelete();
    }

    /// <summary>
    /// Kliknuti v nabídce - spuštění pluginu
    /// </summary>
    private void MenuPluginPurgatory_Click(object sender, EventArgs e)
    {
        // The sender is always a plugin item created in ConfigureGrid, so its Tag holds the
        // plugin line.
        ToolStripItem item = sender as ToolStripItem;
        // RunPlugin receives the whole tab-separated settings line stored in Tag by ConfigureGrid.
        RunPlugin(item.Tag.ToString());
    }

    /// <summary>
    /// Nová adresa
    /// </summary>
    protected override void AddRecord()
    {
        Cursor = Cursors.WaitCursor;
        // The base step runs first; the new record then gets the current group (passing true) and
        // sheet before its editor opens.
        base.AddRecord();

        using (AddressRecord adresa = new AddressRecord(((AddressListModule)BaseObject).BaseApplication))
        {
            adresa.Group_ID = BaseObject.GetCurrentGroupId(true);
            adresa.Sheet_ID = BaseObject.GetCurrentSheetId();
            // Only a confirmed edit refreshes the list and moves the selection to the new record's
            // Id.
            if (adresa.Edit())
                RefreshAndSelect(adresa.Id);
        }

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Úprava adresy
    /// </summary>
    protected override void EditRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.EditRecord();

        using (AddressRecord adresa = new AddressRecord(((AddressListModule)BaseObject).BaseApplication))
        {
            // Loads and edits the focused row; the grid is refreshed only when Edit returns true.
            if (adresa.Edit(BaseObject.GetMainGridSelectedId()))
                RefreshAndSelect(adresa.Id);
        }

        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Kopie adresy
    /// </summary>
    protected override void CopyRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.CopyRecord();

        using (AddressRecord adresa = new AddressRecord(((AddressListModule)BaseObject).BaseApplication))
        {
            // Create takes the focused row as its source, and the resulting Id is selected after
            // the refresh.
            if (adresa.Create(BaseObject.GetMainGridSelectedId()))
                RefreshAndSelect(adresa.Id);
        }

        Cursor = Cursors.Default;
    }

    protected override bool PrepareDelete()
    {
        // The wait cursor covers only the base call and is reset on both the failure path and the
        // normal path.
        bool result = false;
        Cursor = Cursors.WaitCursor;
        if (!base.PrepareDelete())
        {
            Cursor = Cursors.Default;
            return result;
        }

        Cursor = Cursors.Default;
        return result;
    }

    /// <summary>
    /// Zpracování vybraných adres
    /// </summary>
    protected override bool DeleteSelected(List<Guid> guids, out bool zmeneno)
    {
        bool result = false;
        zmeneno = false;
        // The base step runs first, and zmeneno keeps whatever value it set unless a delete
        // succeeds here.
        if (!base.DeleteSelected(guids, out zmeneno)) return result;

        bool chyba = false;
        string chybovaZprava = string.Empty;
        // Each id is deleted with its own AddressRecord, and the loop stops at the first failure,
        // keeping that record's ErrorMessage. For ids A, B and C where B fails: A is deleted,
        // zmeneno becomes true, C is never tried, the error is shown and false is returned. An
        // empty list returns true without deleting anything.
        foreach (Guid id in guids)
        {
            using (AddressRecord adresa = new AddressRecord(((AddressListModule)BaseObject).BaseApplication))
            {
                if (!adresa.Delete(id, false))
                {
                    chyba = true;
                    chybovaZprava = adresa.ErrorMessage;
                    break;
                }
            }

            zmeneno = true;
        }

        if (chyba)
            ((AddressListModule)BaseObject).BaseApplication.ShowErrorMessage(string.Format("MsgAdresyChyba: {0}", chybovaZprava));
        else
            result = true;

        return result;
    }

    /// <summary>
    /// Tisk adresy
    /// </summary>
    protected override bool BuildPrintData(ref List<Guid> guids, PrintSourceTypeEnum sourceType, PrintReportTypeEnum printReport, out DataSet dataSet, out string ustedniKlicPro2D3DReporty, PrintSheetTypeEnum paperFormat, ref List<Guid> selectedItems, out ReportMailSettings AdditionalParameters)
    {
        var isOK = false;
        ustedniKlicPro2D3DReporty = string.Empty;
        // The base call creates the DataSet and AdditionalParameters; when it fails, false is
        // returned and nothing is filled in here.
        if (!base.BuildPrintData(ref guids, sourceType, printReport, out dataSet, out ustedniKlicPro2D3DReporty, paperFormat, ref selectedItems, out AdditionalParameters)) return isOK;

        AdditionalParameters.TableNameForRecordCount = "Table_Adresy";

        // dataset podle reportu
        using (PrintReportBuilder builder = new PrintReportBuilder(BaseObject.BaseApplication, sourceType, dataSet))
        {
            // A Card source also collects external documents and builds only the data tables;
            // every other source builds the full report.
            if (sourceType == PrintSourceTypeEnum.Card)
            {
                builder.FillReportExternDocumentsList = true;
                builder.BuildDataTables();
            }
            else
                builder.BuildReport();

            var itemDataTable = dataSet.Tables["Table_Adresy"];
            // All rows go into Table_Adresy. For a List source with groups and sheets, ids come
            // from each Table_ListAdresy row through GetGroupRecordIds and are paired with that
            // row's Table_DataPresObjektu_POPISPK Guid. Every other case uses the guids argument
            // with Guid.Empty. The first failed FillReportTables call returns false at once,
            // leaving the email fields unset.
            if (BaseObject.SupportGroupsAndSheets)
            {
                if (sourceType == PrintSourceTypeEnum.List)
                {
                    foreach (DataRow selectItem in dataSet.Tables["Table_ListAdresy"].Rows)
                        foreach (Guid id in GetGroupRecordIds(selectItem, dataSet, "Table_Adresy", paperFormat))
                            if (!builder.FillReportTables(itemDataTable, id, (Guid)selectItem["Table_DataPresObjektu_POPISPK"], ref ustedniKlicPro2D3DReporty)) return isOK;
                }
                else
                    foreach (Guid id in guids)
                        if (!builder.FillReportTables(itemDataTable, id, Guid.Empty, ref ustedniKlicPro2D3DReporty)) return isOK;
            }
            else
                foreach (Guid id in guids)
                    if (!builder.FillReportTables(itemDataTable, id, Guid.Empty, ref ustedniKlicPro2D3DReporty)) return isOK;


            // email parametry
            AdditionalParameters.BaseNameForEmailAttach = builder.BaseNameForEmailAttach;
            // These fields are copied inside the using block while the builder is still alive, and
            // ToList takes a separate list of the external documents before the builder is
            // disposed.
            AdditionalParameters.ReportEmailAdress = String.Empty;
            AdditionalParameters.ReportExternDocumentsList = builder.ReportExternDocumentsList.ToList();
        }

        // OK
        isOK = true;

        return isOK;
    }

    protected override void UpdateMenuState()
    {
        base.UpdateMenuState();

        // Only these two items depend on the row count; every other item keeps the state
        // ConfigureGrid and the base class gave it.
        bool hasRows = groupGridController.MainView.RowCount > 0;

        OrtofotoMenu.Enabled = hasRows;
        MenuVykazotException.Enabled = hasRows;
    }

    /// <summary>
    /// Postará se o přidání záložek agendy a adres
    /// </summary>
    protected override void AddTabPages()
    {
        base.AddTabPages();
        // OnTabSelected compares SelectedTab with these field references, so the pages are matched
        // by reference rather than by their text or Name.
        agendaPage = new TabPage("4.AgendaPage");
        agendaPage.Name = "AgendaPage";
        mainTabControl.TabPages.Add(agendaPage);
        // adresy tabpage
        adresyPage = new TabPage("5.AdresyPage");
        adresyPage.Name = "AdresyPage";
        mainTabControl.TabPages.Add(adresyPage);
    }

    /// <summary>
    /// Pri prekliknuti zalozky
    /// </summary>
    protected override void OnTabSelected()
    {
        base.OnTabSelected();

        // A loader runs on every switch to its tab and reads the row focused at that moment.
        if (mainTabControl.SelectedTab == agendaPage)
            NacistAgendu();
        else if (mainTabControl.SelectedTab == adresyPage)
            NacistAdresy();
    }

    /// <summary>
    /// Agenda
    /// </summary>
    private void NacistAgendu()
    {
        Guid objectID = groupGridController.GetFocusedObjectId();

        // On first use, the viewer is configured, docked into the page, loaded and focus is
        // returned to the grid; after that, it only reloads text for the focused row.
        if (memoViewer == null)
        {
            memoViewer = new MemoViewer();
            memoViewer.Configure(BaseObject.BaseApplication, DBObjectLocationEnum.Agenda, BaseObject.ListObjectName, "xml_agenda_Adresy", false);
            agendaPage.Controls.Add(memoViewer);
            memoViewer.Dock = DockStyle.Fill;
            memoViewer.LoadMemoText(objectID);
            groupGridController.Focus();
        }
        else
            memoViewer.LoadMemoText(objectID);
    }

    /// <summary>
    /// Adresy - související dokumenty
    /// </summary>
    private void NacistAdresy()
    {
        Guid objectID = groupGridController.GetFocusedObjectId();

        // On first use, the editor is built for the focused row and shown in the page. Later
        // switches first call LoadForParent and then LoadTable, so the table reloads for the newly
        // focused row rather than the previous one.
        if (relatedDocumentsEditor == null)
        {
            relatedDocumentsEditor = new RelatedDocumentsEditor(BaseObject.BaseApplication, objectID, ProgramModuleEnum.Adresar);
            relatedDocumentsEditor.LoadTable();
            relatedDocumentsEditor.ShowEditDialog(adresyPage);
            groupGridController.Focus();
        }
        else
        {
            relatedDocumentsEditor.LoadForParent(objectID);
            relatedDocumentsEditor.LoadTable(); // prenacti data
        }
    }

    /// <summary>
    /// Dispose
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Only drop-down items whose Name starts with "Item_" have MenuPluginPurgatory_Click
            // removed; the cast works for separators too, because they are also ToolStripItems.
            if (FilterDropDownButton != null && FilterDropDownButton.DropDown.Items != null)
                foreach (var item in FilterDropDownButton.DropDown.Items)
                {
                    if (!((ToolStripItem)item).Name.StartsWith("Item_"))
                        continue;

                    ((ToolStripItem)item).Click -= new System.EventHandler(MenuPluginPurgatory_Click);
                }

            // Each named menu item is unhooked from its own handler; the null checks cover
            // ZobrazitVybranyMenu when ConfigureGrid never ran.
            if (ZobrazitVybranyMenu != null)
                ZobrazitVybranyMenu.Click -= new System.EventHandler(MenuZobrazitVybrany_Click);
            if (OrtofotoMenu != null)
                OrtofotoMenu.Click -= new System.EventHandler(MenuOrtofoto_Click);
            if (MenuTisk != null)
                MenuTisk.Click -= new System.EventHandler(MenuTisk_Click);
            if (MenuNabidnout != null)
                MenuNabidnout.Click -= new System.EventHandler(MenuNabidnout_Click);
            if (MenuExcel != null)
                MenuExcel.Click -= new System.EventHandler(MenuExcel_Click);
            if (MenuSmazatMnem != null)
                MenuSmazatMnem.Click -= new System.EventHandler(MenuSmazatMnem_Click);
            if (MenuSmazat != null)
                MenuSmazat.Click -= new System.EventHandler(MenuSmazat_Click);
            if (OpenModuleMenu != null)
                OpenModuleMenu.Click -= new System.EventHandler(OpenModuleMenu_Click);
            if (MenuVykazotException != null)
                MenuVykazotException.Click -= new System.EventHandler(MenuVykazatException_Click);

            // The tab pages and the viewers created on first use are disposed and set to null, so
            // a repeated Dispose call skips them.
            if (adresyPage != null)
            {
                adresyPage.Dispose();
                adresyPage = null;
            }

            if (agendaPage != null)
            {
                agendaPage.Dispose();
                agendaPage = null;
            }

            if (relatedDocumentsEditor != null)
            {
                relatedDocumentsEditor.Dispose();
                relatedDocumentsEditor = null;
            }

            if (memoViewer != null)
            {
                memoViewer.Dispose();
                memoViewer = null;
            }
        }

        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // The base class is disposed last, after this form's own items and controls.
        base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// Sets designer layout: sizes of the inherited grid, panels and tab control, image keys 0 to
    /// 14 for the toolbar image list, and the form icon from resources.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressBookForm));
        this.contentPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupGridController
        // 
        this.groupGridController.Size = new System.Drawing.Size(618, 215);
        // 
        // contentPanel
        // 
        this.contentPanel.Location = new System.Drawing.Point(618, 25);
        this.contentPanel.Size = new System.Drawing.Size(242, 402);
        // 
        // summaryPanel
        // 
        this.summaryPanel.Size = new System.Drawing.Size(618, 24);
        // 
        // toolbarImageList
        // 
        this.toolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imh.ImageStream")));
        this.toolbarImageList.Images.SetKeyName(0, "Adress");
        this.toolbarImageList.Images.SetKeyName(1, "Flat");
        this.toolbarImageList.Images.SetKeyName(2, "House");
        this.toolbarImageList.Images.SetKeyName(3, "id_card2");
        this.toolbarImageList.Images.SetKeyName(4, "mm_print");
        this.toolbarImageList.Images.SetKeyName(5, "mm_settings");
        this.toolbarImageList.Images.SetKeyName(6, "pm_arrow_for");
        this.toolbarImageList.Images.SetKeyName(7, "pm_arrow_have_to");
        this.toolbarImageList.Images.SetKeyName(8, "pm_close_16");
        this.toolbarImageList.Images.SetKeyName(9, "pm_delete_16");
        this.toolbarImageList.Images.SetKeyName(10, "pm_printer_16");
        this.toolbarImageList.Images.SetKeyName(11, "pm_refresh_16");
        this.toolbarImageList.Images.SetKeyName(12, "pm_save_16");
        this.toolbarImageList.Images.SetKeyName(13, "pm_table_16");
        this.toolbarImageList.Images.SetKeyName(14, "pm_tasks_new2_16");
        // 
        // mainTabControl
        // 
        this.mainTabControl.Size = new System.Drawing.Size(618, 108);
        // 
        // Adresy
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1065, 467);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "Adresy";
        this.Text = "Adresy";
        this.contentPanel.ResumeLayout(false);
        this.contentPanel.PerformLayout();
        this.ResumeLayout(false);

    }

}
