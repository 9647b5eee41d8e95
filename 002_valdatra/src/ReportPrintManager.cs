/*
 * Prints, previews, designs, exports and emails stored report layouts for one report type and
 * source. Each output method first calls LoadReport, which loads the layout record by id and binds
 * it to a data set. That data set is fetched once through the GetPrintReportDataset delegate and
 * cached in ReportDataset, so the delegate must be assigned before any output call. Failures come
 * back as a false return plus ErrorMessage, with status text on StatusControl whenever one is set.
 * The report list lives in DesignReportBindList and is refreshed by a database query, and the
 * chosen id is saved per report type in user settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

/// <summary>
/// One instance serves one report type and source, and its output methods can be called repeatedly
/// because the data set is fetched only on first successful use and then reused.
/// </summary>
internal sealed class ReportPrintManager : IDisposable
{
    /// <summary>
    /// Set once ReleaseResources has run, so a second Dispose does nothing.
    /// </summary>
    private bool disposed;
    /// <summary>
    /// Kept from the last DesignReport call so OnDesignPanelLoaded can register command handlers on
    /// it and ReleaseResources can unhook and dispose it.
    /// </summary>
    private XRDesignMdiController designController;

    /// <summary>
    /// Passed by ref to the dataset loader, which may replace it. The constructor overwrites this
    /// initial list with the caller's list reference, so the list is shared with the caller, not
    /// copied.
    /// </summary>
    public List<Guid> selectedReportIds = new List<Guid>();
    /// <summary>
    /// Also passed by ref to the loader; it starts empty unless the loader fills or replaces it.
    /// </summary>
    public List<Guid> extraReportIds = new List<Guid>();

    /// <summary>
    /// Stores the caller's id list by reference, then InitDefaults sets one copy, no print dialog,
    /// pages 1 to 1 and the active-sheet-only option.
    /// </summary>
    public ReportPrintManager(MainApplication application, valdatra.PrintReportTypeEnum reportType, valdatra.PrintSourceTypeEnum sourceType, List<Guid> reportIds, ObjectListForm baseList)
    {
        BaseApplication = application;
        PrintReportType = reportType;
        PrintSourceType = sourceType;
        selectedReportIds = reportIds;
        CurrentBaseList = baseList;
        InitDefaults();
    }

    public MainApplication BaseApplication { get; set; }

    public valdatra.PrintReportTypeEnum PrintReportType { get; set; }

    public valdatra.PrintSourceTypeEnum PrintSourceType { get; set; }

    /// <summary>
    /// Invoked by LoadReportDataset without a null check, so it must be assigned before any design,
    /// preview, print, email or export call.
    /// </summary>
    public DatasetLoadHandler GetPrintReportDataset { get; set; }

    public DataSet ReportDataset { get; set; }

    /// <summary>
    /// Once true, later LoadReport calls reuse ReportDataset instead of invoking the loader again,
    /// so several outputs from one manager share the same data.
    /// </summary>
    public bool ReportDatasetIsLoaded { get; set; }

    /// <summary>
    /// Filled by the loader along with the data set. EmailReport and ExportReportToFile read the
    /// address, attachment base name and external documents from it, so it is only usable after a
    /// report has loaded.
    /// </summary>
    public ReportMailSettings Properties { get; set; }

    public BindingSource DesignReportBindList { get; set; }

    public MainPanel StatusControl { get; set; }

    public ObjectListForm CurrentBaseList { get; set; }

    public int PrintCopies { get; set; }

    public bool UsePrintDialog { get; set; }

    public int PrintFromPage { get; set; }

    public int PrintToPage { get; set; }

    public string ErrorMessage { get; private set; }

    /// <summary>
    /// Key under which the chosen report id is stored; the resource format receives the numeric
    /// value of PrintReportType, so each report type keeps its own saved default.
    /// </summary>
    public string ObjectNameForUserSettings
    {
        get
        {
            return string.Format(StringResources.GetString(-1776143865), ((int)PrintReportType).ToString());
        }
    }

    public bool UseSheetSelector { get; set; }

    public valdatra.PrintSheetTypeEnum PrintSheetType { get; set; }

    /// <summary>
    /// Shows the application's PrintDialog bound to this manager and returns true only when the
    /// user closes it with OK; the dialog is disposed in both cases.
    /// </summary>
    public bool ConfirmSettingsDialog()
    {
        bool result = false;
        using (PrintDialog dialog = new PrintDialog())
        {
            dialog.BaseObject = this;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Lazily creates the binding source, then rebinds it to a freshly queried table of reports for
    /// the current type. The old table is simply replaced, so callers holding the binding source
    /// see the new rows.
    /// </summary>
    public void RefreshDesignReportList(Guid selectedReportId)
    {
        if (DesignReportBindList == null)
        {
            DesignReportBindList = new BindingSource();
        }
        string vatFilter = string.Empty;
        // With no current company the filter fragment stays empty; otherwise one of two fragments
        // is chosen by the company's PlatceDPH flag.
        if (BaseApplication.CurrentFirma != null)
        {
            vatFilter = string.Format(StringResources.GetString(-1776143631), BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775814339) : StringResources.GetString(-1775816315));
        }
        // Runs on the system connection; the query format receives the numeric report type and the
        // filter fragment.
        DataTable table = SettingsContainer.DatabaseSettings.ExecuteDataTable(string.Format(StringResources.GetString(-1776142983), (int)PrintReportType, vatFilter), BaseApplication.SQLServer.SystemConnection, null, new object[0]);
        DesignReportBindList.DataSource = table;
        // Guid.Empty means no preselection, leaving the position wherever the new binding puts it;
        // any other id moves the current row to the matching record.
        if (selectedReportId != Guid.Empty)
        {
            SettingsContainer.DatabaseSettings.LocateRow(DesignReportBindList, StringResources.GetString(-1775816048), selectedReportId);
        }
    }

    /// <summary>
    /// Reads the id column of the current row, and returns Guid.Empty when no binding source exists
    /// yet. A bound list is expected to have a current row, which RefreshDesignReportList provides
    /// when its query returns records.
    /// </summary>
    public Guid GetSelectedReportId()
    {
        Guid result = default(Guid);
        if (DesignReportBindList != null)
        {
            result = (Guid)((DataRowView)DesignReportBindList.Current).Row[StringResources.GetString(-1775816048)];
        }
        return result;
    }

    /// <summary>
    /// Same lookup as GetSelectedReportId, but with no binding source it returns true, so an
    /// unbound selection counts as enabled.
    /// </summary>
    public bool IsSelectedReportEnabled()
    {
        bool result = true;
        if (DesignReportBindList != null)
        {
            result = (bool)((DataRowView)DesignReportBindList.Current).Row[StringResources.GetString(-1775841457)];
        }
        return result;
    }

    /// <summary>
    /// Saves the current selection under this report type's key in system-location user settings;
    /// the return value is always true.
    /// </summary>
    public bool SaveUserSettings()
    {
        BaseApplication.UserSettings.WriteUserGuid(ObjectNameForUserSettings, StringResources.GetString(-1776142870), GetSelectedReportId(), valdatra.DBObjectLocationEnum.System);
        return true;
    }

    /// <summary>
    /// Returns the user's saved id for this report type. When nothing was saved (Guid.Empty), it
    /// falls back to a built-in id per type. Types not listed in the switch stay Guid.Empty.
    /// </summary>
    public Guid LoadDefaultReportId()
    {
        Guid result = BaseApplication.UserSettings.ReadUserGuid(ObjectNameForUserSettings, StringResources.GetString(-1776142870), default(Guid), valdatra.DBObjectLocationEnum.System);
        if (result == Guid.Empty)
        {
            switch (PrintReportType)
            {
                case valdatra.PrintReportTypeEnum.Protokol:
                    result = new Guid(StringResources.GetString(-1776142912));
                    break;
                case valdatra.PrintReportTypeEnum.SeznamIdentifikatoru:
                    result = new Guid(StringResources.GetString(-1776142953));
                    break;
                case valdatra.PrintReportTypeEnum.SeznamNabidek:
                    // The two-way branches read CurrentFirma.PlatceDPH directly, so a current
                    // company must be set for these report types.
                    result = BaseApplication.CurrentFirma.PlatceDPH ? new Guid(StringResources.GetString(-1776143295)) : new Guid(StringResources.GetString(-1776143238));
                    break;
                case valdatra.PrintReportTypeEnum.SeznamObjednavek:
                    result = BaseApplication.CurrentFirma.PlatceDPH ? new Guid(StringResources.GetString(-1776143109)) : new Guid(StringResources.GetString(-1776143340));
                    break;
                case valdatra.PrintReportTypeEnum.SeznamAdres:
                    result = new Guid(StringResources.GetString(-1776143154));
                    break;
                case valdatra.PrintReportTypeEnum.KartaPoznamky:
                    result = new Guid(StringResources.GetString(-1776143211));
                    break;
                case valdatra.PrintReportTypeEnum.SeznamPoptavek:
                    result = BaseApplication.CurrentFirma.PlatceDPH ? new Guid(StringResources.GetString(-1776142513)) : new Guid(StringResources.GetString(-1776142472));
                    break;
                case valdatra.PrintReportTypeEnum.SeznamCeniku:
                    result = new Guid(StringResources.GetString(-1776142574));
                    break;
                case valdatra.PrintReportTypeEnum.KartaZakazky:
                    result = new Guid(StringResources.GetString(-1776142343));
                    break;
                case valdatra.PrintReportTypeEnum.SeznamZakazek:
                    result = new Guid(StringResources.GetString(-1776142388));
                    break;
                case valdatra.PrintReportTypeEnum.KartaNabidky:
                    result = BaseApplication.CurrentFirma.PlatceDPH ? new Guid(StringResources.GetString(-1776142746)) : new Guid(StringResources.GetString(-1776142445));
                    break;
                case valdatra.PrintReportTypeEnum.KartaPoptavky:
                    result = BaseApplication.CurrentFirma.PlatceDPH ? new Guid(StringResources.GetString(-1776142832)) : new Guid(StringResources.GetString(-1776142771));
                    break;
                case valdatra.PrintReportTypeEnum.KartaObjednavky:
                    result = BaseApplication.CurrentFirma.PlatceDPH ? new Guid(StringResources.GetString(-1776142646)) : new Guid(StringResources.GetString(-1776142617));
                    break;
            }
        }
        return result;
    }

    /// <summary>
    /// Invokes the loader at most once per successful load. If the loader fails, the flag stays
    /// false and ReportDataset is left unchanged, so a later call tries again.
    /// </summary>
    public bool LoadReportDataset()
    {
        bool result = false;
        if (ReportDatasetIsLoaded)
        {
            result = true;
            return result;
        }
        string loadError = string.Empty;
        DataSet dataset;
        ReportMailSettings properties;
        // Both id lists go by ref, so after this call the fields may point at lists the loader
        // created.
        if (!GetPrintReportDataset.Invoke(ref selectedReportIds, PrintSourceType, PrintReportType, out dataset, out loadError, PrintSheetType, ref extraReportIds, out properties))
        {
            // The loader's own message is wrapped with a resource prefix; the method then returns
            // false.
            ErrorMessage = string.Format(StringResources.GetString(-1776142703), loadError);
            return result;
        }
        // Rejects multi-record output for users without the MultiRecords permission, but only when
        // the named count table exists and holds more than one row. A table with 3 rows and no
        // permission is refused; one row, an empty table name or a missing table passes.
        if (!BaseApplication.CurrentUser.HasPrintPermission(PrintReportType, valdatra.PrintExportOperationTypeEnum.MultiRecords) && !string.IsNullOrEmpty(properties.TableNameForRecordCount) && dataset.Tables.Contains(properties.TableNameForRecordCount) && dataset.Tables[properties.TableNameForRecordCount].Rows.Count > 1)
        {
            ErrorMessage = BaseApplication.CurrentUser.GetMessageText(StringResources.GetString(-1776142018));
            return result;
        }
        // Cached only after both checks pass, so a refused data set is never stored or reused.
        ReportDataset = dataset;
        ReportDatasetIsLoaded = true;
        Properties = properties;
        result = true;
        return result;
    }

    /// <summary>
    /// Opens the loaded report in a modal designer form with five commands hidden. The controller
    /// is kept in designController so OnDesignPanelLoaded can attach a ReportCommandHandler to each
    /// panel it loads. After the form closes, the active panel's report is closed and the report
    /// disposed. Returns false only when loading fails.
    /// </summary>
    public bool DesignReport(Guid reportId)
    {
        bool result = false;
        XtraReport report;
        if (!LoadReport(reportId, out report))
        {
            return result;
        }
        if (StatusControl != null)
        {
            StatusControl.SetStatusText(StringResources.GetString(-1776142061), MainPanel.PrintReportStatusTextTypeEnum.Info);
        }
        using (XRDesignForm designForm = new XRDesignForm())
        {
            designController = designForm.DesignMdiController;
            designController.SetCommandVisibility((ReportCommand)1, DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
            designController.SetCommandVisibility((ReportCommand)2, DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
            designController.SetCommandVisibility((ReportCommand)3, DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
            designController.SetCommandVisibility((ReportCommand)5, DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
            designController.SetCommandVisibility((ReportCommand)6, DevExpress.XtraReports.UserDesigner.CommandVisibility.None);
            // Subscribed before OpenReport so the handler also runs for the panel created for this
            // report.
            designController.DesignPanelLoaded += OnDesignPanelLoaded;
            designController.OpenReport(report);
            designForm.ShowDialog();
            // Closes the report inside the panel before the form is disposed at the end of the
            // using block; the report object itself is disposed afterwards.
            if (designController.ActiveDesignPanel != null)
            {
                designController.ActiveDesignPanel.CloseReport();
            }
        }
        if (StatusControl != null)
        {
            StatusControl.ClearStatusText();
        }
        report.Dispose();
        report = null;
        result = true;
        return result;
    }

    /// <summary>
    /// Shows a progress window that OnAfterBuildPages hides once pages are built. It then hides the
    /// export and send commands the user has no permission for and shows the preview modally.
    /// Afterwards the tool and report are disposed and the action is logged.
    /// </summary>
    public bool PreviewReport(Guid reportId)
    {
        bool result = false;
        XtraReport report;
        if (!LoadReport(reportId, out report))
        {
            return result;
        }
        if (StatusControl != null)
        {
            StatusControl.SetStatusText(StringResources.GetString(-1776141906), MainPanel.PrintReportStatusTextTypeEnum.Info);
        }
        BaseApplication.ShowProgressWindow(StringResources.GetString(-1776141906), false, true);
        ReportPrintTool printTool = new ReportPrintTool(report);
        try
        {
            // Two independent permissions. Lacking PDF hides two commands, and lacking Other hides
            // the export list, the send list and one further command. Lacking either one also
            // hides command 56 below.
            bool canExportPdf = BaseApplication.CurrentUser.HasPrintPermission(PrintReportType, valdatra.PrintExportOperationTypeEnum.PDF);
            bool canExportOther = BaseApplication.CurrentUser.HasPrintPermission(PrintReportType, valdatra.PrintExportOperationTypeEnum.Other);
            if (!canExportPdf)
            {
                printTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility((PrintingSystemCommand)30, DevExpress.XtraPrinting.CommandVisibility.None);
                printTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility((PrintingSystemCommand)40, DevExpress.XtraPrinting.CommandVisibility.None);
            }
            if (!canExportOther)
            {
                PrintingSystemCommand[] exportCommands = new PrintingSystemCommand[]
                {
                    (PrintingSystemCommand)32,
                    (PrintingSystemCommand)31,
                    (PrintingSystemCommand)38,
                    (PrintingSystemCommand)37,
                    (PrintingSystemCommand)33,
                    (PrintingSystemCommand)36,
                    (PrintingSystemCommand)34,
                    (PrintingSystemCommand)35,
                    (PrintingSystemCommand)29,
                    (PrintingSystemCommand)63
                };
                printTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility(exportCommands, DevExpress.XtraPrinting.CommandVisibility.None);
                PrintingSystemCommand[] sendCommands = new PrintingSystemCommand[]
                {
                    (PrintingSystemCommand)42,
                    (PrintingSystemCommand)41,
                    (PrintingSystemCommand)47,
                    (PrintingSystemCommand)43,
                    (PrintingSystemCommand)46,
                    (PrintingSystemCommand)44,
                    (PrintingSystemCommand)45,
                    (PrintingSystemCommand)39
                };
                printTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility(sendCommands, DevExpress.XtraPrinting.CommandVisibility.None);
                printTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility((PrintingSystemCommand)66, DevExpress.XtraPrinting.CommandVisibility.None);
            }
            if (!canExportPdf || !canExportOther)
            {
                printTool.PreviewRibbonForm.PrintingSystem.SetCommandVisibility((PrintingSystemCommand)56, DevExpress.XtraPrinting.CommandVisibility.None);
            }
            // Attached only while the modal preview runs and detached right after, before the tool
            // is disposed in finally.
            printTool.PrintingSystem.AfterBuildPages += OnAfterBuildPages;
            printTool.ShowPreviewDialog();
            printTool.PrintingSystem.AfterBuildPages -= OnAfterBuildPages;
        }
        finally
        {
            printTool.Dispose();
        }
        report.Dispose();
        report = null;
        if (StatusControl != null)
        {
            StatusControl.ClearStatusText();
        }
        // Logged after every preview that loaded, whether or not the user printed or exported
        // anything from it.
        LogPrintAction(StringResources.GetString(-1776142257));
        result = true;
        return result;
    }

    private void OnAfterBuildPages(object sender, EventArgs e)
    {
        BaseApplication.HideProgressWindow();
    }

    /// <summary>
    /// The empty printer name makes PrintReportToPrinter fall to the plain Print call.
    /// </summary>
    public bool PrintReportDirect(Guid reportId)
    {
        return PrintReportToPrinter(reportId, string.Empty);
    }

    /// <summary>
    /// UsePrintDialog takes precedence over printerName. Otherwise an empty name uses Print() and a
    /// non-empty name prints to that printer. OnStartPrint sets the copy count from PrintCopies
    /// when printing starts. The log text includes printerName, which is empty in the dialog and
    /// default cases.
    /// </summary>
    public bool PrintReportToPrinter(Guid reportId, string printerName)
    {
        bool result = false;
        XtraReport report;
        if (!LoadReport(reportId, out report))
        {
            return result;
        }
        if (StatusControl != null)
        {
            StatusControl.SetStatusText(StringResources.GetString(-1776142280), MainPanel.PrintReportStatusTextTypeEnum.Info);
        }
        ReportPrintTool printTool = new ReportPrintTool(report);
        try
        {
            // Subscribed on the report's own printing system before printing starts so every path
            // below gets the copy count.
            report.PrintingSystem.StartPrint += OnStartPrint;
            if (UsePrintDialog)
            {
                printTool.PrintDialog();
            }
            else if (string.IsNullOrEmpty(printerName))
            {
                printTool.Print();
            }
            else
            {
                printTool.Print(printerName);
            }
            if (StatusControl != null)
            {
                StatusControl.ClearStatusText();
            }
            // Detached before the tool and report are disposed.
            report.PrintingSystem.StartPrint -= OnStartPrint;
        }
        finally
        {
            printTool.Dispose();
        }
        report.Dispose();
        report = null;
        LogPrintAction(string.Format(StringResources.GetString(-1776142117), printerName));
        result = true;
        return result;
    }

    /// <summary>
    /// Loads the report, then lets the user edit an EmailDispatch seeded from Properties. It
    /// exports a PDF into a fresh temp folder, copies any external documents, zips when needed and
    /// hands the files to the configured client. Cancelling the edit returns true with nothing
    /// sent. A client type outside the three handled cases sends nothing but still logs and returns
    /// true.
    /// </summary>
    public bool EmailReport(Guid reportId)
    {
        bool result = false;
        XtraReport report;
        if (!LoadReport(reportId, out report))
        {
            return result;
        }
        if (StatusControl != null)
        {
            StatusControl.SetStatusText(StringResources.GetString(-1776142135), MainPanel.PrintReportStatusTextTypeEnum.Info);
        }
        EmailDispatch dispatch = new EmailDispatch(BaseApplication);
        try
        {
            dispatch.IsInnerObject = true;
            dispatch.EmailAdress = Properties.ReportEmailAdress;
            dispatch.CurrentPrintProperties = Properties;
            dispatch.InnerObjectDataRow = dispatch.CreateDataRow(new EmailDispatch[] { dispatch });
            // A false result from Edit is treated as a cancel: status is cleared, ErrorMessage
            // stays untouched and true is returned.
            if (!dispatch.Edit(dispatch.Id))
            {
                if (StatusControl != null)
                {
                    StatusControl.ClearStatusText();
                }
                result = true;
                return result;
            }
            // A new Guid per call gives each send its own folder, so repeated sends never mix
            // attachments. The path is passed through AddTrailingSeparator before file names are
            // appended by the following formats.
            string tempDirectory = SettingsContainer.DatabaseSettings.AddTrailingSeparator(string.Format(StringResources.GetString(-1775818314), BaseApplication.TempPath, Guid.NewGuid().ToString()));
            try
            {
                // A failure to create the folder ends the send with ErrorMessage naming the
                // folder; the folder is then never added to the cleanup list.
                Directory.CreateDirectory(tempDirectory);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format(StringResources.GetString(-1776141484), tempDirectory, ex.Message);
                return result;
            }
            // Only registered after creation succeeded, so the list holds only folders that exist.
            BaseApplication.DirectoriesToDeletedOnExit.Add(tempDirectory);
            List<string> attachments = new List<string>();
            string reportFileName = string.Format(StringResources.GetString(-1776141331), tempDirectory, Properties.BaseNameForEmailAttach);
            // The PDF is always the first attachment, which matters for SendViaOutlook when there
            // is only one file.
            if (!ExportToPdf(report, reportFileName))
            {
                return result;
            }
            attachments.Add(reportFileName);
            // External documents are added only when Properties lists some and the user kept
            // SendExternDocuments on. Paths that do not exist are skipped silently, while a failed
            // copy aborts the whole send with ErrorMessage.
            if (Properties.ReportExternDocumentsList.Count > 0 && dispatch.SendExternDocuments)
            {
                foreach (string documentPath in Properties.ReportExternDocumentsList)
                {
                    if (File.Exists(documentPath))
                    {
                        string targetPath = string.Empty;
                        // For the Thunderbird client type, one resource text is replaced in the
                        // source path before the file name is taken. That is the same text
                        // SendViaThunderbird uses to join attachment paths.
                        if (dispatch.EmailClient.EmailClientType == valdatra.EmailClientTypeEnum.Thunderbird)
                        {
                            targetPath = string.Format(StringResources.GetString(-1775818314), tempDirectory, SettingsContainer.DatabaseSettings.GetFileName(SettingsContainer.DatabaseSettings.ReplaceText(documentPath, StringResources.GetString(-1775816275), StringResources.GetString(-1776141350))));
                        }
                        else
                        {
                            targetPath = string.Format(StringResources.GetString(-1775818314), tempDirectory, SettingsContainer.DatabaseSettings.GetFileName(documentPath));
                        }
                        try
                        {
                            // Overwrite is allowed, so a document whose file name matches an
                            // earlier copy replaces that copy in the temp folder.
                            File.Copy(documentPath, targetPath, true);
                        }
                        catch (Exception ex)
                        {
                            ErrorMessage = string.Format(StringResources.GetString(-1776141374), ex.Message);
                            return result;
                        }
                        attachments.Add(targetPath);
                    }
                }
            }
            // For the Outlook client with two or more files, everything in the folder is zipped
            // and the list shrinks to the single archive, because SendViaOutlook passes only
            // attachments[0]. With one file the PDF goes unzipped.
            if (dispatch.EmailClient.EmailClientType == valdatra.EmailClientTypeEnum.Outlook && attachments.Count > 1)
            {
                if (!CreateZipArchive(tempDirectory, Properties.BaseNameForEmailAttach, out reportFileName))
                {
                    return result;
                }
                attachments.Clear();
                attachments.Add(reportFileName);
            }
            switch (dispatch.EmailClient.EmailClientType)
            {
                case valdatra.EmailClientTypeEnum.MAPI:
                    if (!SendViaMapi(dispatch, attachments))
                    {
                        return result;
                    }
                    break;
                case valdatra.EmailClientTypeEnum.Outlook:
                    if (!SendViaOutlook(dispatch, attachments))
                    {
                        return result;
                    }
                    break;
                case valdatra.EmailClientTypeEnum.Thunderbird:
                    if (!SendViaThunderbird(dispatch, attachments))
                    {
                        return result;
                    }
                    break;
            }
            // Logged only when the chosen sender returned true; the recipient address goes into
            // the log text.
            LogPrintAction(string.Format(StringResources.GetString(-1776141741), dispatch.EmailAdress));
        }
        finally
        {
            // Disposed in finally, so the early failure returns above still release the dispatch.
            dispatch.Dispose();
        }
        if (StatusControl != null)
        {
            StatusControl.ClearStatusText();
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Delegates to ExportReportToFile with the save dialog on and logs the chosen file name only
    /// when the export reports success.
    /// </summary>
    public bool SaveReportToFile(Guid reportId)
    {
        bool result = false;
        string fileName = string.Empty;
        result = ExportReportToFile(reportId, ref fileName, true);
        if (result)
        {
            LogPrintAction(string.Format(StringResources.GetString(-1775941391), fileName));
        }
        return result;
    }

    /// <summary>
    /// Exports the report as PDF to fileName. With showDialog the user picks the path, starting in
    /// the last directory stored in agenda-location user settings, and the new directory is saved
    /// back. Cancelling returns true with fileName unchanged and no file written. Without the
    /// dialog, fileName must already hold the target path.
    /// </summary>
    public bool ExportReportToFile(Guid reportId, ref string fileName, bool showDialog)
    {
        bool result = false;
        XtraReport report;
        if (!LoadReport(reportId, out report))
        {
            report.Dispose();
            report = null;
            return result;
        }
        if (showDialog)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = StringResources.GetString(-1775876050);
                dialog.Filter = StringResources.GetString(-1776141787);
                dialog.DefaultExt = StringResources.GetString(-1776141642);
                string lastDirectory = BaseApplication.UserSettings.ReadUserString(StringResources.GetString(-1775813685), StringResources.GetString(-1776141636), string.Empty, valdatra.DBObjectLocationEnum.Agenda);
                // The stored directory is applied inside an empty catch, so a value the dialog
                // rejects does not stop the export.
                try
                {
                    dialog.InitialDirectory = lastDirectory;
                }
                catch
                {
                }
                // Suggested name comes from Properties, which LoadReport has populated by this
                // point.
                dialog.FileName = Properties.BaseNameForEmailAttach;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    if (StatusControl != null)
                    {
                        StatusControl.ClearStatusText();
                    }
                    result = true;
                    return result;
                }
                fileName = dialog.FileName;
                // Only the directory part is saved, so the next export starts in the same folder
                // with a freshly suggested name.
                BaseApplication.UserSettings.WriteUserString(StringResources.GetString(-1775813685), StringResources.GetString(-1776141636), SettingsContainer.DatabaseSettings.GetDirectoryName(dialog.FileName), valdatra.DBObjectLocationEnum.Agenda);
            }
        }
        if (StatusControl != null)
        {
            StatusControl.SetStatusText(StringResources.GetString(-1776141656), MainPanel.PrintReportStatusTextTypeEnum.Info);
        }
        if (!ExportToPdf(report, fileName))
        {
            report.Dispose();
            report = null;
            return result;
        }
        if (StatusControl != null)
        {
            StatusControl.ClearStatusText();
        }
        report.Dispose();
        report = null;
        // The offer to open the file appears only in dialog mode; silent exports never prompt.
        if (showDialog && BaseApplication.ShowMessage(string.Format(StringResources.GetString(-1776140973), fileName), StringResources.GetString(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            SettingsContainer.DatabaseSettings.OpenFile(fileName, true, BaseApplication);
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Lets the user pick a file and format. FilterIndex is 1-based, so choosing the second filter
    /// entry exports XLSX and any other choice exports XLS. Cancelling returns true without
    /// exporting or logging.
    /// </summary>
    public bool ExportReportWithDialog(Guid reportId, bool openAfterExport)
    {
        bool result = false;
        using (SaveFileDialog dialog = new SaveFileDialog())
        {
            dialog.Title = StringResources.GetString(-1775876050);
            dialog.Filter = StringResources.GetString(-1776141030);
            dialog.DefaultExt = StringResources.GetString(-1776140901);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                result = true;
                return result;
            }
            if (dialog.FilterIndex == 2)
            {
                result = ExportReportFile(reportId, dialog.FileName, openAfterExport, true);
            }
            else
            {
                result = ExportReportFile(reportId, dialog.FileName, openAfterExport, false);
            }
            if (result)
            {
                LogPrintAction(string.Format(StringResources.GetString(-1775941391), dialog.FileName));
            }
        }
        return result;
    }

    /// <summary>
    /// Loads the report and exports it to the given path as XLSX or XLS according to useXlsx, with
    /// no dialog. On success it optionally asks whether to open the file. Any failure returns false
    /// with ErrorMessage set by the export helper.
    /// </summary>
    public bool ExportReportFile(Guid reportId, string fileName, bool openAfterExport, bool useXlsx)
    {
        bool result = false;
        XtraReport report;
        if (!LoadReport(reportId, out report))
        {
            report.Dispose();
            report = null;
            return result;
        }
        if (StatusControl != null)
        {
            StatusControl.SetStatusText(StringResources.GetString(-1776140927), MainPanel.PrintReportStatusTextTypeEnum.Info);
        }
        if (useXlsx)
        {
            if (!ExportToXlsx(report, fileName))
            {
                report.Dispose();
                report = null;
                return result;
            }
        }
        else if (!ExportToXls(report, fileName))
        {
            report.Dispose();
            report = null;
            return result;
        }
        if (StatusControl != null)
        {
            StatusControl.ClearStatusText();
        }
        report.Dispose();
        report = null;
        if (openAfterExport && BaseApplication.ShowMessage(string.Format(StringResources.GetString(-1776140973), fileName), StringResources.GetString(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            SettingsContainer.DatabaseSettings.OpenFile(fileName, true, BaseApplication);
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Removes every double quote from the text before it goes into a client command line; null
    /// passes through unchanged.
    /// </summary>
    private static string StripQuotes(string value)
    {
        return value == null ? null : value.Replace("\"", string.Empty);
    }

    /// <summary>
    /// Launches the configured executable with arguments built from only the first attachment and
    /// the quote-stripped address, then blocks until that process exits. A missing executable or a
    /// failed start returns false with ErrorMessage set.
    /// </summary>
    private bool SendViaOutlook(EmailDispatch dispatch, List<string> attachments)
    {
        bool result = false;
        if (!File.Exists(dispatch.EmailClient.Outlook_ProgramFullFileName))
        {
            ErrorMessage = string.Format(StringResources.GetString(-1776141262), dispatch.EmailClient.Outlook_ProgramFullFileName);
            return result;
        }
        // Relies on EmailReport having reduced multiple files to one archive for this client type.
        string arguments = string.Format(StringResources.GetString(-1776140449), attachments[0], StripQuotes(dispatch.EmailAdress));
        try
        {
            Process process = new Process();
            process.StartInfo.Arguments = arguments;
            process.StartInfo.FileName = dispatch.EmailClient.Outlook_ProgramFullFileName;
            process.Start();
            process.WaitForExit();
            result = true;
        }
        catch (Exception ex)
        {
            ErrorMessage = string.Format(StringResources.GetString(-1776140485), ex.Message);
        }
        return result;
    }

    /// <summary>
    /// Joins all attachment paths with a resource separator, builds the arguments with the
    /// quote-stripped address and launches the configured executable. It then waits for it to exit.
    /// A missing executable or a failed start returns false with ErrorMessage.
    /// </summary>
    private bool SendViaThunderbird(EmailDispatch dispatch, List<string> attachments)
    {
        bool result = false;
        if (!File.Exists(dispatch.EmailClient.Thunderbird_ProgramFullFileName))
        {
            ErrorMessage = string.Format(StringResources.GetString(-1776141262), dispatch.EmailClient.Thunderbird_ProgramFullFileName);
            return result;
        }
        string attachmentList = string.Empty;
        foreach (string attachment in attachments)
        {
            // The separator goes only between entries: three files give "a", then "a<sep>b", then
            // "a<sep>b<sep>c".
            if (!string.IsNullOrEmpty(attachmentList))
            {
                attachmentList += StringResources.GetString(-1775816275);
            }
            attachmentList += attachment;
        }
        string arguments = string.Format(StringResources.GetString(-1776140344), StripQuotes(dispatch.EmailAdress), attachmentList);
        try
        {
            Process process = new Process();
            process.StartInfo.Arguments = arguments;
            process.StartInfo.FileName = dispatch.EmailClient.Thunderbird_ProgramFullFileName;
            process.Start();
            process.WaitForExit();
            result = true;
        }
        catch (Exception ex)
        {
            ErrorMessage = string.Format(StringResources.GetString(-1776140485), ex.Message);
        }
        return result;
    }

    /// <summary>
    /// Writes the recipient and attachments into a temporary arguments file through
    /// MailArgumentBuilder. It then runs a helper program from ProgramPath, chosen by
    /// MAPI_Use64bitMailClient, passing the file path wrapped in the same resource text on both
    /// sides. After the helper exits the file is deleted, and a failed delete is ignored. Returns
    /// true whenever nothing throws.
    /// </summary>
    private bool SendViaMapi(EmailDispatch dispatch, List<string> attachments)
    {
        MailArgumentBuilder builder = new MailArgumentBuilder();
        builder.SetRecipient(dispatch.EmailAdress);
        foreach (string attachment in attachments)
        {
            // Attachments are accumulated in the builder itself, so the separator is added only
            // when it already holds text; two files give "a<sep>b".
            if (!string.IsNullOrEmpty(builder.GetAttachments()))
            {
                builder.SetAttachments(builder.GetAttachments() + StringResources.GetString(-1775845863));
            }
            builder.SetAttachments(builder.GetAttachments() + attachment);
        }
        string mailClientName = dispatch.EmailClient.MAPI_Use64bitMailClient ? StringResources.GetString(-1776140406) : StringResources.GetString(-1776140385);
        // A new Guid per call keeps concurrent sends from sharing one arguments file.
        string argumentsFile = BaseApplication.TempPath + Guid.NewGuid().ToString();
        builder.SaveToFile(argumentsFile);
        Process process = new Process();
        process.StartInfo.Arguments = StringResources.GetString(-1775846484) + argumentsFile + StringResources.GetString(-1775846484);
        process.StartInfo.FileName = BaseApplication.ProgramPath + mailClientName;
        process.Start();
        process.WaitForExit();
        try
        {
            File.Delete(argumentsFile);
        }
        catch
        {
        }
        return true;
    }

    /// <summary>
    /// Builds the archive path from the folder and base name, then adds every file in the folder
    /// that matches the resource pattern by bare file name. The folder itself is passed to
    /// ZipArchiver. On failure, ErrorMessage takes the archiver's message and false is returned.
    /// </summary>
    private bool CreateZipArchive(string directory, string baseName, out string archivePath)
    {
        bool result = false;
        archivePath = string.Format(StringResources.GetString(-1776140679), directory, baseName);
        ZipArchiver archiver = new ZipArchiver(archivePath, directory);
        foreach (string file in Directory.GetFiles(directory, StringResources.GetString(-1776140714)))
        {
            archiver.AddFile(SettingsContainer.DatabaseSettings.GetFileName(file));
        }
        if (!archiver.CreateArchive())
        {
            ErrorMessage = archiver.GetErrorMessage();
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Records an action only for SeznamAdres reports when the global AdresaPrintExportAddToAkce
    /// setting is on; every other report type logs nothing.
    /// </summary>
    private void LogPrintAction(string actionText)
    {
        if (PrintReportType == valdatra.PrintReportTypeEnum.SeznamAdres && BaseApplication.CurrentGlobalniNastaveni.AdresaPrintExportAddToAkce)
        {
            ActionRecord2 action = new ActionRecord2(BaseApplication, default(Guid), StringResources.GetString(-1775819765));
            try
            {
                action.TypAkce = valdatra.TypAkceTypeEnum.TiskExportZaznamu;
                // Truncated to 255 characters before saving, so long file paths or addresses do
                // not exceed that length.
                action.NazevAkce = SettingsContainer.DatabaseSettings.Truncate(actionText, 255);
                action.DataAkce = string.Empty;
                action.Save();
            }
            finally
            {
                action.Dispose();
            }
        }
    }

    /// <summary>
    /// PrintCopies is cast to short because PrinterSettings.Copies is a short; values above
    /// short.MaxValue would wrap.
    /// </summary>
    private void OnStartPrint(object sender, PrintDocumentEventArgs e)
    {
        e.PrintDocument.PrinterSettings.Copies = (short)PrintCopies;
    }

    /// <summary>
    /// Catches any export exception, sets the error status and ErrorMessage from the exception and
    /// returns false; disposing the report is left to the caller.
    /// </summary>
    private bool ExportToPdf(XtraReport report, string fileName)
    {
        bool result = false;
        try
        {
            report.ExportToPdf(fileName);
        }
        catch (Exception ex)
        {
            if (StatusControl != null)
            {
                StatusControl.SetStatusText(StringResources.GetString(-1776140708), MainPanel.PrintReportStatusTextTypeEnum.Error);
            }
            ErrorMessage = ex.Message;
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Same pattern as ExportToPdf for the XLS format.
    /// </summary>
    private bool ExportToXls(XtraReport report, string fileName)
    {
        bool result = false;
        try
        {
            report.ExportToXls(fileName);
        }
        catch (Exception ex)
        {
            if (StatusControl != null)
            {
                StatusControl.SetStatusText(StringResources.GetString(-1776140708), MainPanel.PrintReportStatusTextTypeEnum.Error);
            }
            ErrorMessage = ex.Message;
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Same pattern as ExportToPdf for the XLSX format.
    /// </summary>
    private bool ExportToXlsx(XtraReport report, string fileName)
    {
        bool result = false;
        try
        {
            report.ExportToXlsx(fileName);
        }
        catch (Exception ex)
        {
            if (StatusControl != null)
            {
                StatusControl.SetStatusText(StringResources.GetString(-1776140708), MainPanel.PrintReportStatusTextTypeEnum.Error);
            }
            ErrorMessage = ex.Message;
            return result;
        }
        result = true;
        return result;
    }

    /// <summary>
    /// Assigns a new empty report first, so the out value is set even on failure. It then loads the
    /// layout record by id and loads or reuses the data set. Either failure sets the error status
    /// and returns false before any layout is applied.
    /// </summary>
    private bool LoadReport(Guid reportId, out XtraReport report)
    {
        bool result = false;
        if (StatusControl != null)
        {
            StatusControl.SetStatusText(StringResources.GetString(-1776140735), MainPanel.PrintReportStatusTextTypeEnum.Info);
        }
        report = new XtraReport();
        PrintReport printReport = new PrintReport(BaseApplication);
        if (!printReport.LoadRecord(reportId))
        {
            if (StatusControl != null)
            {
                StatusControl.SetStatusText(StringResources.GetString(-1776140708), MainPanel.PrintReportStatusTextTypeEnum.Error);
            }
            // The record's own message becomes ErrorMessage; a data set failure below keeps
            // whatever LoadReportDataset stored.
            ErrorMessage = printReport.ErrorMessage;
            return result;
        }
        if (!LoadReportDataset())
        {
            if (StatusControl != null)
            {
                StatusControl.SetStatusText(StringResources.GetString(-1776140708), MainPanel.PrintReportStatusTextTypeEnum.Error);
            }
            return result;
        }
        // The data source is set after LoadLayout, so the layout's saved source cannot override
        // the shared ReportDataset. Tag keeps the layout record with the report for later
        // handlers.
        report.LoadLayout(SettingsContainer.DatabaseSettings.ToStream(printReport.ReportData));
        report.DataSource = ReportDataset;
        report.Tag = printReport;
        result = true;
        return result;
    }

    /// <summary>
    /// Runs for each panel the stored controller loads and registers a ReportCommandHandler built
    /// around that panel.
    /// </summary>
    private void OnDesignPanelLoaded(object sender, DesignerLoadedEventArgs e)
    {
        XRDesignPanel designPanel = (XRDesignPanel)sender;
        designController.AddCommandHandler(new ReportCommandHandler(designPanel));
    }

    /// <summary>
    /// Defaults applied once from the constructor; callers change them through the properties
    /// before printing.
    /// </summary>
    private void InitDefaults()
    {
        PrintCopies = 1;
        UsePrintDialog = false;
        PrintFromPage = 1;
        PrintToPage = 1;
        PrintSheetType = valdatra.PrintSheetTypeEnum.OnlyActiveSheet;
    }

    /// <summary>
    /// Runs the managed cleanup once, then calls GC.SuppressFinalize.
    /// </summary>
    public void Dispose()
    {
        ReleaseResources(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Unhooks the designer event before disposing the controller. Clearing selectedReportIds also
    /// empties the caller's list, since the constructor stored that same reference. The cached data
    /// set is disposed, and the binding source is disposed only when it has a data source, but the
    /// reference is dropped in both cases.
    /// </summary>
    protected void ReleaseResources(bool disposing)
    {
        if (!disposed)
        {
            if (disposing)
            {
                if (designController != null)
                {
                    designController.DesignPanelLoaded -= OnDesignPanelLoaded;
                }
                if (designController != null)
                {
                    designController.Dispose();
                    designController = null;
                }
                if (selectedReportIds != null)
                {
                    selectedReportIds.Clear();
                    selectedReportIds = null;
                }
                if (extraReportIds != null)
                {
                    extraReportIds.Clear();
                    extraReportIds = null;
                }
                if (Properties != null)
                {
                    Properties = null;
                }
                if (ReportDataset != null)
                {
                    ReportDataset.Dispose();
                    ReportDataset = null;
                }
                if (DesignReportBindList != null)
                {
                    if (DesignReportBindList.DataSource != null)
                    {
                        DesignReportBindList.Dispose();
                    }
                    DesignReportBindList = null;
                }
            }
            disposed = true;
        }
    }

    /// <summary>
    /// Loader contract: on failure it returns false and fills errorMessage. On success it supplies
    /// the data set and properties and may replace either id list through ref.
    /// </summary>
    public delegate bool DatasetLoadHandler(ref List<Guid> reportIds, valdatra.PrintSourceTypeEnum sourceType, valdatra.PrintReportTypeEnum reportType, out DataSet dataset, out string errorMessage, valdatra.PrintSheetTypeEnum sheetType, ref List<Guid> extraIds, out ReportMailSettings properties);
}
