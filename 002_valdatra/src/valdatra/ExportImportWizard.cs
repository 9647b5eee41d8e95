/*
 * Runs a four-page wizard that either exports data to a file or imports it from one, driving the
 * ExportImportForm held in BaseObject. LoadFromObject fills the controls from per-agenda user
 * settings and hands the status label and progress bar to the form. The Next button moves from
 * page 0 (direction) to page 1 (export settings) or page 2 (import file). Each of those pages is
 * validated, its choices are copied into the form and written back to user settings, and the
 * wizard switches to page 3 to call RunExport or RunImport. Protocol messages raised by the form
 * during a run are appended to tbxMessages, which the protocol dialog later shows.
 */
namespace valdatra
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Hooks into BaseEditForm through LoadFromObject, SaveToObject and UpdateControlStates. Every
    /// member casts BaseObject with as, so any object other than an ExportImportForm there ends in
    /// a NullReferenceException at the first member access.
    /// </summary>
    internal sealed class ExportImportWizard : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlFooter;
        private Button btnClose;
        private Button btnNext1;
        private Button btnNext;
        /// <summary>
        /// Page order follows the Controls.Add order in InitializeComponent: 0 tabDirection, 1
        /// tabSettings, 2 tabImportOptions, 3 tabPreview. InitializeComponent calls
        /// SetSelectionEnabled(false) and sets ItemSize height 1, and pages change here only
        /// through SetSelectedIndex and SetSelectedTab, so the index switch in
        /// PageControlsStepForward depends on that order.
        /// </summary>
        private GuardedTabControl tabAll;
        private TabPage tabDirection;
        private Label lblDirectionTitle;
        private IconTextField crsOutputDirection;
        private Label lblDirectionDescription;
        private PictureBox picDirectionDescription;
        private IconTextField crsDirectionTitle;
        private TabPage tabSettings;
        private Label lblSettingsTitle;
        private FilePathBox fedOutputSettingsFile;
        private Label lblSettingsHelp;
        private IconTextField crsExportCurrentData;
        private TabPage tabPreview;
        private Panel pnlExportToFileInfo;
        /// <summary>
        /// Read-only log of the current run, filled line by line by OnLastProtocolMessageChanged;
        /// its whole text is what ShowProtocol passes to the protocol dialog.
        /// </summary>
        private TextBox tbxMessages;
        private Panel pnlExportToFileProgress;
        private ProgressBar pbrExportToFileProgress;
        private Label lblExportToFileInfo;
        private Button btnStop;
        private Button btnShowProtocol;
        private TabPage tabImportOptions;
        private Label lblImportOptionsTitle;
        private FilePathBox fedInputFile;
        private Label lblInputFileHelp;
        private IconTextField crsInputFile;
        private RadioButton rbOutputImport;
        private RadioButton rbOutputExport;
        private Label lblSettingsHelpExport;
        private CheckBox cbSettingsExport;
        private RadioButton rbSettingsExportSelected;
        private RadioButton rbSettingsExportAll;
        private Button btnEditExportDesignIDs;
        private IconTextField crsSettingsFile;
        private Label lblInputFileSheetsInfoTitle;
        private IconTextField crsInputFileInfo;
        private Label lblInputFileSheetsInfo;
        private CheckBox cbSettingsImport;
        private Button btnEditExportPriceIDs;
        private CheckBox cbSettingsExportPrice;
        private RadioButton rbSettingsExportSelectedPrice;
        private Label lblSettingsHelpExportPrice;
        private RadioButton rbSettingsExportPriceAll;
        private CheckBox cbSettingsImportPrice;
        private Label lblInputFileNameInfo;
        private Label lblInputFileNameInfoTitle;
        private Label lblInputFilePriceInfo;
        private Label lblInputFilePriceInfoTitle;
        private TableLayoutPanel tlpExportCurrentData;
        private TableLayoutPanel tlpOutputSettingsFile;
        private FlowLayoutPanel flpSettingsExportList;
        private FlowLayoutPanel flpSettingsExportListPrice;
        private TableLayoutPanel tlpInputFileOptions;
        /// <summary>
        /// Its Visible flag also serves as the marker that the chosen input file opened as an
        /// export archive: only ClearInputFileInfo sets it true, and PageControlsCheckImportOptions
        /// refuses to continue while it is false.
        /// </summary>
        private TableLayoutPanel tlpInputFileInfo;
        internal DevExpress.XtraEditors.LabelControl supportLink;
        /// <summary>
        /// Comma-free opaque ID list from the chooser dialog; an empty string stands for all
        /// records, both when loading the radio buttons and when stored into ExportAdresarSheetIDs.
        /// </summary>
        private string exportDesignSheetIDs = string.Empty;
        /// <summary>
        /// Same convention as exportDesignSheetIDs, for the ExportCenikSheetIDs setting: empty
        /// means all records.
        /// </summary>
        private string exportPriceSheetIDs = string.Empty;

        public ExportImportWizard()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Restores the last choices from user settings, each with a default (export, both
        /// checkboxes on, empty ID lists and paths) used when nothing was stored yet.
        /// </summary>
        protected override void LoadFromObject()
        {
            base.LoadFromObject();
            // The wizard runs its work through its own buttons, so the base save button and header
            // are turned off and the first page is forced.
            this.SaveButton.Enabled = false;
            this.HeaderPanel.Visible = false;
            this.tabAll.SetSelectedIndex(0);
            (this.BaseObject as ExportImportForm).ExpImpProgressInfo = this.lblExportToFileInfo;
            (this.BaseObject as ExportImportForm).ExpImpProgress = this.pbrExportToFileProgress;
            // Only one direction radio is set true; the other is its negation, so exactly one of
            // export or import is checked after loading.
            var useExport = (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.GetAgendaObjectValue(this.ObjectNameForUserSettings, "UseExport", true, DBObjectLocationEnum.Agenda);
            this.rbOutputExport.Checked = useExport;
            this.rbOutputImport.Checked = !useExport;
            this.cbSettingsExport.Checked = (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.GetAgendaObjectValue(this.ObjectNameForUserSettings, "UseExportAdresar", true, DBObjectLocationEnum.Agenda);
            this.exportDesignSheetIDs = (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.GetAgendaObjectValue(this.ObjectNameForUserSettings, "ExportAdresarSheetIDs", string.Empty, DBObjectLocationEnum.Agenda);
            // Derives the radio state from the stored IDs: for example an empty
            // ExportAdresarSheetIDs checks rbSettingsExportAll, while a value such as a stored
            // selection checks rbSettingsExportSelected instead.
            this.rbSettingsExportAll.Checked = string.IsNullOrEmpty(this.exportDesignSheetIDs);
            this.rbSettingsExportSelected.Checked = !string.IsNullOrEmpty(this.exportDesignSheetIDs);
            this.cbSettingsExportPrice.Checked = (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.GetAgendaObjectValue(this.ObjectNameForUserSettings, "UseExportCenik", true, DBObjectLocationEnum.Agenda);
            this.exportPriceSheetIDs = (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.GetAgendaObjectValue(this.ObjectNameForUserSettings, "ExportCenikSheetIDs", string.Empty, DBObjectLocationEnum.Agenda);
            this.rbSettingsExportPriceAll.Checked = string.IsNullOrEmpty(this.exportPriceSheetIDs);
            this.rbSettingsExportSelectedPrice.Checked = !string.IsNullOrEmpty(this.exportPriceSheetIDs);
            this.fedOutputSettingsFile.SetPath((this.BaseObject as ExportImportForm).BaseApplication.UserSettings.GetAgendaObjectValue(this.ObjectNameForUserSettings, "ExportFileName", string.Empty, DBObjectLocationEnum.Agenda));
            this.fedInputFile.SetPath((this.BaseObject as ExportImportForm).BaseApplication.UserSettings.GetAgendaObjectValue(this.ObjectNameForUserSettings, "InputFileName", string.Empty, DBObjectLocationEnum.Agenda));
            this.cbSettingsImport.Checked = (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.GetAgendaObjectValue(this.ObjectNameForUserSettings, "UseImportAdresar", true, DBObjectLocationEnum.Agenda);
            this.cbSettingsImportPrice.Checked = (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.GetAgendaObjectValue(this.ObjectNameForUserSettings, "UseImportCenik", true, DBObjectLocationEnum.Agenda);
            (this.BaseObject as ExportImportForm).AddProgressHandler(new EventHandler(this.OnLastProtocolMessageChanged));
            // SetControls runs after every value is loaded; the CheckedChanged handlers below skip
            // their work while InitializingPageControls is set.
            this.SetControls(this.Controls);
            this.DoNotUseSaveQuestionDialogBeforeClose = true;
        }

        /// <summary>
        /// Returns true only when both the base save and ExportImportForm.Save succeed; a failed
        /// form save shows its ErrorMessage inside the data-check warning text and returns false.
        /// </summary>
        protected override bool SaveToObject()
        {
            var result = false;

            if (!base.SaveToObject())
            {
                return result;
            }

            if (!(this.BaseObject as ExportImportForm).Save())
            {
                (this.BaseObject as ExportImportForm).BaseApplication.ShowWarningMessage(string.Format(DataCheckMessages.WarningDataCheckIncorrectData, (this.BaseObject as ExportImportForm).ErrorMessage));
                return result;
            }

            result = true;
            return result;
        }

        /// <summary>
        /// Registered through AddProgressHandler in LoadFromObject; each notification appends the
        /// form's current LastProtocolMessageText plus a newline, so messages accumulate in arrival
        /// order.
        /// </summary>
        private void OnLastProtocolMessageChanged(object sender, EventArgs e)
        {
            this.tbxMessages.AppendText((this.BaseObject as ExportImportForm).LastProtocolMessageText + Environment.NewLine);
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            this.CloseWizard();
        }

        private void CloseWizard()
        {
            this.Close();
        }

        /// <summary>
        /// Recomputes button and option states from the current page and checkboxes; it is called
        /// after every page change and every export option change.
        /// </summary>
        protected override void UpdateControlStates()
        {
            base.UpdateControlStates();
            // btnNext1 is the Back button, so it is available on every page except the first.
            this.btnNext1.Enabled = (this.tabAll.GetSelectedIndex() > 0);
            // With four pages Count - 2 is 2: indexes 0 and 1 show NewOrderButtonNext, indexes 2
            // and 3 show NewOrderButtonFinish.
            this.btnNext.Text = this.tabAll.GetSelectedIndex() < (this.tabAll.TabPages.Count - 2) ? VpNavrhObjednavky.WindowTexts.NewOrderButtonNext : VpNavrhObjednavky.WindowTexts.NewOrderButtonFinish;
            // Next stays disabled on the preview page, so a finished run can only be left by Back
            // or Close.
            this.btnNext.Enabled = this.tabAll.GetSelectedTab() != this.tabPreview;
            this.rbSettingsExportSelected.Enabled = this.cbSettingsExport.Checked;
            this.rbSettingsExportAll.Enabled = this.cbSettingsExport.Checked;
            // The ID editor needs both the section checkbox and the specific-records radio;
            // unchecking the section disables its radios and editor together.
            this.btnEditExportDesignIDs.Enabled = this.cbSettingsExport.Checked && this.rbSettingsExportSelected.Checked;
            this.rbSettingsExportSelectedPrice.Enabled = this.cbSettingsExportPrice.Checked;
            this.rbSettingsExportPriceAll.Enabled = this.cbSettingsExportPrice.Checked;
            this.btnEditExportPriceIDs.Enabled = this.cbSettingsExportPrice.Checked && this.rbSettingsExportSelectedPrice.Checked;
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            this.PageControlsStepForward();
        }

        /// <summary>
        /// Validates the current page and advances; on a failed check it restores the cursor and
        /// returns without UpdateControlStates, leaving the page as it was.
        /// </summary>
        private void PageControlsStepForward()
        {
            this.Cursor = Cursors.WaitCursor;
            switch (this.tabAll.GetSelectedIndex())
            {
                case 0:
                    {
                        if (!this.PageControlsCheckDirection())
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // From the direction page export goes to index 1 and import skips to index
                        // 2.
                        this.tabAll.SetSelectedIndex(this.rbOutputExport.Checked ? 1 : 2);
                        break;
                    }

                // Export settings and import options start the run directly from their page
                // instead of moving to another settings page.
                case 1:
                    {
                        if (!this.PageControlsCheckSettings())
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        this.PageControlsExport();
                        break;
                    }

                case 2:
                    {
                        if (!this.PageControlsCheckImportOptions())
                        {
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        this.PageControlsImport();
                        break;
                    }
            }

            // Runs after every handled case, including after an import the user declined, so
            // button states always match the page that is now shown.
            this.UpdateControlStates();
            this.Cursor = Cursors.Default;
        }

        private void BtnNext1Click(object sender, EventArgs e)
        {
            this.PageControlsStepBack();
        }

        /// <summary>
        /// Back always jumps to the direction page regardless of which page is shown, since the
        /// export and import pages do not follow each other.
        /// </summary>
        private void PageControlsStepBack()
        {
            this.tabAll.SetSelectedIndex(0);
            this.UpdateControlStates();
        }

        /// <summary>
        /// Checks the user's right for the chosen direction, showing the matching no-right message
        /// and returning false if it is missing.
        /// </summary>
        private bool PageControlsCheckDirection()
        {
            var result = false;
            if (this.rbOutputExport.Checked)
            {
                if (!(this.BaseObject as ExportImportForm).BaseApplication.CurrentUser.AllowClientDataExchangeExport)
                {
                    (this.BaseObject as ExportImportForm).BaseApplication.CurrentUser.ShowNoRightMessage(EKCommonMessages.DataExchange);
                    return result;
                }
            }

            // An export with rights passes the first check and fails this one only when import is
            // chosen, since the two radios are exclusive.
            if (this.rbOutputImport.Checked && !(this.BaseObject as ExportImportForm).BaseApplication.CurrentUser.AllowClientDataExchangeImport)
            {
                (this.BaseObject as ExportImportForm).BaseApplication.CurrentUser.ShowNoRightMessage(EKCommonMessages.DataExchangeImport);
                return result;
            }

            (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.SetAgendaObjectValue(this.ObjectNameForUserSettings, "UseExport", this.rbOutputExport.Checked, DBObjectLocationEnum.Agenda);
            // For import, revalidates the stored input path silently: if it no longer opens as an
            // archive the path is cleared and the info panel stays hidden, so the import page
            // cannot continue with a stale file.
            if (this.rbOutputImport.Checked)
            {
                this.ClearInputFileInfo(true, false);
            }

            result = true;

            return result;
        }

        /// <summary>
        /// Requires an output path, confirmation before overwriting an existing file, and at least
        /// one of the two sections; only then copies the choices into the form and saves them to
        /// user settings.
        /// </summary>
        private bool PageControlsCheckSettings()
        {
            var result = false;
            if (string.IsNullOrEmpty(this.fedOutputSettingsFile.GetPath()))
            {
                (this.BaseObject as ExportImportForm).BaseApplication.ShowMessage(EKCommonMessages.ImportExport_SelectExportFile);
                return result;
            }

            // Answering anything but Yes to the overwrite question returns false and keeps the
            // user on the settings page.
            if (File.Exists(this.fedOutputSettingsFile.GetPath()) && (this.BaseObject as ExportImportForm).BaseApplication.ShowMessage(string.Format(EKCommonMessages.ImportExport_ExportFileExists, this.fedOutputSettingsFile.GetPath()), "Dotaz", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return result;
            }

            // Both sections unchecked would export nothing, so it is rejected. The following
            // assignments store an empty ID list when the all radio is checked; a selected radio
            // with no chosen IDs also stores empty and reloads next time as all.
            if (!this.cbSettingsExport.Checked && !this.cbSettingsExportPrice.Checked)
            {
                (this.BaseObject as ExportImportForm).BaseApplication.ShowMessage(EKCommonMessages.ImportExport_NoProductTypeSelected);
                return result;
            }

            (this.BaseObject as ExportImportForm).UseExportAdresar = this.cbSettingsExport.Checked;
            (this.BaseObject as ExportImportForm).ExportAdresarSheetIDs = this.rbSettingsExportAll.Checked ? string.Empty : this.exportDesignSheetIDs;
            (this.BaseObject as ExportImportForm).UseExportCenik = this.cbSettingsExportPrice.Checked;
            (this.BaseObject as ExportImportForm).ExportCenikSheetIDs = this.rbSettingsExportPriceAll.Checked ? string.Empty : this.exportPriceSheetIDs;
            (this.BaseObject as ExportImportForm).ExportFileName = this.fedOutputSettingsFile.GetPath();
            (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.SetAgendaObjectValue(this.ObjectNameForUserSettings, "UseExportAdresar", (this.BaseObject as ExportImportForm).UseExportAdresar, DBObjectLocationEnum.Agenda);
            (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.SetAgendaObjectValue(this.ObjectNameForUserSettings, "ExportAdresarSheetIDs", (this.BaseObject as ExportImportForm).ExportAdresarSheetIDs, DBObjectLocationEnum.Agenda);
            (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.SetAgendaObjectValue(this.ObjectNameForUserSettings, "UseExportCenik", (this.BaseObject as ExportImportForm).UseExportCenik, DBObjectLocationEnum.Agenda);
            (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.SetAgendaObjectValue(this.ObjectNameForUserSettings, "ExportCenikSheetIDs", (this.BaseObject as ExportImportForm).ExportCenikSheetIDs, DBObjectLocationEnum.Agenda);
            (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.SetAgendaObjectValue(this.ObjectNameForUserSettings, "ExportFileName", (this.BaseObject as ExportImportForm).ExportFileName, DBObjectLocationEnum.Agenda);
            result = true;

            return result;
        }

        /// <summary>
        /// Requires an input path, a successfully opened archive and at least one import section
        /// before copying the choices into the form and saving them.
        /// </summary>
        private bool PageControlsCheckImportOptions()
        {
            var result = false;
            if (string.IsNullOrEmpty(this.fedInputFile.GetPath()))
            {
                (this.BaseObject as ExportImportForm).BaseApplication.ShowMessage(EKCommonMessages.ImportExport_SelectInputFile);
                return result;
            }

            // A path set but not openable, for example one restored from settings whose file later
            // disappeared, leaves the info panel hidden and is caught here.
            if (!this.tlpInputFileInfo.Visible)
            {
                (this.BaseObject as ExportImportForm).BaseApplication.ShowMessage(EKCommonMessages.ImportExport_NoInputFileInfo);
                return result;
            }

            if (!this.cbSettingsImport.Checked && !this.cbSettingsImportPrice.Checked)
            {
                (this.BaseObject as ExportImportForm).BaseApplication.ShowMessage(EKCommonMessages.ImportExport_NoProductTypeSelected);
                return result;
            }

            (this.BaseObject as ExportImportForm).UseImportAdresar = this.cbSettingsImport.Checked;
            (this.BaseObject as ExportImportForm).UseImportCenik = this.cbSettingsImportPrice.Checked;
            (this.BaseObject as ExportImportForm).ImportFileName = this.fedInputFile.GetPath();
            (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.SetAgendaObjectValue(this.ObjectNameForUserSettings, "UseImportAdresar", (this.BaseObject as ExportImportForm).UseImportAdresar, DBObjectLocationEnum.Agenda);
            (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.SetAgendaObjectValue(this.ObjectNameForUserSettings, "UseImportCenik", (this.BaseObject as ExportImportForm).UseImportCenik, DBObjectLocationEnum.Agenda);
            (this.BaseObject as ExportImportForm).BaseApplication.UserSettings.SetAgendaObjectValue(this.ObjectNameForUserSettings, "InputFileName", (this.BaseObject as ExportImportForm).ImportFileName, DBObjectLocationEnum.Agenda);
            result = true;

            return result;
        }

        /// <summary>
        /// Asks for confirmation first; No leaves the wizard on the import options page with
        /// nothing changed.
        /// </summary>
        private void PageControlsImport()
        {
            // Uses a plain Yes/No question so a declined import returns before the page switch and
            // before the batch controls change.
            if ((this.BaseObject as ExportImportForm).BaseApplication.ShowMessage(EKCommonMessages.ImportExport_ImportConfirmation, "Dotaz", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            this.tabAll.SetSelectedTab(this.tabPreview);
            this.UpdateControlStates();
            // The two batch calls bracket the run: the first shows Stop and the progress bar and
            // locks Back and Close, the second reverses that once RunImport returns.
            this.ExportImportMessageBatchStart(true);
            (this.BaseObject as ExportImportForm).RunImport();
            this.ExportImportMessageBatchStart(false);
            this.ExportImportMessageEnd();
        }

        /// <summary>
        /// Export skips any confirmation because PageControlsCheckSettings has already asked about
        /// overwriting an existing file.
        /// </summary>
        private void PageControlsExport()
        {
            this.tabAll.SetSelectedTab(this.tabPreview);
            this.UpdateControlStates();
            this.ExportImportMessageBatchStart(true);
            (this.BaseObject as ExportImportForm).RunExport();
            this.ExportImportMessageBatchStart(false);
            this.ExportImportMessageEnd();
        }

        /// <summary>
        /// Shows the final status from ExpImpResult in the status label, using green, orange-red or
        /// red for OK, Warning and Error.
        /// </summary>
        private void ExportImportMessageEnd()
        {
            this.lblExportToFileInfo.Visible = true;
            switch ((this.BaseObject as ExportImportForm).ExpImpResult)
            {
                case ExportImportStatusTypeEnum.OK:
                    this.lblExportToFileInfo.Text = EKCommonMessages.ImportExport_ExportEnded;
                    this.lblExportToFileInfo.ForeColor = Color.Green;
                    break;

                case ExportImportStatusTypeEnum.Warning:
                    this.lblExportToFileInfo.Text = EKCommonMessages.ImportExport_EndedWithWarning;
                    this.lblExportToFileInfo.ForeColor = Color.OrangeRed;
                    break;

                case ExportImportStatusTypeEnum.Error:
                    this.lblExportToFileInfo.Text = EKCommonMessages.ImportExport_EndedWithError;
                    this.lblExportToFileInfo.ForeColor = Color.Red;
                    break;
            }
        }

        /// <summary>
        /// Toggles the preview page between running and finished states; true shows Stop and the
        /// progress bar, false shows the protocol button and re-enables Back and Close.
        /// </summary>
        private void ExportImportMessageBatchStart(bool prmBatchStart)
        {
            this.btnStop.Visible = prmBatchStart;
            this.pbrExportToFileProgress.Visible = prmBatchStart;
            this.btnShowProtocol.Visible = !prmBatchStart;
            this.btnNext1.Enabled = !prmBatchStart;
            this.btnClose.Enabled = !prmBatchStart;
            if (prmBatchStart)
            {
                this.lblExportToFileInfo.Text = EKCommonMessages.ImportExport_Running;
                this.lblExportToFileInfo.ForeColor = Color.SteelBlue;
                this.lblExportToFileInfo.Visible = true;
            }
            else
            {
                // The status label is hidden here and made visible again by ExportImportMessageEnd
                // with the result text.
                this.lblExportToFileInfo.Visible = false;
            }
        }

        private void BtnShowProtocolClick(object sender, EventArgs e)
        {
            this.ShowProtocol();
        }

        /// <summary>
        /// Passes the collected log text to a new ProtocolDialog, which is disposed when
        /// EditProtocol returns.
        /// </summary>
        private void ShowProtocol()
        {
            this.Cursor = Cursors.WaitCursor;
            using (var protocolDialog = new ProtocolDialog((this.BaseObject as ExportImportForm).BaseApplication))
            {
                protocolDialog.AutomaticShowPrint = true;
                protocolDialog.EditProtocol(this.tbxMessages.Text);
            }

            this.Cursor = Cursors.Default;
        }

        private void BtnStopClick(object sender, EventArgs e)
        {
            this.StopEI();
        }

        /// <summary>
        /// Only raises CancelFlag on the application object; the wizard does not wait for or check
        /// the effect itself.
        /// </summary>
        private void StopEI()
        {
            (this.BaseObject as ExportImportForm).BaseApplication.CancelFlag = true;
        }

        /// <summary>
        /// Each option handler returns early while controls are being initialized and otherwise
        /// just refreshes the enabled states.
        /// </summary>
        private void CbSettingsExport_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InitializingPageControls)
            {
                return;
            }

            this.UpdateControlStates();
        }

        private void RbSettingsExportAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InitializingPageControls)
            {
                return;
            }

            this.UpdateControlStates();
        }

        private void RbSettingsExportSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InitializingPageControls)
            {
                return;
            }

            this.UpdateControlStates();
        }

        private void BtnEditExportDesignIDsClick(object sender, EventArgs e)
        {
            this.EditExportDesignIDs();
        }

        /// <summary>
        /// Opens the ID chooser over the address list module with the current IDs preselected; the
        /// result is kept only in exportDesignSheetIDs until PageControlsCheckSettings saves it.
        /// </summary>
        private void EditExportDesignIDs()
        {
            using (var addressList = new AddressListModule((this.BaseObject as ExportImportForm).BaseApplication))
            {
                using (var m = new ObjectListForm2((this.BaseObject as ExportImportForm).BaseApplication, "AddressListSelectedIDs", DBObjectLocationEnum.Agenda, DataCheckMessages.CaptionListOfIDs, this.exportDesignSheetIDs, addressList))
                {
                    m.WindowCaption = DataCheckMessages.CaptionListOfProducts;
                    m.InfoText = EKCommonMessages.ImportExport_InfoTextSubset;
                    m.NonExistentIDWarningMessage = DataCheckMessages.WarningListOfProductsNonExistingID;
                    // A cancelled chooser leaves the previous ID list untouched.
                    if (m.ShowChooser())
                    {
                        this.exportDesignSheetIDs = m.SelectedIDs;
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick the output path; only a confirmed dialog changes
        /// fedOutputSettingsFile.
        /// </summary>
        private void FedOutputSettingsFileChooserClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            using (var sfd = new SaveFileDialog())
            {
                sfd.Title = EKCommonMessages.ImportExport_FileDialogExportTitle;
                sfd.Filter = EIMessages.FileDialogExportFilter;
                sfd.DefaultExt = EIMessages.FileDialogExportDefaultExtension;
                // The overwrite question is asked later by PageControlsCheckSettings, when Next is
                // pressed.
                sfd.OverwritePrompt = false;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    this.fedOutputSettingsFile.SetPath(sfd.FileName);
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Lets the user pick an existing file and immediately inspects it as an export archive.
        /// </summary>
        private void FedInputFileChooserClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            using (var ofd = new OpenFileDialog())
            {
                ofd.Title = EKCommonMessages.ImportExport_FileDialogImportTitle;
                ofd.Filter = EIMessages.FileDialogExportFilter;
                ofd.DefaultExt = EIMessages.FileDialogExportDefaultExtension;
                ofd.CheckFileExists = true;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.fedInputFile.SetPath(ofd.FileName);
                    // Arguments false, true: a file that fails to open shows the form's error but
                    // keeps the path in the box, and the hidden info panel still blocks
                    // continuing.
                    this.ClearInputFileInfo(false, true);
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Hides the info panel, then tries to open the path as an export archive and, on success,
        /// fills the info labels and section checkboxes from it. prmCheckInputFile shows the
        /// failure, and prmClear empties the path on failure.
        /// </summary>
        private void ClearInputFileInfo(bool prmClear, bool prmCheckInputFile)
        {
            // Hiding first means the panel ends visible only on the success path at the end, which
            // PageControlsCheckImportOptions relies on.
            this.tlpInputFileInfo.Visible = false;
            if (string.IsNullOrEmpty(this.fedInputFile.GetPath()))
            {
                return;
            }

            IniFile fileInfo;
            // OpenExportArchive reports failure through its return value and the form's
            // ErrorMessage rather than an exception here.
            if (!(this.BaseObject as ExportImportForm).OpenExportArchive(this.fedInputFile.GetPath(), out fileInfo))
            {
                if (prmCheckInputFile)
                {
                    (this.BaseObject as ExportImportForm).BaseApplication.ShowWarningMessage((this.BaseObject as ExportImportForm).ErrorMessage);
                }

                if (prmClear)
                {
                    this.fedInputFile.SetPath(string.Empty);
                }

                return;
            }

            // All info values are read from the InfoFileHashRow section; a missing key yields an
            // empty string in the labels.
            this.lblInputFileSheetsInfo.Text = string.Format(
                EKCommonMessages.PriceNewVersion_ImportDesignInputFileSheetsInfo,
                fileInfo.ReadValue(EIConstants.InfoFileHashRow, EIConstants.InfoFileCountOfSheet, string.Empty));
            this.lblInputFilePriceInfo.Text = fileInfo.ReadValue(EIConstants.InfoFileHashRow, EIConstants.InfoFileContainPriceInfo, string.Empty);
            this.lblInputFileNameInfo.Text = fileInfo.ReadValue(EIConstants.InfoFileHashRow, EIConstants.InfoFileDescription, string.Empty);
            // Re-enabling before the check lets a checkbox disabled for a previous file recover
            // when a new file is chosen.
            this.cbSettingsImport.Enabled = true;
            // The capability flags default to false, so a file whose info lacks the key also
            // unchecks and disables that section; if both end unchecked, the import page refuses
            // to continue.
            if (!fileInfo.ReadValue(EIConstants.InfoFileHashRow, EIConstants.InfoFileCanContainDesign, false))
            {
                this.cbSettingsImport.Checked = false;
                this.cbSettingsImport.Enabled = false;
            }

            this.cbSettingsImportPrice.Enabled = true;
            if (!fileInfo.ReadValue(EIConstants.InfoFileHashRow, EIConstants.InfoFileCanContainPrice, false))
            {
                this.cbSettingsImportPrice.Checked = false;
                this.cbSettingsImportPrice.Enabled = false;
            }

            this.tlpInputFileInfo.Visible = true;
        }

        /// <summary>
        /// Opens the agenda backup module for the current agenda id; reached from the hyperlink in
        /// the import file info panel.
        /// </summary>
        private void OpenAgendaBackup()
        {
            using (var backup = new AgendaBackupModule((this.BaseObject as ExportImportForm).BaseApplication))
            {
                backup.Edit(backup.GetAgendaId());
            }
        }

        private void CbSettingsExportPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InitializingPageControls)
            {
                return;
            }

            this.UpdateControlStates();
        }

        private void RbSettingsExportPriceAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InitializingPageControls)
            {
                return;
            }

            this.UpdateControlStates();
        }

        private void RbSettingsExportSelectedPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.InitializingPageControls)
            {
                return;
            }

            this.UpdateControlStates();
        }

        private void BtnEditExportPriceIDsClick(object sender, EventArgs e)
        {
            this.EditExportPriceIDs();
        }

        /// <summary>
        /// Same chooser flow as EditExportDesignIDs but over the price list module, storing into
        /// exportPriceSheetIDs.
        /// </summary>
        private void EditExportPriceIDs()
        {
            using (var priceList = new PriceListModule((this.BaseObject as ExportImportForm).BaseApplication))
            {
                using (var m = new ObjectListForm2((this.BaseObject as ExportImportForm).BaseApplication, "PriceListSelectedIDs", DBObjectLocationEnum.Agenda, DataCheckMessages.CaptionListOfIDs, this.exportPriceSheetIDs, priceList))
                {
                    m.WindowCaption = DataCheckMessages.CaptionListOfProducts;
                    m.InfoText = EKCommonMessages.ImportExport_InfoTextSubset;
                    m.NonExistentIDWarningMessage = DataCheckMessages.WarningListOfProductsNonExistingID;
                    if (m.ShowChooser())
                    {
                        this.exportPriceSheetIDs = m.SelectedIDs;
                    }
                }
            }
        }

        /// <summary>
        /// Any hyperlink click in supportLink opens the agenda backup module; the clicked link
        /// itself is not inspected.
        /// </summary>
        private void SupportLinkHyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            this.OpenAgendaBackup();
        }

        /// <summary>
        /// Detaches every handler attached in InitializeComponent before disposal; removal with a
        /// new delegate works because delegates compare equal by target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.btnClose != null)
                {
                    this.btnClose.Click -= new EventHandler(this.BtnCloseClick);
                }

                if (this.btnNext1 != null)
                {
                    this.btnNext1.Click -= new EventHandler(this.BtnNext1Click);
                }

                if (this.btnNext != null)
                {
                    this.btnNext.Click -= new EventHandler(this.BtnNextClick);
                }

                if (this.btnEditExportPriceIDs != null)
                {
                    this.btnEditExportPriceIDs.Click -= new EventHandler(this.BtnEditExportPriceIDsClick);
                }

                if (this.cbSettingsExportPrice != null)
                {
                    this.cbSettingsExportPrice.CheckedChanged -= new EventHandler(this.CbSettingsExportPrice_CheckedChanged);
                }

                if (this.rbSettingsExportSelectedPrice != null)
                {
                    this.rbSettingsExportSelectedPrice.CheckedChanged -= new EventHandler(this.RbSettingsExportSelectedPrice_CheckedChanged);
                }

                if (this.rbSettingsExportPriceAll != null)
                {
                    this.rbSettingsExportPriceAll.CheckedChanged -= new EventHandler(this.RbSettingsExportPriceAll_CheckedChanged);
                }

                if (this.btnEditExportDesignIDs != null)
                {
                    this.btnEditExportDesignIDs.Click -= new EventHandler(this.BtnEditExportDesignIDsClick);
                }

                if (this.cbSettingsExport != null)
                {
                    this.cbSettingsExport.CheckedChanged -= new EventHandler(this.CbSettingsExport_CheckedChanged);
                }

                if (this.rbSettingsExportSelected != null)
                {
                    this.rbSettingsExportSelected.CheckedChanged -= new EventHandler(this.RbSettingsExportSelected_CheckedChanged);
                }

                if (this.rbSettingsExportAll != null)
                {
                    this.rbSettingsExportAll.CheckedChanged -= new EventHandler(this.RbSettingsExportAll_CheckedChanged);
                }

                if (this.fedOutputSettingsFile != null)
                {
                    this.fedOutputSettingsFile.RemoveBrowseRequested(new EventHandler(this.FedOutputSettingsFileChooserClick));
                }

                if (this.fedInputFile != null)
                {
                    this.fedInputFile.RemoveBrowseRequested(new EventHandler(this.FedInputFileChooserClick));
                }

                if (this.btnStop != null)
                {
                    this.btnStop.Click -= new EventHandler(this.BtnStopClick);
                }

                if (this.btnShowProtocol != null)
                {
                    this.btnShowProtocol.Click -= new EventHandler(this.BtnShowProtocolClick);
                }

                if (this.supportLink != null)
                {
                    this.supportLink.HyperlinkClick -= new DevExpress.Utils.HyperlinkClickEventHandler(this.SupportLinkHyperlinkClick);
                }
            }

            // components is never assigned in this class, so this branch only runs if something
            // else fills it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four pages and the footer; event subscriptions made here must stay matched by
        /// the removals in Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportImportWizard));
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNext1 = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.tabAll = new GuardedTabControl();
            this.tabDirection = new System.Windows.Forms.TabPage();
            this.tlpExportCurrentData = new System.Windows.Forms.TableLayoutPanel();
            this.lblDirectionTitle = new System.Windows.Forms.Label();
            this.lblDirectionDescription = new System.Windows.Forms.Label();
            this.rbOutputImport = new System.Windows.Forms.RadioButton();
            this.crsDirectionTitle = new IconTextField();
            this.rbOutputExport = new System.Windows.Forms.RadioButton();
            this.picDirectionDescription = new System.Windows.Forms.PictureBox();
            this.crsOutputDirection = new IconTextField();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.tlpOutputSettingsFile = new System.Windows.Forms.TableLayoutPanel();
            this.lblSettingsTitle = new System.Windows.Forms.Label();
            this.fedOutputSettingsFile = new valdatra.FilePathBox();
            this.crsSettingsFile = new IconTextField();
            this.lblSettingsHelp = new System.Windows.Forms.Label();
            this.btnEditExportPriceIDs = new System.Windows.Forms.Button();
            this.btnEditExportDesignIDs = new System.Windows.Forms.Button();
            this.cbSettingsExportPrice = new System.Windows.Forms.CheckBox();
            this.lblSettingsHelpExportPrice = new System.Windows.Forms.Label();
            this.crsExportCurrentData = new IconTextField();
            this.cbSettingsExport = new System.Windows.Forms.CheckBox();
            this.lblSettingsHelpExport = new System.Windows.Forms.Label();
            this.flpSettingsExportList = new System.Windows.Forms.FlowLayoutPanel();
            this.rbSettingsExportAll = new System.Windows.Forms.RadioButton();
            this.rbSettingsExportSelected = new System.Windows.Forms.RadioButton();
            this.flpSettingsExportListPrice = new System.Windows.Forms.FlowLayoutPanel();
            this.rbSettingsExportPriceAll = new System.Windows.Forms.RadioButton();
            this.rbSettingsExportSelectedPrice = new System.Windows.Forms.RadioButton();
            this.tabImportOptions = new System.Windows.Forms.TabPage();
            this.tlpInputFileInfo = new System.Windows.Forms.TableLayoutPanel();
            this.supportLink = new DevExpress.XtraEditors.LabelControl();
            this.cbSettingsImportPrice = new System.Windows.Forms.CheckBox();
            this.lblInputFileNameInfo = new System.Windows.Forms.Label();
            this.lblImportOptionsTitle = new System.Windows.Forms.Label();
            this.lblInputFileNameInfoTitle = new System.Windows.Forms.Label();
            this.cbSettingsImport = new System.Windows.Forms.CheckBox();
            this.crsInputFileInfo = new IconTextField();
            this.lblInputFilePriceInfo = new System.Windows.Forms.Label();
            this.lblInputFileSheetsInfoTitle = new System.Windows.Forms.Label();
            this.lblInputFilePriceInfoTitle = new System.Windows.Forms.Label();
            this.lblInputFileSheetsInfo = new System.Windows.Forms.Label();
            this.tlpInputFileOptions = new System.Windows.Forms.TableLayoutPanel();
            this.crsInputFile = new IconTextField();
            this.fedInputFile = new valdatra.FilePathBox();
            this.lblInputFileHelp = new System.Windows.Forms.Label();
            this.tabPreview = new System.Windows.Forms.TabPage();
            this.pnlExportToFileInfo = new System.Windows.Forms.Panel();
            this.tbxMessages = new System.Windows.Forms.TextBox();
            this.pnlExportToFileProgress = new System.Windows.Forms.Panel();
            this.pbrExportToFileProgress = new System.Windows.Forms.ProgressBar();
            this.lblExportToFileInfo = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnShowProtocol = new System.Windows.Forms.Button();
            this.pnlFooter.SuspendLayout();
            this.tabAll.SuspendLayout();
            this.tabDirection.SuspendLayout();
            this.tlpExportCurrentData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picDirectionDescription).BeginInit();
            this.tabSettings.SuspendLayout();
            this.tlpOutputSettingsFile.SuspendLayout();
            this.flpSettingsExportList.SuspendLayout();
            this.flpSettingsExportListPrice.SuspendLayout();
            this.tabImportOptions.SuspendLayout();
            this.tlpInputFileInfo.SuspendLayout();
            this.tlpInputFileOptions.SuspendLayout();
            this.tabPreview.SuspendLayout();
            this.pnlExportToFileInfo.SuspendLayout();
            this.pnlExportToFileProgress.SuspendLayout();
            this.SuspendLayout();
            // pnlFooter
            this.pnlFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.btnNext1);
            this.pnlFooter.Controls.Add(this.btnNext);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 433);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(668, 48);
            this.pnlFooter.TabIndex = 4;
            // btnClose
            this.btnClose.Location = new System.Drawing.Point(569, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 27);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Zavřít";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // btnNext1
            this.btnNext1.Location = new System.Drawing.Point(387, 12);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.Size = new System.Drawing.Size(84, 27);
            this.btnNext1.TabIndex = 1;
            this.btnNext1.Text = "< Zpět";
            this.btnNext1.UseVisualStyleBackColor = true;
            this.btnNext1.Click += new System.EventHandler(this.BtnNext1Click);
            // btnNext
            this.btnNext.Location = new System.Drawing.Point(478, 12);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(84, 27);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Další >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // tabAll
            this.tabAll.Controls.Add(this.tabDirection);
            this.tabAll.Controls.Add(this.tabSettings);
            this.tabAll.Controls.Add(this.tabImportOptions);
            this.tabAll.Controls.Add(this.tabPreview);
            this.tabAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAll.ItemSize = new System.Drawing.Size(67, 1);
            this.tabAll.Location = new System.Drawing.Point(0, 25);
            this.tabAll.Name = "tabAll";
            this.tabAll.SetSelectedIndex(0);
            this.tabAll.SetSelectionEnabled(false);
            this.tabAll.Size = new System.Drawing.Size(668, 408);
            this.tabAll.TabIndex = 5;
            // tabDirection
            this.tabDirection.BackColor = System.Drawing.SystemColors.Control;
            this.tabDirection.Controls.Add(this.tlpExportCurrentData);
            this.tabDirection.Location = new System.Drawing.Point(4, 5);
            this.tabDirection.Name = "tabDirection";
            this.tabDirection.Padding = new System.Windows.Forms.Padding(3);
            this.tabDirection.Size = new System.Drawing.Size(660, 399);
            this.tabDirection.TabIndex = 0;
            this.tabDirection.Text = "tabDirection";
            // tlpExportCurrentData
            this.tlpExportCurrentData.ColumnCount = 2;
            this.tlpExportCurrentData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpExportCurrentData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpExportCurrentData.Controls.Add(this.lblDirectionTitle, 1, 8);
            this.tlpExportCurrentData.Controls.Add(this.lblDirectionDescription, 1, 2);
            this.tlpExportCurrentData.Controls.Add(this.rbOutputImport, 1, 7);
            this.tlpExportCurrentData.Controls.Add(this.crsDirectionTitle, 0, 0);
            this.tlpExportCurrentData.Controls.Add(this.rbOutputExport, 1, 6);
            this.tlpExportCurrentData.Controls.Add(this.picDirectionDescription, 0, 2);
            this.tlpExportCurrentData.Controls.Add(this.crsOutputDirection, 0, 4);
            this.tlpExportCurrentData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpExportCurrentData.Location = new System.Drawing.Point(3, 3);
            this.tlpExportCurrentData.Margin = new System.Windows.Forms.Padding(0);
            this.tlpExportCurrentData.Name = "tlpExportCurrentData";
            this.tlpExportCurrentData.Padding = new System.Windows.Forms.Padding(12);
            this.tlpExportCurrentData.RowCount = 9;
            this.tlpExportCurrentData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpExportCurrentData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpExportCurrentData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpExportCurrentData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpExportCurrentData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpExportCurrentData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpExportCurrentData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpExportCurrentData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpExportCurrentData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpExportCurrentData.Size = new System.Drawing.Size(654, 393);
            this.tlpExportCurrentData.TabIndex = 10;
            // lblDirectionTitle
            this.lblDirectionTitle.AutoSize = true;
            this.lblDirectionTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDirectionTitle.Location = new System.Drawing.Point(48, 192);
            this.lblDirectionTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblDirectionTitle.Name = "lblDirectionTitle";
            this.lblDirectionTitle.Size = new System.Drawing.Size(594, 189);
            this.lblDirectionTitle.TabIndex = 6;
            this.lblDirectionTitle.Text = "Upozornění:\r\nNedoporučujeme mít soubor, který je určen pro import tohoto programu" +
    " otevřen, protože pokud bude moci být přepsán, tak přepsání selže. Do vašich dat" +
    " se tak žádné nezmění a budete muset soubor zavřít.";
            this.lblDirectionTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // lblDirectionDescription
            this.lblDirectionDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDirectionDescription.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDirectionDescription.Location = new System.Drawing.Point(48, 42);
            this.lblDirectionDescription.Margin = new System.Windows.Forms.Padding(0);
            this.lblDirectionDescription.Name = "lblDirectionDescription";
            this.lblDirectionDescription.Size = new System.Drawing.Size(594, 60);
            this.lblDirectionDescription.TabIndex = 5;
            this.lblDirectionDescription.Text = resources.GetString("lblDirectionDescription.Text");
            // rbOutputImport
            this.rbOutputImport.AutoSize = true;
            this.rbOutputImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOutputImport.Location = new System.Drawing.Point(48, 168);
            this.rbOutputImport.Margin = new System.Windows.Forms.Padding(0);
            this.rbOutputImport.Name = "rbOutputImport";
            this.rbOutputImport.Size = new System.Drawing.Size(594, 24);
            this.rbOutputImport.TabIndex = 8;
            this.rbOutputImport.TabStop = true;
            this.rbOutputImport.Text = "auktualiz&ovat z&adaný soubor";
            this.rbOutputImport.UseVisualStyleBackColor = true;
            // crsDirectionTitle
            this.crsDirectionTitle.SetText("Export a import dat");
            this.tlpExportCurrentData.SetColumnSpan(this.crsDirectionTitle, 2);
            this.crsDirectionTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crsDirectionTitle.Location = new System.Drawing.Point(12, 12);
            this.crsDirectionTitle.Margin = new System.Windows.Forms.Padding(0);
            this.crsDirectionTitle.Name = "crsDirectionTitle";
            this.crsDirectionTitle.Size = new System.Drawing.Size(630, 18);
            this.crsDirectionTitle.TabIndex = 3;
            // rbOutputExport
            this.rbOutputExport.AutoSize = true;
            this.rbOutputExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOutputExport.Location = new System.Drawing.Point(48, 144);
            this.rbOutputExport.Margin = new System.Windows.Forms.Padding(0);
            this.rbOutputExport.Name = "rbOutputExport";
            this.rbOutputExport.Size = new System.Drawing.Size(594, 24);
            this.rbOutputExport.TabIndex = 7;
            this.rbOutputExport.TabStop = true;
            this.rbOutputExport.Text = "exp&ortovat data do souboru dle nastavení";
            this.rbOutputExport.UseVisualStyleBackColor = true;
            // picDirectionDescription
            this.picDirectionDescription.Image = ((System.Drawing.Image)(resources.GetObject("picDirectionDescription.Image")));
            this.picDirectionDescription.Location = new System.Drawing.Point(15, 45);
            this.picDirectionDescription.Name = "picDirectionDescription";
            this.picDirectionDescription.Size = new System.Drawing.Size(30, 32);
            this.picDirectionDescription.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDirectionDescription.TabIndex = 4;
            this.picDirectionDescription.TabStop = false;
            // crsOutputDirection
            this.crsOutputDirection.SetText("Vyberte akci");
            this.tlpExportCurrentData.SetColumnSpan(this.crsOutputDirection, 2);
            this.crsOutputDirection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crsOutputDirection.Location = new System.Drawing.Point(12, 114);
            this.crsOutputDirection.Margin = new System.Windows.Forms.Padding(0);
            this.crsOutputDirection.Name = "crsOutputDirection";
            this.crsOutputDirection.Size = new System.Drawing.Size(630, 18);
            this.crsOutputDirection.TabIndex = 4;
            // tabSettings
            this.tabSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tabSettings.Controls.Add(this.tlpOutputSettingsFile);
            this.tabSettings.Location = new System.Drawing.Point(4, 5);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(660, 399);
            this.tabSettings.TabIndex = 1;
            this.tabSettings.Text = "Export";
            // tlpOutputSettingsFile
            this.tlpOutputSettingsFile.ColumnCount = 5;
            this.tlpOutputSettingsFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpOutputSettingsFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpOutputSettingsFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tlpOutputSettingsFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOutputSettingsFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpOutputSettingsFile.Controls.Add(this.lblSettingsTitle, 0, 14);
            this.tlpOutputSettingsFile.Controls.Add(this.fedOutputSettingsFile, 1, 13);
            this.tlpOutputSettingsFile.Controls.Add(this.crsSettingsFile, 0, 10);
            this.tlpOutputSettingsFile.Controls.Add(this.lblSettingsHelp, 1, 12);
            this.tlpOutputSettingsFile.Controls.Add(this.btnEditExportPriceIDs, 4, 8);
            this.tlpOutputSettingsFile.Controls.Add(this.btnEditExportDesignIDs, 4, 4);
            this.tlpOutputSettingsFile.Controls.Add(this.cbSettingsExportPrice, 1, 6);
            this.tlpOutputSettingsFile.Controls.Add(this.lblSettingsHelpExportPrice, 2, 7);
            this.tlpOutputSettingsFile.Controls.Add(this.crsExportCurrentData, 0, 0);
            this.tlpOutputSettingsFile.Controls.Add(this.cbSettingsExport, 1, 2);
            this.tlpOutputSettingsFile.Controls.Add(this.lblSettingsHelpExport, 2, 3);
            this.tlpOutputSettingsFile.Controls.Add(this.flpSettingsExportList, 2, 4);
            this.tlpOutputSettingsFile.Controls.Add(this.flpSettingsExportListPrice, 2, 8);
            this.tlpOutputSettingsFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOutputSettingsFile.Location = new System.Drawing.Point(3, 3);
            this.tlpOutputSettingsFile.Margin = new System.Windows.Forms.Padding(0);
            this.tlpOutputSettingsFile.Name = "tlpOutputSettingsFile";
            this.tlpOutputSettingsFile.Padding = new System.Windows.Forms.Padding(12);
            this.tlpOutputSettingsFile.RowCount = 15;
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpOutputSettingsFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOutputSettingsFile.Size = new System.Drawing.Size(654, 393);
            this.tlpOutputSettingsFile.TabIndex = 77;
            // lblSettingsTitle
            this.tlpOutputSettingsFile.SetColumnSpan(this.lblSettingsTitle, 5);
            this.lblSettingsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSettingsTitle.Location = new System.Drawing.Point(12, 312);
            this.lblSettingsTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblSettingsTitle.Name = "lblSettingsTitle";
            this.lblSettingsTitle.Size = new System.Drawing.Size(630, 69);
            this.lblSettingsTitle.TabIndex = 74;
            this.lblSettingsTitle.Text = "Pokud zadaný soubor již existuje, pak bude při exportu přepsán.";
            this.lblSettingsTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // fedOutputSettingsFile
            this.tlpOutputSettingsFile.SetColumnSpan(this.fedOutputSettingsFile, 4);
            this.fedOutputSettingsFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fedOutputSettingsFile.SetPath(string.Empty);
            this.fedOutputSettingsFile.SetReadOnly(true);
            this.fedOutputSettingsFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fedOutputSettingsFile.Location = new System.Drawing.Point(48, 288);
            this.fedOutputSettingsFile.Margin = new System.Windows.Forms.Padding(0);
            this.fedOutputSettingsFile.MaximumSize = new System.Drawing.Size(2333, 23);
            this.fedOutputSettingsFile.SetMaxLength(255);
            this.fedOutputSettingsFile.Name = "fedOutputSettingsFile";
            this.fedOutputSettingsFile.SetBrowseEnabled(true);
            this.fedOutputSettingsFile.SetButtonImage((System.Drawing.Image)resources.GetObject("fedOutputSettingsFile.ButtonImage"));
            this.fedOutputSettingsFile.Size = new System.Drawing.Size(594, 23);
            this.fedOutputSettingsFile.TabIndex = 66;
            this.fedOutputSettingsFile.SetToolTipText("Vybrat soubor");
            this.fedOutputSettingsFile.AddBrowseRequested(new System.EventHandler(this.FedOutputSettingsFileChooserClick));
            // crsSettingsFile
            this.crsSettingsFile.SetText("Výstupní soubor");
            this.tlpOutputSettingsFile.SetColumnSpan(this.crsSettingsFile, 5);
            this.crsSettingsFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crsSettingsFile.Location = new System.Drawing.Point(12, 234);
            this.crsSettingsFile.Margin = new System.Windows.Forms.Padding(0);
            this.crsSettingsFile.Name = "crsSettingsFile";
            this.crsSettingsFile.Size = new System.Drawing.Size(630, 18);
            this.crsSettingsFile.TabIndex = 70;
            // lblSettingsHelp
            this.lblSettingsHelp.AutoSize = true;
            this.tlpOutputSettingsFile.SetColumnSpan(this.lblSettingsHelp, 4);
            this.lblSettingsHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSettingsHelp.Location = new System.Drawing.Point(48, 264);
            this.lblSettingsHelp.Margin = new System.Windows.Forms.Padding(0);
            this.lblSettingsHelp.Name = "lblSettingsHelp";
            this.lblSettingsHelp.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblSettingsHelp.Size = new System.Drawing.Size(594, 24);
            this.lblSettingsHelp.TabIndex = 65;
            this.lblSettingsHelp.Text = "Zadejte název a umístění výsledného souboru s exportními daty";
            this.lblSettingsHelp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // btnEditExportPriceIDs
            this.btnEditExportPriceIDs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEditExportPriceIDs.Location = new System.Drawing.Point(542, 198);
            this.btnEditExportPriceIDs.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditExportPriceIDs.Name = "btnEditExportPriceIDs";
            this.btnEditExportPriceIDs.Size = new System.Drawing.Size(100, 24);
            this.btnEditExportPriceIDs.TabIndex = 71;
            this.btnEditExportPriceIDs.Text = "Upravit...";
            this.btnEditExportPriceIDs.UseVisualStyleBackColor = true;
            this.btnEditExportPriceIDs.Click += new System.EventHandler(this.BtnEditExportPriceIDsClick);
            // btnEditExportDesignIDs
            this.btnEditExportDesignIDs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEditExportDesignIDs.Location = new System.Drawing.Point(542, 102);
            this.btnEditExportDesignIDs.Margin = new System.Windows.Forms.Padding(0);
            this.btnEditExportDesignIDs.Name = "btnEditExportDesignIDs";
            this.btnEditExportDesignIDs.Size = new System.Drawing.Size(100, 24);
            this.btnEditExportDesignIDs.TabIndex = 71;
            this.btnEditExportDesignIDs.Text = "Upravit...";
            this.btnEditExportDesignIDs.UseVisualStyleBackColor = true;
            this.btnEditExportDesignIDs.Click += new System.EventHandler(this.BtnEditExportDesignIDsClick);
            // cbSettingsExportPrice
            this.cbSettingsExportPrice.AutoSize = true;
            this.tlpOutputSettingsFile.SetColumnSpan(this.cbSettingsExportPrice, 3);
            this.cbSettingsExportPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSettingsExportPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cbSettingsExportPrice.Location = new System.Drawing.Point(48, 138);
            this.cbSettingsExportPrice.Margin = new System.Windows.Forms.Padding(0);
            this.cbSettingsExportPrice.Name = "cbSettingsExportPrice";
            this.cbSettingsExportPrice.Size = new System.Drawing.Size(494, 24);
            this.cbSettingsExportPrice.TabIndex = 67;
            this.cbSettingsExportPrice.Text = "exportovat záz&namy tabulky cenové položky";
            this.cbSettingsExportPrice.UseVisualStyleBackColor = true;
            this.cbSettingsExportPrice.CheckedChanged += new System.EventHandler(this.CbSettingsExportPrice_CheckedChanged);
            // lblSettingsHelpExportPrice
            this.tlpOutputSettingsFile.SetColumnSpan(this.lblSettingsHelpExportPrice, 3);
            this.lblSettingsHelpExportPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSettingsHelpExportPrice.Location = new System.Drawing.Point(60, 162);
            this.lblSettingsHelpExportPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblSettingsHelpExportPrice.Name = "lblSettingsHelpExportPrice";
            this.lblSettingsHelpExportPrice.Size = new System.Drawing.Size(582, 36);
            this.lblSettingsHelpExportPrice.TabIndex = 68;
            this.lblSettingsHelpExportPrice.Text = "Cenové položky budou exportovány na samostatný list souboru.";
            // crsExportCurrentData
            this.crsExportCurrentData.SetText("Rozsah exportu");
            this.tlpOutputSettingsFile.SetColumnSpan(this.crsExportCurrentData, 5);
            this.crsExportCurrentData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crsExportCurrentData.Location = new System.Drawing.Point(12, 12);
            this.crsExportCurrentData.Margin = new System.Windows.Forms.Padding(0);
            this.crsExportCurrentData.Name = "crsExportCurrentData";
            this.crsExportCurrentData.Size = new System.Drawing.Size(630, 18);
            this.crsExportCurrentData.TabIndex = 3;
            // cbSettingsExport
            this.cbSettingsExport.AutoSize = true;
            this.tlpOutputSettingsFile.SetColumnSpan(this.cbSettingsExport, 3);
            this.cbSettingsExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSettingsExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cbSettingsExport.Location = new System.Drawing.Point(48, 42);
            this.cbSettingsExport.Margin = new System.Windows.Forms.Padding(0);
            this.cbSettingsExport.Name = "cbSettingsExport";
            this.cbSettingsExport.Size = new System.Drawing.Size(494, 24);
            this.cbSettingsExport.TabIndex = 67;
            this.cbSettingsExport.Text = "exportovat záz&namy tabulky katalogu";
            this.cbSettingsExport.UseVisualStyleBackColor = true;
            this.cbSettingsExport.CheckedChanged += new System.EventHandler(this.CbSettingsExport_CheckedChanged);
            // lblSettingsHelpExport
            this.tlpOutputSettingsFile.SetColumnSpan(this.lblSettingsHelpExport, 3);
            this.lblSettingsHelpExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSettingsHelpExport.Location = new System.Drawing.Point(60, 66);
            this.lblSettingsHelpExport.Margin = new System.Windows.Forms.Padding(0);
            this.lblSettingsHelpExport.Name = "lblSettingsHelpExport";
            this.lblSettingsHelpExport.Size = new System.Drawing.Size(582, 36);
            this.lblSettingsHelpExport.TabIndex = 68;
            this.lblSettingsHelpExport.Text = "Hlavní záznamy budou vždy vypisovány na první straně. Doplňkové záznamy oddělte " +
    "stránkou nebo jiným znakem ? (otazník) ve Windows nastavení pro export.";
            // flpSettingsExportList
            this.tlpOutputSettingsFile.SetColumnSpan(this.flpSettingsExportList, 2);
            this.flpSettingsExportList.Controls.Add(this.rbSettingsExportAll);
            this.flpSettingsExportList.Controls.Add(this.rbSettingsExportSelected);
            this.flpSettingsExportList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSettingsExportList.Location = new System.Drawing.Point(60, 102);
            this.flpSettingsExportList.Margin = new System.Windows.Forms.Padding(0);
            this.flpSettingsExportList.Name = "flpSettingsExportList";
            this.flpSettingsExportList.Size = new System.Drawing.Size(482, 24);
            this.flpSettingsExportList.TabIndex = 75;
            // rbSettingsExportAll
            this.rbSettingsExportAll.AutoSize = true;
            this.rbSettingsExportAll.Location = new System.Drawing.Point(0, 0);
            this.rbSettingsExportAll.Margin = new System.Windows.Forms.Padding(0);
            this.rbSettingsExportAll.Name = "rbSettingsExportAll";
            this.rbSettingsExportAll.Size = new System.Drawing.Size(152, 19);
            this.rbSettingsExportAll.TabIndex = 69;
            this.rbSettingsExportAll.TabStop = true;
            this.rbSettingsExportAll.Text = "vš&echny záznamy";
            this.rbSettingsExportAll.UseVisualStyleBackColor = true;
            this.rbSettingsExportAll.CheckedChanged += new System.EventHandler(this.RbSettingsExportAll_CheckedChanged);
            // rbSettingsExportSelected
            this.rbSettingsExportSelected.AutoSize = true;
            this.rbSettingsExportSelected.Location = new System.Drawing.Point(152, 0);
            this.rbSettingsExportSelected.Margin = new System.Windows.Forms.Padding(0);
            this.rbSettingsExportSelected.Name = "rbSettingsExportSelected";
            this.rbSettingsExportSelected.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.rbSettingsExportSelected.Size = new System.Drawing.Size(163, 19);
            this.rbSettingsExportSelected.TabIndex = 70;
            this.rbSettingsExportSelected.TabStop = true;
            this.rbSettingsExportSelected.Text = "&konkrétní záznamy";
            this.rbSettingsExportSelected.UseVisualStyleBackColor = true;
            this.rbSettingsExportSelected.CheckedChanged += new System.EventHandler(this.RbSettingsExportSelected_CheckedChanged);
            // flpSettingsExportListPrice
            this.tlpOutputSettingsFile.SetColumnSpan(this.flpSettingsExportListPrice, 2);
            this.flpSettingsExportListPrice.Controls.Add(this.rbSettingsExportPriceAll);
            this.flpSettingsExportListPrice.Controls.Add(this.rbSettingsExportSelectedPrice);
            this.flpSettingsExportListPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSettingsExportListPrice.Location = new System.Drawing.Point(60, 198);
            this.flpSettingsExportListPrice.Margin = new System.Windows.Forms.Padding(0);
            this.flpSettingsExportListPrice.Name = "flpSettingsExportListPrice";
            this.flpSettingsExportListPrice.Size = new System.Drawing.Size(482, 24);
            this.flpSettingsExportListPrice.TabIndex = 76;
            // rbSettingsExportPriceAll
            this.rbSettingsExportPriceAll.AutoSize = true;
            this.rbSettingsExportPriceAll.Location = new System.Drawing.Point(0, 0);
            this.rbSettingsExportPriceAll.Margin = new System.Windows.Forms.Padding(0);
            this.rbSettingsExportPriceAll.Name = "rbSettingsExportPriceAll";
            this.rbSettingsExportPriceAll.Size = new System.Drawing.Size(152, 19);
            this.rbSettingsExportPriceAll.TabIndex = 69;
            this.rbSettingsExportPriceAll.TabStop = true;
            this.rbSettingsExportPriceAll.Text = "vš&echny záznamy";
            this.rbSettingsExportPriceAll.UseVisualStyleBackColor = true;
            this.rbSettingsExportPriceAll.CheckedChanged += new System.EventHandler(this.RbSettingsExportPriceAll_CheckedChanged);
            // rbSettingsExportSelectedPrice
            this.rbSettingsExportSelectedPrice.AutoSize = true;
            this.rbSettingsExportSelectedPrice.Location = new System.Drawing.Point(152, 0);
            this.rbSettingsExportSelectedPrice.Margin = new System.Windows.Forms.Padding(0);
            this.rbSettingsExportSelectedPrice.Name = "rbSettingsExportSelectedPrice";
            this.rbSettingsExportSelectedPrice.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.rbSettingsExportSelectedPrice.Size = new System.Drawing.Size(163, 19);
            this.rbSettingsExportSelectedPrice.TabIndex = 70;
            this.rbSettingsExportSelectedPrice.TabStop = true;
            this.rbSettingsExportSelectedPrice.Text = "&konkrétní záznamy";
            this.rbSettingsExportSelectedPrice.UseVisualStyleBackColor = true;
            this.rbSettingsExportSelectedPrice.CheckedChanged += new System.EventHandler(this.RbSettingsExportSelectedPrice_CheckedChanged);
            // tabImportOptions
            this.tabImportOptions.BackColor = System.Drawing.SystemColors.Control;
            this.tabImportOptions.Controls.Add(this.tlpInputFileInfo);
            this.tabImportOptions.Controls.Add(this.tlpInputFileOptions);
            this.tabImportOptions.Location = new System.Drawing.Point(4, 5);
            this.tabImportOptions.Name = "tabImportOptions";
            this.tabImportOptions.Size = new System.Drawing.Size(660, 399);
            this.tabImportOptions.TabIndex = 3;
            this.tabImportOptions.Text = "tabImportOptions";
            // tlpInputFileInfo
            this.tlpInputFileInfo.ColumnCount = 2;
            this.tlpInputFileInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tlpInputFileInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInputFileInfo.Controls.Add(this.supportLink, 0, 8);
            this.tlpInputFileInfo.Controls.Add(this.cbSettingsImportPrice, 0, 7);
            this.tlpInputFileInfo.Controls.Add(this.lblInputFileNameInfo, 1, 4);
            this.tlpInputFileInfo.Controls.Add(this.lblImportOptionsTitle, 0, 9);
            this.tlpInputFileInfo.Controls.Add(this.lblInputFileNameInfoTitle, 0, 4);
            this.tlpInputFileInfo.Controls.Add(this.cbSettingsImport, 0, 6);
            this.tlpInputFileInfo.Controls.Add(this.crsInputFileInfo, 0, 0);
            this.tlpInputFileInfo.Controls.Add(this.lblInputFilePriceInfo, 1, 3);
            this.tlpInputFileInfo.Controls.Add(this.lblInputFileSheetsInfoTitle, 0, 2);
            this.tlpInputFileInfo.Controls.Add(this.lblInputFilePriceInfoTitle, 0, 3);
            this.tlpInputFileInfo.Controls.Add(this.lblInputFileSheetsInfo, 1, 2);
            this.tlpInputFileInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInputFileInfo.Location = new System.Drawing.Point(0, 102);
            this.tlpInputFileInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tlpInputFileInfo.Name = "tlpInputFileInfo";
            this.tlpInputFileInfo.Padding = new System.Windows.Forms.Padding(12);
            this.tlpInputFileInfo.RowCount = 10;
            this.tlpInputFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpInputFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpInputFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpInputFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpInputFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpInputFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpInputFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpInputFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpInputFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlpInputFileInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInputFileInfo.Size = new System.Drawing.Size(660, 297);
            this.tlpInputFileInfo.TabIndex = 69;
            // supportLink
            this.supportLink.AllowHtmlString = true;
            this.supportLink.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.supportLink.Appearance.ForeColor = System.Drawing.Color.SlateGray;
            this.supportLink.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.supportLink.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tlpInputFileInfo.SetColumnSpan(this.supportLink, 2);
            this.supportLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.supportLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.supportLink.Location = new System.Drawing.Point(15, 159);
            this.supportLink.Name = "supportLink";
            this.supportLink.Padding = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.supportLink.Size = new System.Drawing.Size(630, 31);
            this.supportLink.TabIndex = 200;
            this.supportLink.Text = resources.GetString("lbcPreviewMessage.Text");
            this.supportLink.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.SupportLinkHyperlinkClick);
            // cbSettingsImportPrice
            this.cbSettingsImportPrice.AutoSize = true;
            this.tlpInputFileInfo.SetColumnSpan(this.cbSettingsImportPrice, 2);
            this.cbSettingsImportPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSettingsImportPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cbSettingsImportPrice.Location = new System.Drawing.Point(12, 132);
            this.cbSettingsImportPrice.Margin = new System.Windows.Forms.Padding(0);
            this.cbSettingsImportPrice.Name = "cbSettingsImportPrice";
            this.cbSettingsImportPrice.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.cbSettingsImportPrice.Size = new System.Drawing.Size(636, 24);
            this.cbSettingsImportPrice.TabIndex = 71;
            this.cbSettingsImportPrice.Text = "&importovat záznamy tabulky cenové položky";
            this.cbSettingsImportPrice.UseVisualStyleBackColor = true;
            // lblInputFileNameInfo
            this.lblInputFileNameInfo.AutoSize = true;
            this.lblInputFileNameInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInputFileNameInfo.Location = new System.Drawing.Point(142, 78);
            this.lblInputFileNameInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblInputFileNameInfo.Name = "lblInputFileNameInfo";
            this.lblInputFileNameInfo.Size = new System.Drawing.Size(506, 18);
            this.lblInputFileNameInfo.TabIndex = 75;
            this.lblInputFileNameInfo.Text = "-";
            // lblImportOptionsTitle
            this.tlpInputFileInfo.SetColumnSpan(this.lblImportOptionsTitle, 2);
            this.lblImportOptionsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblImportOptionsTitle.Location = new System.Drawing.Point(12, 204);
            this.lblImportOptionsTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblImportOptionsTitle.Name = "lblImportOptionsTitle";
            this.lblImportOptionsTitle.Size = new System.Drawing.Size(636, 81);
            this.lblImportOptionsTitle.TabIndex = 74;
            this.lblImportOptionsTitle.Text = "Uvedený soubor nemusí být platný. Před spuštěním importu raději zkontrolujte.";
            this.lblImportOptionsTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // lblInputFileNameInfoTitle
            this.lblInputFileNameInfoTitle.AutoSize = true;
            this.lblInputFileNameInfoTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInputFileNameInfoTitle.Location = new System.Drawing.Point(12, 78);
            this.lblInputFileNameInfoTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblInputFileNameInfoTitle.Name = "lblInputFileNameInfoTitle";
            this.lblInputFileNameInfoTitle.Size = new System.Drawing.Size(130, 18);
            this.lblInputFileNameInfoTitle.TabIndex = 74;
            this.lblInputFileNameInfoTitle.Text = "Popis souboru:";
            // cbSettingsImport
            this.cbSettingsImport.AutoSize = true;
            this.tlpInputFileInfo.SetColumnSpan(this.cbSettingsImport, 2);
            this.cbSettingsImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSettingsImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cbSettingsImport.Location = new System.Drawing.Point(12, 108);
            this.cbSettingsImport.Margin = new System.Windows.Forms.Padding(0);
            this.cbSettingsImport.Name = "cbSettingsImport";
            this.cbSettingsImport.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.cbSettingsImport.Size = new System.Drawing.Size(636, 24);
            this.cbSettingsImport.TabIndex = 68;
            this.cbSettingsImport.Text = "importova&t soubor adresáře";
            this.cbSettingsImport.UseVisualStyleBackColor = true;
            // crsInputFileInfo
            this.crsInputFileInfo.SetText("Informace o souboru");
            this.tlpInputFileInfo.SetColumnSpan(this.crsInputFileInfo, 2);
            this.crsInputFileInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crsInputFileInfo.Location = new System.Drawing.Point(12, 12);
            this.crsInputFileInfo.Margin = new System.Windows.Forms.Padding(0);
            this.crsInputFileInfo.Name = "crsInputFileInfo";
            this.crsInputFileInfo.Size = new System.Drawing.Size(636, 18);
            this.crsInputFileInfo.TabIndex = 4;
            // lblInputFilePriceInfo
            this.lblInputFilePriceInfo.AutoSize = true;
            this.lblInputFilePriceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInputFilePriceInfo.Location = new System.Drawing.Point(142, 60);
            this.lblInputFilePriceInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblInputFilePriceInfo.Name = "lblInputFilePriceInfo";
            this.lblInputFilePriceInfo.Size = new System.Drawing.Size(506, 18);
            this.lblInputFilePriceInfo.TabIndex = 73;
            this.lblInputFilePriceInfo.Text = "-";
            // lblInputFileSheetsInfoTitle
            this.lblInputFileSheetsInfoTitle.AutoSize = true;
            this.lblInputFileSheetsInfoTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInputFileSheetsInfoTitle.Location = new System.Drawing.Point(12, 42);
            this.lblInputFileSheetsInfoTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblInputFileSheetsInfoTitle.Name = "lblInputFileSheetsInfoTitle";
            this.lblInputFileSheetsInfoTitle.Size = new System.Drawing.Size(130, 18);
            this.lblInputFileSheetsInfoTitle.TabIndex = 5;
            this.lblInputFileSheetsInfoTitle.Text = "Uvedený soubor obsahuje ceník s:";
            // lblInputFilePriceInfoTitle
            this.lblInputFilePriceInfoTitle.AutoSize = true;
            this.lblInputFilePriceInfoTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInputFilePriceInfoTitle.Location = new System.Drawing.Point(12, 60);
            this.lblInputFilePriceInfoTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblInputFilePriceInfoTitle.Name = "lblInputFilePriceInfoTitle";
            this.lblInputFilePriceInfoTitle.Size = new System.Drawing.Size(130, 18);
            this.lblInputFilePriceInfoTitle.TabIndex = 72;
            this.lblInputFilePriceInfoTitle.Text = "Ceník:";
            // lblInputFileSheetsInfo
            this.lblInputFileSheetsInfo.AutoSize = true;
            this.lblInputFileSheetsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInputFileSheetsInfo.Location = new System.Drawing.Point(142, 42);
            this.lblInputFileSheetsInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblInputFileSheetsInfo.Name = "lblInputFileSheetsInfo";
            this.lblInputFileSheetsInfo.Size = new System.Drawing.Size(506, 18);
            this.lblInputFileSheetsInfo.TabIndex = 6;
            this.lblInputFileSheetsInfo.Text = "-";
            // tlpInputFileOptions
            this.tlpInputFileOptions.ColumnCount = 1;
            this.tlpInputFileOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpInputFileOptions.Controls.Add(this.crsInputFile, 0, 0);
            this.tlpInputFileOptions.Controls.Add(this.fedInputFile, 0, 3);
            this.tlpInputFileOptions.Controls.Add(this.lblInputFileHelp, 0, 2);
            this.tlpInputFileOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpInputFileOptions.Location = new System.Drawing.Point(0, 0);
            this.tlpInputFileOptions.Margin = new System.Windows.Forms.Padding(0);
            this.tlpInputFileOptions.Name = "tlpInputFileOptions";
            this.tlpInputFileOptions.Padding = new System.Windows.Forms.Padding(12);
            this.tlpInputFileOptions.RowCount = 4;
            this.tlpInputFileOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpInputFileOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.tlpInputFileOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpInputFileOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlpInputFileOptions.Size = new System.Drawing.Size(660, 102);
            this.tlpInputFileOptions.TabIndex = 79;
            // crsInputFile
            this.crsInputFile.SetText("Vstupní soubor");
            this.crsInputFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crsInputFile.Location = new System.Drawing.Point(12, 12);
            this.crsInputFile.Margin = new System.Windows.Forms.Padding(0);
            this.crsInputFile.Name = "crsInputFile";
            this.crsInputFile.Size = new System.Drawing.Size(636, 18);
            this.crsInputFile.TabIndex = 3;
            // fedInputFile
            this.fedInputFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fedInputFile.SetPath(string.Empty);
            this.fedInputFile.SetReadOnly(true);
            this.fedInputFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.fedInputFile.Location = new System.Drawing.Point(12, 66);
            this.fedInputFile.Margin = new System.Windows.Forms.Padding(0);
            this.fedInputFile.MaximumSize = new System.Drawing.Size(2333, 23);
            this.fedInputFile.SetMaxLength(255);
            this.fedInputFile.Name = "fedInputFile";
            this.fedInputFile.SetBrowseEnabled(true);
            this.fedInputFile.SetButtonImage((System.Drawing.Image)resources.GetObject("fedInputFile.ButtonImage"));
            this.fedInputFile.Size = new System.Drawing.Size(636, 23);
            this.fedInputFile.TabIndex = 66;
            this.fedInputFile.SetToolTipText("Vybrat soubor");
            this.fedInputFile.AddBrowseRequested(new System.EventHandler(this.FedInputFileChooserClick));
            // lblInputFileHelp
            this.lblInputFileHelp.AutoSize = true;
            this.lblInputFileHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInputFileHelp.Location = new System.Drawing.Point(12, 42);
            this.lblInputFileHelp.Margin = new System.Windows.Forms.Padding(0);
            this.lblInputFileHelp.Name = "lblInputFileHelp";
            this.lblInputFileHelp.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblInputFileHelp.Size = new System.Drawing.Size(636, 24);
            this.lblInputFileHelp.TabIndex = 65;
            this.lblInputFileHelp.Text = "Vyberte zdrojový soubor ze kterého budou importována nastavení";
            this.lblInputFileHelp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // tabPreview
            this.tabPreview.BackColor = System.Drawing.SystemColors.Control;
            this.tabPreview.Controls.Add(this.pnlExportToFileInfo);
            this.tabPreview.Controls.Add(this.pnlExportToFileProgress);
            this.tabPreview.Location = new System.Drawing.Point(4, 5);
            this.tabPreview.Name = "tabPreview";
            this.tabPreview.Padding = new System.Windows.Forms.Padding(3);
            this.tabPreview.Size = new System.Drawing.Size(660, 399);
            this.tabPreview.TabIndex = 2;
            this.tabPreview.Text = "tabPreview";
            // pnlExportToFileInfo
            this.pnlExportToFileInfo.Controls.Add(this.tbxMessages);
            this.pnlExportToFileInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportToFileInfo.Location = new System.Drawing.Point(3, 3);
            this.pnlExportToFileInfo.Name = "pnlExportToFileInfo";
            this.pnlExportToFileInfo.Size = new System.Drawing.Size(654, 354);
            this.pnlExportToFileInfo.TabIndex = 8;
            // tbxMessages
            this.tbxMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxMessages.Location = new System.Drawing.Point(0, 0);
            this.tbxMessages.MaxLength = 0;
            this.tbxMessages.Multiline = true;
            this.tbxMessages.Name = "tbxMessages";
            this.tbxMessages.ReadOnly = true;
            this.tbxMessages.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxMessages.Size = new System.Drawing.Size(654, 354);
            this.tbxMessages.TabIndex = 5;
            this.tbxMessages.WordWrap = false;
            // pnlExportToFileProgress
            this.pnlExportToFileProgress.Controls.Add(this.pbrExportToFileProgress);
            this.pnlExportToFileProgress.Controls.Add(this.lblExportToFileInfo);
            this.pnlExportToFileProgress.Controls.Add(this.btnStop);
            this.pnlExportToFileProgress.Controls.Add(this.btnShowProtocol);
            this.pnlExportToFileProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExportToFileProgress.Location = new System.Drawing.Point(3, 357);
            this.pnlExportToFileProgress.Name = "pnlExportToFileProgress";
            this.pnlExportToFileProgress.Size = new System.Drawing.Size(654, 39);
            this.pnlExportToFileProgress.TabIndex = 9;
            // pbrExportToFileProgress
            this.pbrExportToFileProgress.Location = new System.Drawing.Point(385, 15);
            this.pbrExportToFileProgress.Name = "pbrExportToFileProgress";
            this.pbrExportToFileProgress.Size = new System.Drawing.Size(173, 9);
            this.pbrExportToFileProgress.TabIndex = 69;
            // lblExportToFileInfo
            this.lblExportToFileInfo.AutoSize = true;
            this.lblExportToFileInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.lblExportToFileInfo.Location = new System.Drawing.Point(0, 14);
            this.lblExportToFileInfo.Name = "lblExportToFileInfo";
            this.lblExportToFileInfo.Size = new System.Drawing.Size(15, 15);
            this.lblExportToFileInfo.TabIndex = 8;
            this.lblExportToFileInfo.Text = "-";
            // btnStop
            this.btnStop.Location = new System.Drawing.Point(566, 7);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(84, 27);
            this.btnStop.TabIndex = 7;
            this.btnStop.Text = "Zastavit";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.BtnStopClick);
            // btnShowProtocol
            this.btnShowProtocol.Location = new System.Drawing.Point(475, 7);
            this.btnShowProtocol.Name = "btnShowProtocol";
            this.btnShowProtocol.Size = new System.Drawing.Size(175, 27);
            this.btnShowProtocol.TabIndex = 6;
            this.btnShowProtocol.Text = "Zobrazit protokol...";
            this.btnShowProtocol.UseVisualStyleBackColor = true;
            this.btnShowProtocol.Click += new System.EventHandler(this.BtnShowProtocolClick);
            // ExportImportWizard
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 481);
            this.Controls.Add(this.tabAll);
            this.Controls.Add(this.pnlFooter);
            this.Name = "ExportImportWizard";
            this.Text = "Průvodce exportem a importem dat";
            this.Controls.SetChildIndex(this.pnlFooter, 0);
            this.Controls.SetChildIndex(this.tabAll, 0);
            this.pnlFooter.ResumeLayout(false);
            this.tabAll.ResumeLayout(false);
            this.tabDirection.ResumeLayout(false);
            this.tlpExportCurrentData.ResumeLayout(false);
            this.tlpExportCurrentData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.picDirectionDescription).EndInit();
            this.tabSettings.ResumeLayout(false);
            this.tlpOutputSettingsFile.ResumeLayout(false);
            this.tlpOutputSettingsFile.PerformLayout();
            this.flpSettingsExportList.ResumeLayout(false);
            this.flpSettingsExportList.PerformLayout();
            this.flpSettingsExportListPrice.ResumeLayout(false);
            this.flpSettingsExportListPrice.PerformLayout();
            this.tabImportOptions.ResumeLayout(false);
            this.tlpInputFileInfo.ResumeLayout(false);
            this.tlpInputFileInfo.PerformLayout();
            this.tlpInputFileOptions.ResumeLayout(false);
            this.tlpInputFileOptions.PerformLayout();
            this.tabPreview.ResumeLayout(false);
            this.pnlExportToFileInfo.ResumeLayout(false);
            this.pnlExportToFileInfo.PerformLayout();
            this.pnlExportToFileProgress.ResumeLayout(false);
            this.pnlExportToFileProgress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
