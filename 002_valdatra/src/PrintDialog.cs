/*
 * Runs a modal print dialog for a ReportPrintManager. BaseObject must be assigned before the form
 * is shown, because the Load handler calls ApplyPrintOptions, which copies the manager's settings
 * into the controls and fills the printer and report-variant lists. Every toolbar action except
 * closing follows the same steps: check the current user's permission for the report type, call
 * UserSetActions to write the controls back into the manager, then ask the manager to act on the
 * variant chosen in cmbPredloh. The context-menu items create, edit, delete, export and import
 * variants through short-lived PrintReport objects, then rebuild the manager's list.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using valdatra;

internal sealed partial class PrintDialog : Form
{
    private ReportPrintManager _baseObject;

    public PrintDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Plain pass-through with no validation. It stays null until a caller sets it, and every
    /// handler and ApplyPrintOptions dereference it without a check.
    /// </summary>
    public ReportPrintManager BaseObject
    {
        get { return _baseObject; }
        set { _baseObject = value; }
    }

    /// <summary>
    /// Called from the Load handler. Besides filling the controls, it adds a Text binding in
    /// FillBases, so it must not run twice on the same form instance.
    /// </summary>
    public void ApplyPrintOptions()
    {
        miSelectReg.Visible = BaseObject.BaseApplication.ServiceMode;
        // The status panel is initialized with the application before it is handed to the manager
        // as its StatusControl.
        sbStatus.Initialize(BaseObject.BaseApplication);
        BaseObject.StatusControl = sbStatus;
        pnSheetSelect.Visible = BaseObject.UseSheetSelector;
        // The editing menu items are shown according to the current user's AllowEditorPredloh
        // flag.
        miPredloh.Visible = BaseObject.BaseApplication.CurrentUser.AllowEditorPredloh;
        miSelectReg.Visible = BaseObject.BaseApplication.CurrentUser.AllowEditorPredloh;
        miCreate.Visible = BaseObject.BaseApplication.CurrentUser.AllowEditorPredloh;
        FillPrinters();
        FillBases();

        // PrintCopies must lie between 1 and 32767, the designer's Minimum and Maximum, because
        // setting a NumericUpDown Value outside that range throws.
        nudPrintCopies.Value = BaseObject.PrintCopies;
        chbUsePrintDialog.Checked = BaseObject.UsePrintDialog;
        // Each radio button is set from the enum. If PrintSheetType matches none of the three,
        // none ends up checked, and UserSetActions would later treat that as SelectedSheets.
        rbActiveSheet.Checked = BaseObject.PrintSheetType == PrintSheetTypeEnum.OnlyActiveSheet;
        rbAllSheets.Checked = BaseObject.PrintSheetType == PrintSheetTypeEnum.AllSheets;
        rbSelectedSheets.Checked = BaseObject.PrintSheetType == PrintSheetTypeEnum.SelectedSheets;
        SetBtnSelectSheetsText();
    }

    /// <summary>
    /// Validates the sheet choice and copies the copy count, print-dialog flag and sheet mode into
    /// BaseObject. It returns false only when the sheet panel is visible, "selected sheets" is
    /// checked and extraReportIds is empty; callers then restore the cursor and stay on the dialog.
    /// </summary>
    private bool UserSetActions()
    {
        if (pnSheetSelect.Visible)
        {
            if (rbSelectedSheets.Checked && BaseObject.extraReportIds.Count == 0)
            {
                BaseObject.BaseApplication.ShowMessage("Âûáåðèòå õîòÿ áû îäèí ëèñò");
                return false;
            }
        }
        // The cast is exact because the control has no decimal places and its range fits in an
        // int.
        BaseObject.PrintCopies = (int)nudPrintCopies.Value;
        BaseObject.UsePrintDialog = chbUsePrintDialog.Checked;
        // The final else catches both the SelectedSheets button and the case where no radio button
        // is checked.
        if (rbActiveSheet.Checked)
            BaseObject.PrintSheetType = PrintSheetTypeEnum.OnlyActiveSheet;
        else if (rbAllSheets.Checked)
            BaseObject.PrintSheetType = PrintSheetTypeEnum.AllSheets;
        else
            BaseObject.PrintSheetType = PrintSheetTypeEnum.SelectedSheets;
        // After the first successful call the panel is hidden, so later calls on this form skip
        // the empty-selection check.
        pnSheetSelect.Visible = false;
        return true;
    }

    /// <summary>
    /// Rebuilds the variant list around the manager's default id. The combo and the read-only text
    /// box then bind to the same list object, so the text box shows the Comment of whichever row
    /// the combo currently selects.
    /// </summary>
    private void FillBases()
    {
        BaseObject.RefreshDesignReportList(BaseObject.LoadDefaultReportId());
        cmbPredloh.DataSource = BaseObject.DesignReportBindList;
        txtKratcNazn.DataBindings.Add("Text", BaseObject.DesignReportBindList, "Comment");
    }

    /// <summary>
    /// Lists the installed printers and preselects the default one. If reading the default name
    /// throws, the exception is swallowed and defaultPrinter stays empty, so the first printer is
    /// selected instead. With no printers installed, nothing is selected.
    /// </summary>
    private void FillPrinters()
    {
        var defaultPrinter = string.Empty;
        var settings = new PrinterSettings();
        try
        {
            defaultPrinter = settings.PrinterName;
        }
        catch
        {
        }
        var index = -1;
        cmbPrinter.Items.Clear();
        foreach (var printer in PrinterSettings.InstalledPrinters)
        {
            cmbPrinter.Items.Add(printer);
            if (printer == defaultPrinter)
                index = cmbPrinter.Items.Count - 1;
        }
        if (index > -1)
            cmbPrinter.SelectedIndex = index;
        else
        {
            if (cmbPrinter.Items.Count > 0)
                cmbPrinter.SelectedIndex = 0;
        }
    }

    private void bnClose_Click(object sender, EventArgs e)
    {
        // Setting DialogResult on a modal form closes it.
        DialogResult = DialogResult.Cancel;
    }

    private void FormPrint_Load(object sender, EventArgs e)
    {
        ApplyPrintOptions();
    }

    /// <summary>
    /// KeyPreview is on, so the form sees keys before its controls do. Enter (13) triggers Print
    /// and Escape (27) triggers Cancel through the buttons' own click handlers.
    /// </summary>
    private void FormPrint_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyValue == 13)
            bnPrint.PerformClick();
        if (e.KeyValue == 27)
            bnClose.PerformClick();
    }

    /// <summary>
    /// Closes the dialog with Cancel after a print attempt, whether it succeeded, failed or was
    /// refused for lack of rights. Only a failed UserSetActions keeps the dialog open.
    /// </summary>
    private void bnPrint_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        if (BaseObject.BaseApplication.CurrentUser.CanPrint(BaseObject.PrintReportType, PrintExportOperationTypeEnum.Print))
        {
            if (!UserSetActions())
            {
                Cursor = Cursors.Default;
                return;
            }
            if (!BaseObject.PrintReportToPrinter(BaseObject.GetSelectedReportId(), cmbPrinter.Text))
                BaseObject.BaseApplication.ShowError(BaseObject.ErrorMessage);
        }
        else
            BaseObject.BaseApplication.CurrentUser.ShowError("Òåêóùèé îïåðàòîð íå èìååò ïðàâ íà ïå÷àòü ïîäîáíûõ äîêóìåíòîâ");
        Cursor = Cursors.Default;
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Same checks as printing, but it shows a preview instead. The dialog stays open and Select
    /// returns focus to it afterwards.
    /// </summary>
    private void bnPrintShow_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        if (BaseObject.BaseApplication.CurrentUser.CanPrint(BaseObject.PrintReportType, PrintExportOperationTypeEnum.Print))
        {
            if (!UserSetActions())
            {
                Cursor = Cursors.Default;
                return;
            }
            if (!BaseObject.PreviewReport(BaseObject.GetSelectedReportId()))
                BaseObject.BaseApplication.ShowError(BaseObject.ErrorMessage);
        }
        else
            BaseObject.BaseApplication.CurrentUser.ShowError("Òåêóùèé îïåðàòîð íå èìååò ïðàâ íà ïå÷àòü ïîäîáíûõ äîêóìåíòîâ");
        Cursor = Cursors.Default;
        Select();
    }

    private void bnSettings_Click(object sender, EventArgs e)
    {
        // Drops the context menu directly below the button: x is 0 and y is the button's height.
        cmSettings.Show(bnSettings, 0, bnSettings.Height);
    }

    /// <summary>
    /// Runs from miPredloh. Outside service mode, the selected variant must be enabled before it
    /// can be opened in the designer.
    /// </summary>
    private void bnStore_Click(object sender, EventArgs e)
    {
        if (!BaseObject.BaseApplication.ServiceMode && !BaseObject.IsSelectedReportEnabled())
        {
            BaseObject.BaseApplication.ShowMessage("Èçìåíåíèÿ ìîæíî áóäåò ñîõðàíèòü òîëüêî â îïåðàòèâíîé ïðåäëîæêå");
            return;
        }
        Cursor = Cursors.WaitCursor;
        if (!UserSetActions())
        {
            Cursor = Cursors.Default;
            return;
        }
        if (!BaseObject.DesignReport(BaseObject.GetSelectedReportId()))
            BaseObject.BaseApplication.ShowError(BaseObject.ErrorMessage);
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Runs from miSelectReg. It builds a new user variant whose layout text is the UTF-8 decoding
    /// of an embedded resource, lets the user edit it, and reselects it by its new Id. The report
    /// object is disposed even when editing is cancelled.
    /// </summary>
    private void miSave_Click(object sender, EventArgs e)
    {
        PrintReport reportObject = new PrintReport(BaseObject.BaseApplication);
        try
        {
            reportObject.SectionCaption = "Âàðèàíòà äëÿ ïå÷àòè è ýêñïîðòà";
            reportObject.IsUser = true;
            reportObject.ReportData = System.Text.Encoding.UTF8.GetString(ImageResources.GetByteResource());
            reportObject.ReportType = BaseObject.PrintReportType;
            if (!reportObject.Edit())
                return;
            BaseObject.RefreshDesignReportList(reportObject.Id);
        }
        finally
        {
            reportObject.Dispose();
        }
    }

    /// <summary>
    /// Runs from miCreate. It creates a new variant based on the one currently selected, then
    /// rebuilds the list around the new Id.
    /// </summary>
    private void miSearch_Click(object sender, EventArgs e)
    {
        PrintReport reportObject = new PrintReport(BaseObject.BaseApplication);
        try
        {
            reportObject.SectionCaption = "Âàðèàíòà äëÿ ïå÷àòè è ýêñïîðòà";
            if (!reportObject.Create(BaseObject.GetSelectedReportId()))
                return;
            BaseObject.RefreshDesignReportList(reportObject.Id);
        }
        finally
        {
            reportObject.Dispose();
        }
    }

    /// <summary>
    /// Runs from miSave. After the enabled check and a Yes/No confirmation, it deletes the selected
    /// variant and rebuilds the list, passing Guid.Empty in place of the removed id.
    /// </summary>
    private void miSelectReg_Click(object sender, EventArgs e)
    {
        if (!BaseObject.BaseApplication.ServiceMode && !BaseObject.IsSelectedReportEnabled())
        {
            BaseObject.BaseApplication.ShowMessage("Íàçíà÷àòü íîðìàòèâ â íàçíà÷åíèå ìîæíî òîëüêî èç îïåðàòèâíîé ïðåäëîæêè");
            return;
        }
        if (BaseObject.BaseApplication.ShowMessage("Âíèìàíèå!\nÄàííàÿ ôóíêöèÿ ïåðåîïðåäåëèò íàçíà÷åíèå äëÿ ýòîãî íîðìàòèâà íà ÂÑÅÕ ðåãèîíàõ ýêñïëóàòàöèè ýëåêòðîñåòåé ïîìåäåííî!\nÏðîäîëæèòü?",
            "Ââåðäèòåëüíî ñëåäóåò íàçíà÷àòü äëÿ èíèöèàëèçàöèè â ïðîãðàììå íà òåêóùåé ìàøèíå äàëåå ïîçäíåå òîëüêî äè-îáúåêò ñàìîãî íàçíà÷åíèÿ",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
            DialogResult.Yes)
            return;
        var reportObject = new PrintReport(BaseObject.BaseApplication);
        try
        {
            if (!reportObject.Delete(BaseObject.GetSelectedReportId(), true))
                return;
            BaseObject.RefreshDesignReportList(Guid.Empty);
        }
        finally
        {
            reportObject.Dispose();
        }
    }

    /// <summary>
    /// Runs from miSelectFromFolder. It edits the selected variant and rebuilds the list around the
    /// resulting Id.
    /// </summary>
    private void bnSelectFromFolder_Click(object sender, EventArgs e)
    {
        if (!BaseObject.BaseApplication.ServiceMode && !BaseObject.IsSelectedReportEnabled())
        {
            BaseObject.BaseApplication.ShowMessage("Âûáèðàòü íîðìàòèâû èç ïàïêè ìîæíî òîëüêî îïåðàòèâíîé ïðåäëîæêè");
            return;
        }
        var reportObject = new PrintReport(BaseObject.BaseApplication);
        try
        {
            reportObject.SectionCaption = "Âàðèàíòû äëÿ ïå÷àòè è ýêñïîðòà";
            if (!reportObject.Edit(BaseObject.GetSelectedReportId()))
                return;
            BaseObject.RefreshDesignReportList(reportObject.Id);
        }
        finally
        {
            reportObject.Dispose();
        }
    }

    /// <summary>
    /// Runs from miSaveToFile. It loads the selected variant's record and writes it as XML to the
    /// chosen .zb file. A cancelled dialog or either failure returns early, and both disposable
    /// objects are released by the nested finally blocks.
    /// </summary>
    private void bnSaveToFile_Click(object sender, EventArgs e)
    {
        var saveFileDialog = new SaveFileDialog();
        try
        {
            saveFileDialog.Title = "Ñîõðàíåíèå ôàéëà çàêîíîäàòåëüíîé áàçû";
            saveFileDialog.Filter = "Äîêóìåíò çàêîíîäàòåëüñòâà (*.zb)|*.zb";
            saveFileDialog.DefaultExt = "zb";

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            var reportObject = new PrintReport(BaseObject.BaseApplication);
            try
            {
                if (!reportObject.LoadRecord(BaseObject.GetSelectedReportId()))
                {
                    BaseObject.BaseApplication.ShowError(reportObject.ErrorMessage);
                    return;
                }
                if (!reportObject.SaveToXml(saveFileDialog.FileName))
                {
                    BaseObject.BaseApplication.ShowError(String.Format("Íåâîçìîæíî ñîõðàíèòü ôàéë çàêîíîäàòåëüñòâà: {0}",
                        reportObject.ErrorMessage));
                    return;
                }
            }
            finally
            {
                reportObject.Dispose();
            }
        }
        finally
        {
            saveFileDialog.Dispose();
        }
    }

    /// <summary>
    /// Runs from miLoad. It reads a .zb file, rejects it when its ReportType differs from the
    /// manager's report type, and only then stores it and reselects it by Id. Nothing is saved on a
    /// read failure or a type mismatch.
    /// </summary>
    private void bnLoadFromFile_Click(object sender, EventArgs e)
    {
        var openFileDialog = new OpenFileDialog();
        try
        {
            openFileDialog.Title = "Çàãðóçêà çàêîíîäàòåëüíîé áàçû èç ôàéëà";
            openFileDialog.Filter = "Äîêóìåíò çàêîíîäàòåëüñòâà (*.zb)|*.zb";
            openFileDialog.DefaultExt = "zb";

            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;

            var reportObject = new PrintReport(BaseObject.BaseApplication);
            try
            {
                if (!reportObject.LoadFromXml(openFileDialog.FileName))
                {
                    BaseObject.BaseApplication.ShowError(String.Format("Íåâîçìîæíî çàãðóçèòü ôàéë çàêîíîäàòåëüñòâà: {0}",
                        reportObject.ErrorMessage));
                    return;
                }
                if (reportObject.ReportType != BaseObject.PrintReportType)
                {
                    BaseObject.BaseApplication.ShowError(
                        String.Format(
                            "Çàãðóæàåìûé ôàéë çàêîíîäàòåëüñòâà: {0} íå ÿâëÿåòñÿ âàðèàíòîì îáðàáîòêè ñîîòâåòñòâóþùåãî ðàçìåðà.",
                            openFileDialog.FileName));
                    return;
                }
                if (!reportObject.Save())
                {
                    BaseObject.BaseApplication.ShowError(
                        String.Format("Íåâîçìîæíî çàãðóçèòü ôàéë çàêîíîäàòåëüñòâà: {0}",
                            reportObject.ErrorMessage));
                    return;
                }
                BaseObject.RefreshDesignReportList(reportObject.Id);
            }
            finally
            {
                reportObject.Dispose();
            }
        }
        finally
        {
            openFileDialog.Dispose();
        }
    }

    /// <summary>
    /// Persists whatever the manager currently holds. It does not call UserSetActions, so control
    /// changes not yet applied by a print or export action are not included.
    /// </summary>
    private void miStore_Click(object sender, EventArgs e)
    {
        BaseObject.SaveUserSettings();
        BaseObject.BaseApplication.ShowMessage("Settings saved.");
    }

    /// <summary>
    /// Runs from the toolbar's bnSaveToFile button. It needs PDF rights for the report type, then
    /// asks the manager to email the selected variant.
    /// </summary>
    private void bnMaquetCursor_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        if (BaseObject.BaseApplication.CurrentUser.CanPrint(BaseObject.PrintReportType, PrintExportOperationTypeEnum.PDF))
        {
            if (!UserSetActions())
            {
                Cursor = Cursors.Default;
                return;
            }
            if (!BaseObject.EmailReport(BaseObject.GetSelectedReportId()))
                BaseObject.BaseApplication.ShowError(BaseObject.ErrorMessage);
        }
        else
            BaseObject.BaseApplication.CurrentUser.ShowError("Òåêóùèé îïåðàòîð íå èìååò ïðàâ íà ñîçäàíèå PDF");
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Runs from bnMaquetToolbar. It needs PDF rights, then saves the selected variant's output to
    /// a file through the manager.
    /// </summary>
    private void bnMaquetAll_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        if (BaseObject.BaseApplication.CurrentUser.CanPrint(BaseObject.PrintReportType, PrintExportOperationTypeEnum.PDF))
        {
            if (!UserSetActions())
            {
                Cursor = Cursors.Default;
                return;
            }
            if (!BaseObject.SaveReportToFile(BaseObject.GetSelectedReportId()))
                BaseObject.BaseApplication.ShowError(BaseObject.ErrorMessage);
        }
        else
            BaseObject.BaseApplication.CurrentUser.ShowError("Òåêóùèé îïåðàòîð íå èìååò ïðàâ íà ñîçäàíèå PDF");
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Runs from the toolbar's bnLoadFromFile button. It needs rights for the Other operation type,
    /// then exports through the manager's dialog-driven export.
    /// </summary>
    private void bnMaquetExtDoc_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        if (BaseObject.BaseApplication.CurrentUser.CanPrint(BaseObject.PrintReportType, PrintExportOperationTypeEnum.Other))
        {
            if (!UserSetActions())
            {
                Cursor = Cursors.Default;
                return;
            }
            if (!BaseObject.ExportReportWithDialog(BaseObject.GetSelectedReportId(), true))
                BaseObject.BaseApplication.ShowError(BaseObject.ErrorMessage);
        }
        else
            BaseObject.BaseApplication.CurrentUser.ShowError("Òåêóùèé îïåðàòîð íå èìååò ïðàâ íà ñîçäàíèå äîïîëíèòåëüíûõ ôîðìàòîâ");
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Only toggles whether the selection button is enabled. All three radio handlers call it,
    /// because CheckedChanged fires on both the button being unchecked and the one being checked.
    /// </summary>
    private void SetBtnSelectSheetsText()
    {
        btnSelectSheets.Enabled = rbSelectedSheets.Checked;
    }

    private void rbActiveSheet_CheckedChanged(object sender, EventArgs e)
    {
        SetBtnSelectSheetsText();
    }

    private void rbAllSheets_CheckedChanged(object sender, EventArgs e)
    {
        SetBtnSelectSheetsText();
    }

    private void rbSelectedSheets_CheckedChanged(object sender, EventArgs e)
    {
        SetBtnSelectSheetsText();
    }

    private void btnSelectSheets_Click(object sender, EventArgs e)
    {
        SelectSheets();
    }

    /// <summary>
    /// Converts the stored sheet ids to the ini-string form so the chooser opens with them
    /// preselected, then converts the chosen ids back. If the chooser is cancelled, extraReportIds
    /// is left unchanged.
    /// </summary>
    private void SelectSheets()
    {
        var selectedSheetIds = SettingsContainer.DatabaseSettings.GetIniStringFromGuids(BaseObject.extraReportIds);
        using (var selectForm = new ObjectListForm2(BaseObject.BaseApplication,
            string.Format("Ôàéë: {0}", BaseObject.CurrentBaseList.ListObjectName), BaseObject.CurrentBaseList.ListObjectLocation,
            "Âûáîð ëèñòîâ äëÿ ïå÷àòè", selectedSheetIds, BaseObject.CurrentBaseList))
        {
            selectForm.WindowCaption = "Âûáîð ëèñòîâ äëÿ ïå÷àòè";
            selectForm.InfoText = "Âûáåðèòå îäèí èëè íåñêîëüêî ëèñòîâ äëÿ ïå÷àòè èç ñïèñêà";
            if (selectForm.ShowChooser())
            {
                var selectedIds = selectForm.SelectedIDs;
                BaseObject.extraReportIds = SettingsContainer.DatabaseSettings.GetGuidsFromIniString(selectedIds);
            }
        }
    }

    /// <summary>
    /// Each combo item must be a DataRowView with ListName and a non-null boolean IsBlocked, or the
    /// casts throw. For example, a row with ListName "A" and IsBlocked true is displayed as
    /// "[blocked] A".
    /// </summary>
    private void cmbPredloh_Format(object sender, ListControlConvertEventArgs e)
    {
        var displayString = ((DataRowView) e.ListItem).Row["ListName"].ToString();
        if ((bool) ((DataRowView) e.ListItem).Row["IsBlocked"])
            displayString = "[blocked] " + displayString;
        e.Value = displayString;
    }
}
