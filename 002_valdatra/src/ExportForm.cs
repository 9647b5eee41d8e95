/*
 * Drives a three-page wizard that exports records through the RecordExporter held in BaseObject.
 * LoadFromObject hosts a grid of export definitions on the selection page and refocuses the
 * definition used last for the entity. Next on that page loads the chosen definition into the
 * exporter. Next on the settings page starts the export with the path from the file box. The
 * execution page collects protocol messages from the exporter and shows the outcome. It also
 * offers printing the protocol, raising the cancel flag and opening the produced file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

/// <summary>
/// Edit form whose BaseObject is always cast to RecordExporter, so it must only be opened over such
/// an object.
/// </summary>
internal sealed class ExportForm : BaseEditForm
{
    /// <summary>
    /// Definition list created in LoadFromObject, docked into gridPanel, and disposed with the
    /// form.
    /// </summary>
    private AgendaListModule2 exportListModule;

    private System.ComponentModel.IContainer components;

    private Panel bottomPanel;
    private Button cancelButton;
    private Button backButton;
    private Button nextButton;
    /// <summary>
    /// Tab control whose pages are steps. Navigation goes through SetSelectedIndex from the Back
    /// and Next handlers rather than through tab headers.
    /// </summary>
    private GuardedTabControl wizardTabs;
    private TabPage selectionPage;
    private TableLayoutPanel selectionLayout;
    private Panel gridPanel;
    private Label noteLabel;
    private Label instructionLabel;
    private Label titleLabel;
    private IconTextField selectDefinitionCaption;
    private IconTextField selectionHeader;
    private PictureBox selectionPicture;
    private TabPage settingsPage;
    private TableLayoutPanel settingsLayout;
    private Label variablesLabel;
    private FlowLayoutPanel targetFileCaptionFlow;
    private Label targetFileCaptionLabel;
    private FlowLayoutPanel targetFileFlow;
    private FilePathBox targetFileBox;
    private FlowLayoutPanel definitionFlow;
    private Label definitionCaptionLabel;
    private Label definitionNameLabel;
    private PictureBox filePicture;
    private IconTextField settingsHeader;
    private Label targetFileLabel;
    private TabPage executionPage;
    private Panel protocolPanel;
    private TextBox protocolTextBox;
    private Panel commandPanel;
    private ProgressBar exportProgressBar;
    private Button openFileButton;
    private Label progressLabel;
    private Button cancelExportButton;
    private Button printButton;
    
    public ExportForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        // Base loading runs first, then the inherited buttons and status strip are switched off
        // because the wizard supplies its own navigation.
        base.LoadFromObject();

        this.ComponentButtons.Enabled = false;
        this.ComponentStatusStrip.Visible = false;

        // Every open starts on the selection page. The progress label and bar are handed to the
        // exporter so Export can write progress into them directly.
        wizardTabs.SetSelectedIndex(0);

        (this.BaseObject as RecordExporter).ExportProgressInfo = progressLabel;
        (this.BaseObject as RecordExporter).ExportProgress = exportProgressBar;

        this.instructionLabel.Text = "Vyberte definici exportu";

        // Nabidky, Objednavky and Poptavky share one title. Entity types not listed keep the
        // designer text.
        switch (((RecordExporter)this.BaseObject).EntityType)
        {
            case valdatra.ProgramModuleEnum.Zakazky:
                this.titleLabel.Text = "Exportovat seznam zakázek";
                break;
            case valdatra.ProgramModuleEnum.Adresar:
                this.titleLabel.Text = "Exportovat seznam adresář";
                break;
            case valdatra.ProgramModuleEnum.Cenik:
                this.titleLabel.Text = "Exportovat seznam ceník";
                break;
            case valdatra.ProgramModuleEnum.Nabidky:
            case valdatra.ProgramModuleEnum.Objednavky:
			case valdatra.ProgramModuleEnum.Poptavky:
                this.titleLabel.Text = "Exportovat seznam objednávky";
                break;
        }



        // The grid lists definitions for the exporter's EntityName, with single selection so
        // exactly one id can be read. It then refocuses the id stored under the per-entity key
        // that LoadSelectedDefinition writes, with default(Guid) passed as the fallback value.
        exportListModule = new AgendaListModule2((this.BaseObject as RecordExporter).BaseApplication, (this.BaseObject as RecordExporter).EntityName);
        exportListModule.AllowMultiselect = false;
        exportListModule.AllowGlobalFind = false;
        exportListModule.AlwaysHideGlassModulePanel = true;
        exportListModule.Open(gridPanel);

        exportListModule.MainGrid.FocusRowById((BaseObject as RecordExporter).BaseApplication.UserSettings.GetValue(this.ObjectNameForUserSettings, String.Format("{0}-JenjednaExportDef-lastidExp", (this.BaseObject as RecordExporter).EntityName), default(Guid), valdatra.DBObjectLocationEnum.Agenda));

        (this.BaseObject as RecordExporter).AddMessageHandler(OnProtocolMessage);

        // Controls are initialised after the grid is hosted. Save-on-close prompting is turned off
        // because the wizard only persists on an explicit save.
        this.InitializeControls(this.Controls);
        DoNotUseSaveQuestionDialogBeforeClose = true;

    }

    /// <summary>
    /// Succeeds only if both the base save and RecordExporter.Save succeed. An exporter failure is
    /// shown to the user with its ErrorMessage and reported as false.
    /// </summary>
    protected override bool SaveToObject()
    {
        bool result = false;
        if (!(base.SaveToObject()))
        {
            return result;
        }

        if (!(BaseObject as RecordExporter).Save())
        {
            (this.BaseObject as RecordExporter).BaseApplication.ShowErrorMessage(string.Format("Chyba: {0}", ((RecordExporter)this.BaseObject).ErrorMessage));
            return result;
        }

        result = true;

        return result;
    }

    /// <summary>
    /// Appends the exporter's latest protocol line each time it raises the registered message
    /// event, so the text box accumulates the whole run.
    /// </summary>
    private void OnProtocolMessage(object sender, EventArgs e)
    {
        this.protocolTextBox.AppendText((this.BaseObject as RecordExporter).LastProtocolMessageText + Environment.NewLine);
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        CloseForm();
    }

    private void CloseForm()
    {
        this.Close();
    }

    protected override void UpdateControlStates()
    {
        base.UpdateControlStates();

        // With three pages, Count - 2 is 1, so index 0 shows "Další &>>" and index 1 shows
        // "Spustit export". Next is disabled on the execution page so an export cannot be
        // restarted there; Back leads to the settings page instead.
        this.backButton.Enabled = this.wizardTabs.GetSelectedIndex() > 0;
        this.nextButton.Text = this.wizardTabs.GetSelectedIndex() < this.wizardTabs.TabPages.Count - 2 ? "Další &>>" : "Spustit export";
        this.nextButton.Enabled = !(this.wizardTabs.GetSelectedTab() == this.executionPage);
    }

    private void OnNextClick(object sender, EventArgs e)
    {
        GoNext();
    }

    private void GoNext()
    {
        this.Cursor = Cursors.WaitCursor;
        // From the settings page (index 1 of 3) Next runs the export instead of advancing. From
        // the selection page it advances only if a definition loads; otherwise the wizard stays
        // put.
        if (this.wizardTabs.GetSelectedIndex() == this.wizardTabs.TabPages.Count - 2)
        {
            RunExport();
        }
        else if (this.wizardTabs.GetSelectedTab() == this.selectionPage && !LoadSelectedDefinition())
        {
            this.Cursor = Cursors.Default;
            return;
        }
        else
        {
            this.wizardTabs.SetSelectedIndex((this.wizardTabs.GetSelectedIndex() + 1));
            UpdateControlStates();
        }

        this.Cursor = Cursors.Default;
    }

    private void OnBackClick(object sender, EventArgs e)
    {
        GoBack();
    }

    private void GoBack()
    {
        // No lower-bound check is needed because UpdateControlStates disables Back on index 0.
        this.wizardTabs.SetSelectedIndex((this.wizardTabs.GetSelectedIndex() - 1));
        this.UpdateControlStates();
    }

    private bool LoadSelectedDefinition()
    {
        bool result = false;
        // Guid.Empty from the grid means no row is selected.
        if (this.exportListModule.GetMainGridSelectedId() == Guid.Empty)
        {
            (this.BaseObject as RecordExporter).BaseApplication.ShowWarningMessage("Vyberte prosím definici exportu.");
            return result;
        }

        // A fresh definition is loaded by the selected id. Only on success does it become
        // CurrentExportDef, which BrowseTargetFile and RunExport read, and its Id is saved under
        // the key LoadFromObject restores.
        ExportDefinition definition = new ExportDefinition((this.BaseObject as RecordExporter).BaseApplication, (this.BaseObject as RecordExporter).EntityName);
        if (!(definition.LoadRecord(this.exportListModule.GetMainGridSelectedId())))
        {
            (this.BaseObject as RecordExporter).BaseApplication.ShowErrorMessage(string.Format("Chyba při načítání vybraného exportu: {0}", definition.ErrorMessage));
            return result;
        }

        (BaseObject as RecordExporter).CurrentExportDef = definition;

        (this.BaseObject as RecordExporter).BaseApplication.UserSettings.SetValue(this.ObjectNameForUserSettings, String.Format("{0}-JenjednaExportDef-lastidExp", (this.BaseObject as RecordExporter).EntityName), definition.Id, valdatra.DBObjectLocationEnum.Agenda);

        this.definitionNameLabel.Text = (BaseObject as RecordExporter).CurrentExportDef.Nazev;

        this.targetFileLabel.Text = "Soubor do kterého se výsledek exportu zapíše:";
        this.targetFileLabel.Text += " (cesta a název souboru)";

        // The file box is refilled from the definition each time, so a path typed earlier is
        // replaced when the definition is reloaded.
        this.targetFileBox.SetPath((BaseObject as RecordExporter).CurrentExportDef.TargetFileName);

        // XML definitions get one button image and all other target types another.
        this.openFileButton.Image = (BaseObject as RecordExporter).CurrentExportDef.ExportTargetType == valdatra.ExportTargetTypeEnum.XML ? ImageResources.GetBitmapResource25() : ImageResources.GetBitmapResource15();

        result = true;
        return result;
    }

    private void OnBrowseTargetFile(object sender, EventArgs e)
    {
        BrowseTargetFile();
    }

    private void BrowseTargetFile()
    {
        this.Cursor = Cursors.WaitCursor;

        SaveFileDialog dialog = new SaveFileDialog();

        // Any failure while deriving the starting directory is ignored and the dialog opens in its
        // default folder. A target type outside the three cases leaves the dialog without a
        // filter.
        try
        {
            string directory = string.Empty;
            try
            {
                if (!(string.IsNullOrEmpty(this.targetFileBox.GetPath())))
                {
                    directory = SettingsContainer.DatabaseSettings.GetDirectoryName(this.targetFileBox.GetPath());

                }
                if (Directory.Exists(directory))
                {
                    dialog.InitialDirectory = directory;
                }

            }
            catch { } //pri chybe prostě nebudu měnit adr.

            switch ((BaseObject as RecordExporter).CurrentExportDef.ExportTargetType)
            {
                case valdatra.ExportTargetTypeEnum.Excel:
                    dialog.Filter = "Export souboru do Excelu (*.xlsx)|*.xlsx";
                    dialog.DefaultExt = ".xlsx";
                    break;
                case valdatra.ExportTargetTypeEnum.CSV:
                    dialog.Filter = "Export souboru do CSV (*.csv)|*.csv";
                    dialog.DefaultExt = ".csv";
                    break;
                case valdatra.ExportTargetTypeEnum.XML:
                    dialog.Filter = "Export souboru do XML (*.xml)|*.xml";
                    dialog.DefaultExt = ".xml";
                    break;
            }

            if (DialogResult.OK == dialog.ShowDialog())
            {
                this.targetFileBox.SetPath(dialog.FileName);

                // Marks the form changed only when the user confirms a file; cancelling leaves the
                // path and flag untouched.
                this.WasChangeInComponent = true;
            }
        }
        finally
        {
            dialog.Dispose();
        }

        this.Cursor = Cursors.Default;
    }

    private void RunExport()
    {

        // The execution page is shown before running so the protocol and progress are visible
        // during the export.
        wizardTabs.SetSelectedTab(executionPage);
        UpdateControlStates();

        SetRunningState(true);//zobrazi progrs bary a tlacitko ne zpet

        (this.BaseObject as RecordExporter).Export((this.BaseObject as RecordExporter).CurrentExportDef, targetFileBox.GetPath());

        // Runs after Export returns, which re-enables Back and Storno so the user can return and
        // run again.
        SetRunningState(false);

        ShowExportResult();
    }

    private void ShowExportResult()
    {
        this.progressLabel.Visible = true;

        // A result outside the three cases leaves the running text from SetRunningState, now made
        // visible again.
        switch ((this.BaseObject as RecordExporter).ExportResult)
        {
            case valdatra.ExportImportStatusTypeEnum.OK:
                this.progressLabel.Text = "Export dat se podařil.";
                this.progressLabel.ForeColor = Color.Green;
                break;
            case valdatra.ExportImportStatusTypeEnum.Warning:
                this.progressLabel.Text = "Export dat se podařil, došlo k varování.";
                this.progressLabel.ForeColor = Color.OrangeRed;
                break;
            case valdatra.ExportImportStatusTypeEnum.Error:
                this.progressLabel.Text = "Export dat se nepodařil.";
                this.progressLabel.ForeColor = Color.Red;
                break;
        }

    }

    private void SetRunningState(bool running)
    {
        // While running, only the cancel and progress controls show; afterwards print and
        // open-file replace them.
        this.cancelExportButton.Visible = running;
        this.exportProgressBar.Visible = running;

        this.printButton.Visible = !running;
        this.openFileButton.Visible = !running;
        this.backButton.Enabled = !running;
        this.cancelButton.Enabled = !running;

        if (running)
        {
            this.progressLabel.Text = "Probíhá export dat ...";
            this.progressLabel.ForeColor = Color.SteelBlue;
            this.progressLabel.Visible = true;
        }
        else
        {
            this.progressLabel.Visible = false;
        }
    }

    private void OnPrintClick(object sender, EventArgs e)
    {
        PrintProtocol();
    }
    private void PrintProtocol()
    {
        this.Cursor = Cursors.WaitCursor;
        // Hands the current protocol text to a ProtocolDialog with automatic printing; the dialog
        // is disposed right after.
        using (ProtocolDialog dialog = new ProtocolDialog((this.BaseObject as RecordExporter).BaseApplication))
        {
            dialog.AutomaticShowPrint = true;
            dialog.EditProtocol(this.protocolTextBox.Text);
        }

        this.Cursor = Cursors.Default;
    }

    private void OnCancelExportClick(object sender, EventArgs e)
    {
        CancelExport();
    }
    /// <summary>
    /// Only raises the application-wide CancelFlag; stopping is left to whatever reads that flag.
    /// </summary>
    private void CancelExport()
    {
        (this.BaseObject as RecordExporter).BaseApplication.CancelFlag = true;
    }

    private void OnOpenFileClick(object sender, EventArgs e)
    {
        OpenTargetFile();
    }
    private void OpenTargetFile()
    {

        // Opens the exporter's CurrentTargetFileName, not the text in the file box, and reports it
        // if it no longer exists.
        if (!(File.Exists((BaseObject as RecordExporter).CurrentTargetFileName)))
        {
            (this.BaseObject as RecordExporter).BaseApplication.ShowErrorMessage(string.Format("Soubor {0} nebyl nalezen! ", (this.BaseObject as RecordExporter).CurrentTargetFileName));
            return;
        }

        this.Cursor = Cursors.WaitCursor;

        ProcessStartInfo startInfo = new ProcessStartInfo();
        startInfo.FileName = (BaseObject as RecordExporter).CurrentTargetFileName;
        // Shell execution opens the file with the application associated with its extension.
        startInfo.UseShellExecute = true;

        try
        {
            Process.Start(startInfo);
        }
        catch (Exception ex)
        {
            // The cursor is restored before the message box so the error is not shown under a wait
            // cursor.
            this.Cursor = Cursors.Default;
            (this.BaseObject as RecordExporter).BaseApplication.ShowErrorMessage(string.Format("Chyba při otevření souboru {0} : {1}", (this.BaseObject as RecordExporter).CurrentTargetFileName, ex.Message));
            return;
        }

        this.Cursor = Cursors.Default;

    }



    /// <summary>
    /// Detaches every handler the designer attached and disposes the list module before the
    /// designer components and the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (targetFileBox != null)
            {
                targetFileBox.RemoveBrowseRequested(OnBrowseTargetFile);
            }
            if (openFileButton != null)
            {
                openFileButton.Click -= OnOpenFileClick;
            }
            if (cancelExportButton != null)
            {
                cancelExportButton.Click -= OnCancelExportClick;
            }
            if (printButton != null)
            {
                printButton.Click -= OnPrintClick;
            }
            if (cancelButton != null)
            {
                cancelButton.Click -= OnCancelClick;
            }
            if (backButton != null)
            {
                backButton.Click -= OnBackClick;
            }
            if (nextButton != null)
            {
                nextButton.Click -= OnNextClick;
            }
            if (exportListModule != null)
            {
                exportListModule.Dispose();
                exportListModule = null;
            }
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the designer layout of the three pages, sizes tab headers to one pixel of height so
    /// only the wizard buttons move between pages, and wires the button and browse handlers that
    /// Dispose later removes.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.cancelButton = new System.Windows.Forms.Button();
        this.backButton = new System.Windows.Forms.Button();
        this.nextButton = new System.Windows.Forms.Button();
        this.wizardTabs = new GuardedTabControl();
        this.selectionPage = new System.Windows.Forms.TabPage();
        this.selectionLayout = new System.Windows.Forms.TableLayoutPanel();
        this.gridPanel = new System.Windows.Forms.Panel();
        this.noteLabel = new System.Windows.Forms.Label();
        this.instructionLabel = new System.Windows.Forms.Label();
        this.titleLabel = new System.Windows.Forms.Label();
        this.selectDefinitionCaption = new IconTextField();
        this.selectionHeader = new IconTextField();
        this.selectionPicture = new System.Windows.Forms.PictureBox();
        this.settingsPage = new System.Windows.Forms.TabPage();
        this.settingsLayout = new System.Windows.Forms.TableLayoutPanel();
        this.variablesLabel = new System.Windows.Forms.Label();
        this.targetFileCaptionFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.targetFileCaptionLabel = new System.Windows.Forms.Label();
        this.targetFileFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.targetFileBox = new FilePathBox();
        this.definitionFlow = new System.Windows.Forms.FlowLayoutPanel();
        this.definitionCaptionLabel = new System.Windows.Forms.Label();
        this.definitionNameLabel = new System.Windows.Forms.Label();
        this.filePicture = new System.Windows.Forms.PictureBox();
        this.settingsHeader = new IconTextField();
        this.targetFileLabel = new System.Windows.Forms.Label();
        this.executionPage = new System.Windows.Forms.TabPage();
        this.protocolPanel = new System.Windows.Forms.Panel();
        this.protocolTextBox = new System.Windows.Forms.TextBox();
        this.commandPanel = new System.Windows.Forms.Panel();
        this.exportProgressBar = new System.Windows.Forms.ProgressBar();
        this.openFileButton = new System.Windows.Forms.Button();
        this.progressLabel = new System.Windows.Forms.Label();
        this.cancelExportButton = new System.Windows.Forms.Button();
        this.printButton = new System.Windows.Forms.Button();
        this.bottomPanel.SuspendLayout();
        this.wizardTabs.SuspendLayout();
        this.selectionPage.SuspendLayout();
        this.selectionLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.selectionPicture).BeginInit();
        this.settingsPage.SuspendLayout();
        this.settingsLayout.SuspendLayout();
        this.targetFileCaptionFlow.SuspendLayout();
        this.targetFileFlow.SuspendLayout();
        this.definitionFlow.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.filePicture).BeginInit();
        this.executionPage.SuspendLayout();
        this.protocolPanel.SuspendLayout();
        this.commandPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // bottomPanel
        // 
        this.bottomPanel.BackColor = Color.WhiteSmoke;
        this.bottomPanel.Controls.Add(this.cancelButton);
        this.bottomPanel.Controls.Add(this.backButton);
        this.bottomPanel.Controls.Add(this.nextButton);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 433);
        this.bottomPanel.Name = "ciselnikPanelSpodnich";
        this.bottomPanel.Size = new System.Drawing.Size(668, 48);
        this.bottomPanel.TabIndex = 4;
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(569, 12);
        this.cancelButton.Name = "devStornoKnoflik";
        this.cancelButton.Size = new System.Drawing.Size(84, 27);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = "&Storno";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += this.OnCancelClick;
        // 
        // backButton
        // 
        this.backButton.Location = new System.Drawing.Point(387, 12);
        this.backButton.Name = "devNalistovaniVlevoPredchoziKnoflik";
        this.backButton.Size = new System.Drawing.Size(84, 27);
        this.backButton.TabIndex = 1;
        this.backButton.Text = "<< &Zpět";
        this.backButton.UseVisualStyleBackColor = true;
        this.backButton.Click += this.OnBackClick;
        // 
        // nextButton
        // 
        this.nextButton.Location = new System.Drawing.Point(478, 12);
        this.nextButton.Name = "devNalistovaniVpravoDalsiKnoflik";
        this.nextButton.Size = new System.Drawing.Size(84, 27);
        this.nextButton.TabIndex = 0;
        this.nextButton.Text = "Další &>>";
        this.nextButton.UseVisualStyleBackColor = true;
        this.nextButton.Click += this.OnNextClick;
        // 
        // wizardTabs
        // 
        this.wizardTabs.Controls.Add(this.selectionPage);
        this.wizardTabs.Controls.Add(this.settingsPage);
        this.wizardTabs.Controls.Add(this.executionPage);
        this.wizardTabs.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wizardTabs.ItemSize = new System.Drawing.Size(67, 1);
        this.wizardTabs.Location = new System.Drawing.Point(0, 25);
        this.wizardTabs.Name = "devNalistovaniPrubezneStrany";
        this.wizardTabs.SetSelectedIndex(0);
        this.wizardTabs.SetSelectionEnabled(false);
        this.wizardTabs.Size = new System.Drawing.Size(668, 408);
        this.wizardTabs.TabIndex = 5;
        // 
        // selectionPage
        // 
        this.selectionPage.BackColor = SystemColors.Control;
        this.selectionPage.Controls.Add(this.selectionLayout);
        this.selectionPage.Location = new System.Drawing.Point(4, 5);
        this.selectionPage.Name = "devNalistovaniVyberovaStrana";
        this.selectionPage.Padding = new System.Windows.Forms.Padding(3);
        this.selectionPage.Size = new System.Drawing.Size(660, 399);
        this.selectionPage.TabIndex = 0;
        this.selectionPage.Text = "docasnyText";
        // 
        // selectionLayout
        // 
        this.selectionLayout.ColumnCount = 2;
        this.selectionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
        this.selectionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.selectionLayout.Controls.Add(this.gridPanel, 1, 7);
        this.selectionLayout.Controls.Add(this.noteLabel, 0, 9);
        this.selectionLayout.Controls.Add(this.instructionLabel, 1, 3);
        this.selectionLayout.Controls.Add(this.titleLabel, 1, 2);
        this.selectionLayout.Controls.Add(this.selectDefinitionCaption, 0, 5);
        this.selectionLayout.Controls.Add(this.selectionHeader, 0, 0);
        this.selectionLayout.Controls.Add(this.selectionPicture, 0, 2);
        this.selectionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.selectionLayout.Location = new System.Drawing.Point(3, 3);
        this.selectionLayout.Margin = new System.Windows.Forms.Padding(0);
        this.selectionLayout.Name = "tlvVyberovaStrana";
        this.selectionLayout.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
        this.selectionLayout.RowCount = 10;
        this.selectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        this.selectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
        this.selectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
        this.selectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
        this.selectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.selectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        this.selectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
        this.selectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.selectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this.selectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.selectionLayout.Size = new System.Drawing.Size(654, 393);
        this.selectionLayout.TabIndex = 6;
        // 
        // gridPanel
        // 
        this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridPanel.Location = new System.Drawing.Point(48, 186);
        this.gridPanel.Margin = new System.Windows.Forms.Padding(0);
        this.gridPanel.Name = "pnlVyberovaStranaGrid";
        this.gridPanel.Size = new System.Drawing.Size(594, 165);
        this.gridPanel.TabIndex = 5;
        // 
        // noteLabel
        // 
        this.noteLabel.AutoSize = true;
        this.selectionLayout.SetColumnSpan(this.noteLabel, 2);
        this.noteLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.noteLabel.Location = new System.Drawing.Point(12, 357);
        this.noteLabel.Margin = new System.Windows.Forms.Padding(0);
        this.noteLabel.Name = "lblKliknetePrositDalsiChybiZadnaDefinCitronova";
        this.noteLabel.Size = new System.Drawing.Size(630, 24);
        this.noteLabel.TabIndex = 6;
        this.noteLabel.Text = "Poznámka";
        this.noteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // instructionLabel
        // 
        this.instructionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.instructionLabel.ForeColor = SystemColors.ControlText;
        this.instructionLabel.Location = new System.Drawing.Point(48, 84);
        this.instructionLabel.Margin = new System.Windows.Forms.Padding(0);
        this.instructionLabel.Name = "lblNejakyTextPokyn";
        this.instructionLabel.Size = new System.Drawing.Size(594, 48);
        this.instructionLabel.TabIndex = 5;
        this.instructionLabel.Text = "docasnyText";
        // 
        // titleLabel
        // 
        this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.titleLabel.ForeColor = SystemColors.ControlText;
        this.titleLabel.Location = new System.Drawing.Point(48, 36);
        this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
        this.titleLabel.Name = "devCiselPlatbyNazevDeklaraceApocet";
        this.titleLabel.Size = new System.Drawing.Size(594, 48);
        this.titleLabel.TabIndex = 6;
        this.titleLabel.Text = "docasnyText";
        // 
        // selectDefinitionCaption
        // 
        this.selectDefinitionCaption.SetText("Vyberte definici exportu:");
        this.selectionLayout.SetColumnSpan(this.selectDefinitionCaption, 2);
        this.selectDefinitionCaption.Dock = System.Windows.Forms.DockStyle.Fill;
        this.selectDefinitionCaption.Location = new System.Drawing.Point(12, 156);
        this.selectDefinitionCaption.Margin = new System.Windows.Forms.Padding(0);
        this.selectDefinitionCaption.Name = "lblVyberDoyear";
        this.selectDefinitionCaption.Size = new System.Drawing.Size(630, 18);
        this.selectDefinitionCaption.TabIndex = 4;
        // 
        // selectionHeader
        // 
        this.selectionHeader.SetText("docasnyText");
        this.selectionLayout.SetColumnSpan(this.selectionHeader, 2);
        this.selectionHeader.Dock = System.Windows.Forms.DockStyle.Fill;
        this.selectionHeader.Location = new System.Drawing.Point(12, 6);
        this.selectionHeader.Margin = new System.Windows.Forms.Padding(0);
        this.selectionHeader.Name = "lblNadpisStrankyCotUcetnich";
        this.selectionHeader.Size = new System.Drawing.Size(630, 18);
        this.selectionHeader.TabIndex = 3;
        // 
        // selectionPicture
        // 
        this.selectionPicture.Dock = System.Windows.Forms.DockStyle.Fill;
        this.selectionPicture.Image = ((System.Drawing.Image)(resources.GetObject("picVyberovaStranaIkona.Image")));
        this.selectionPicture.Location = new System.Drawing.Point(12, 36);
        this.selectionPicture.Margin = new System.Windows.Forms.Padding(0);
        this.selectionPicture.Name = "picVyberovaStranaIkona";
        this.selectionPicture.Size = new System.Drawing.Size(36, 48);
        this.selectionPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.selectionPicture.TabIndex = 4;
        this.selectionPicture.TabStop = false;
        // 
        // settingsPage
        // 
        this.settingsPage.BackColor = SystemColors.Control;
        this.settingsPage.Controls.Add(this.settingsLayout);
        this.settingsPage.Location = new System.Drawing.Point(4, 5);
        this.settingsPage.Name = "strExport1";
        this.settingsPage.Padding = new System.Windows.Forms.Padding(3);
        this.settingsPage.Size = new System.Drawing.Size(660, 399);
        this.settingsPage.TabIndex = 1;
        this.settingsPage.Text = "strExport1";
        // 
        // settingsLayout
        // 
        this.settingsLayout.ColumnCount = 2;
        this.settingsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
        this.settingsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.settingsLayout.Controls.Add(this.variablesLabel, 1, 8);
        this.settingsLayout.Controls.Add(this.targetFileCaptionFlow, 1, 4);
        this.settingsLayout.Controls.Add(this.targetFileFlow, 1, 5);
        this.settingsLayout.Controls.Add(this.definitionFlow, 1, 2);
        this.settingsLayout.Controls.Add(this.filePicture, 0, 2);
        this.settingsLayout.Controls.Add(this.settingsHeader, 0, 0);
        this.settingsLayout.Controls.Add(this.targetFileLabel, 1, 3);
        this.settingsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.settingsLayout.Location = new System.Drawing.Point(3, 3);
        this.settingsLayout.Margin = new System.Windows.Forms.Padding(0);
        this.settingsLayout.Name = "tlcExport1";
        this.settingsLayout.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
        this.settingsLayout.RowCount = 9;
        this.settingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        this.settingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
        this.settingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.settingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
        this.settingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.settingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
        this.settingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
        this.settingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
        this.settingsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.settingsLayout.Size = new System.Drawing.Size(654, 393);
        this.settingsLayout.TabIndex = 77;
        // 
        // variablesLabel
        // 
        this.variablesLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.variablesLabel.Location = new System.Drawing.Point(48, 349);
        this.variablesLabel.Margin = new System.Windows.Forms.Padding(0);
        this.variablesLabel.Name = "lblPouzitePromenneBalikTisk";
        this.variablesLabel.Size = new System.Drawing.Size(594, 32);
        this.variablesLabel.TabIndex = 74;
        this.variablesLabel.Text = "docasnyText";
        // 
        // targetFileCaptionFlow
        // 
        this.targetFileCaptionFlow.Controls.Add(this.targetFileCaptionLabel);
        this.targetFileCaptionFlow.Dock = System.Windows.Forms.DockStyle.Fill;
        this.targetFileCaptionFlow.Location = new System.Drawing.Point(48, 108);
        this.targetFileCaptionFlow.Margin = new System.Windows.Forms.Padding(0);
        this.targetFileCaptionFlow.Name = "flpExpor1";
        this.targetFileCaptionFlow.Size = new System.Drawing.Size(594, 24);
        this.targetFileCaptionFlow.TabIndex = 203;
        // 
        // targetFileCaptionLabel
        // 
        this.targetFileCaptionLabel.AutoSize = true;
        this.targetFileCaptionLabel.Location = new System.Drawing.Point(0, 0);
        this.targetFileCaptionLabel.Margin = new System.Windows.Forms.Padding(0);
        this.targetFileCaptionLabel.Name = "lblSouboruKterehoSeKopriNerudy";
        this.targetFileCaptionLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
        this.targetFileCaptionLabel.Size = new System.Drawing.Size(128, 19);
        this.targetFileCaptionLabel.TabIndex = 65;
        this.targetFileCaptionLabel.Text = "Soubor do kterého se";
        // 
        // targetFileFlow
        // 
        this.targetFileFlow.Controls.Add(this.targetFileBox);
        this.targetFileFlow.Dock = System.Windows.Forms.DockStyle.Fill;
        this.targetFileFlow.Location = new System.Drawing.Point(48, 132);
        this.targetFileFlow.Margin = new System.Windows.Forms.Padding(0);
        this.targetFileFlow.Name = "flpExport2";
        this.targetFileFlow.Size = new System.Drawing.Size(594, 32);
        this.targetFileFlow.TabIndex = 78;
        // 
        // targetFileBox
        // 
        this.targetFileBox.SetPath(string.Empty);
        this.targetFileBox.SetReadOnly(false);
        this.targetFileBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.targetFileBox.Location = new System.Drawing.Point(0, 2);
        this.targetFileBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
        this.targetFileBox.MaximumSize = new System.Drawing.Size(2333, 23);
        this.targetFileBox.SetMaxLength(255);
        this.targetFileBox.Name = "devExportNastaveniCestaKSoboru";
        this.targetFileBox.SetBrowseEnabled(true);
        this.targetFileBox.SetButtonImage(((Image)(resources.GetObject("lckcExportNastaveniCestaKSoboru.ReadOnlyImage"))));
        this.targetFileBox.Size = new System.Drawing.Size(588, 23);
        this.targetFileBox.TabIndex = 66;
        this.targetFileBox.SetToolTipText("Export souboru do Excelu (*.xlsx)|*.xlsx|Export souboru do &CSV (*.csv" +
        ")|*.csv|Export souboru do X&ML (*.xml)|*.xml");
        this.targetFileBox.AddBrowseRequested(this.OnBrowseTargetFile);
        // 
        // definitionFlow
        // 
        this.definitionFlow.Controls.Add(this.definitionCaptionLabel);
        this.definitionFlow.Controls.Add(this.definitionNameLabel);
        this.definitionFlow.Dock = System.Windows.Forms.DockStyle.Fill;
        this.definitionFlow.Location = new System.Drawing.Point(48, 36);
        this.definitionFlow.Margin = new System.Windows.Forms.Padding(0);
        this.definitionFlow.Name = "flpExport3";
        this.definitionFlow.Size = new System.Drawing.Size(594, 24);
        this.definitionFlow.TabIndex = 78;
        // 
        // definitionCaptionLabel
        // 
        this.definitionCaptionLabel.AutoSize = true;
        this.definitionCaptionLabel.Location = new System.Drawing.Point(0, 3);
        this.definitionCaptionLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
        this.definitionCaptionLabel.Name = "lblDefiniceExportuObsah";
        this.definitionCaptionLabel.Size = new System.Drawing.Size(98, 15);
        this.definitionCaptionLabel.TabIndex = 70;
        this.definitionCaptionLabel.Text = "Definice exportu: ";
        // 
        // definitionNameLabel
        // 
        this.definitionNameLabel.AutoSize = true;
        this.definitionNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.definitionNameLabel.ForeColor = Color.FromArgb(64, 64, 64);
        this.definitionNameLabel.Location = new System.Drawing.Point(98, 3);
        this.definitionNameLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
        this.definitionNameLabel.Name = "lblDefiniceExportuNazev";
        this.definitionNameLabel.Size = new System.Drawing.Size(15, 15);
        this.definitionNameLabel.TabIndex = 71;
        this.definitionNameLabel.Text = "---";
        // 
        // filePicture
        // 
        this.filePicture.Dock = System.Windows.Forms.DockStyle.Fill;
        this.filePicture.Image = ((System.Drawing.Image)(resources.GetObject("picSoubor.Image")));
        this.filePicture.Location = new System.Drawing.Point(12, 36);
        this.filePicture.Margin = new System.Windows.Forms.Padding(0);
        this.filePicture.Name = "picSoubor";
        this.settingsLayout.SetRowSpan(this.filePicture, 2);
        this.filePicture.Size = new System.Drawing.Size(36, 72);
        this.filePicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.filePicture.TabIndex = 74;
        this.filePicture.TabStop = false;
        // 
        // settingsHeader
        // 
        this.settingsHeader.SetText("Možné varianty exportu, vyberte požadovanou definici exportu :");
        this.settingsLayout.SetColumnSpan(this.settingsHeader, 2);
        this.settingsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
        this.settingsHeader.Location = new System.Drawing.Point(12, 6);
        this.settingsHeader.Margin = new System.Windows.Forms.Padding(0);
        this.settingsHeader.Name = "lblVarprocelovou";
        this.settingsHeader.Size = new System.Drawing.Size(630, 18);
        this.settingsHeader.TabIndex = 3;
        // 
        // targetFileLabel
        // 
        this.targetFileLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.targetFileLabel.ForeColor = SystemColors.ControlText;
        this.targetFileLabel.Location = new System.Drawing.Point(48, 60);
        this.targetFileLabel.Margin = new System.Windows.Forms.Padding(0);
        this.targetFileLabel.Name = "lblNazevVybraneDefinice";
        this.targetFileLabel.Size = new System.Drawing.Size(594, 48);
        this.targetFileLabel.TabIndex = 5;
        this.targetFileLabel.Text = "docasnyText";
        // 
        // executionPage
        // 
        this.executionPage.BackColor = SystemColors.Control;
        this.executionPage.Controls.Add(this.protocolPanel);
        this.executionPage.Controls.Add(this.commandPanel);
        this.executionPage.Location = new System.Drawing.Point(4, 5);
        this.executionPage.Name = "strStranaExecutionu";
        this.executionPage.Padding = new System.Windows.Forms.Padding(3);
        this.executionPage.Size = new System.Drawing.Size(660, 399);
        this.executionPage.TabIndex = 2;
        this.executionPage.Text = "strStranaExecutionu";
        // 
        // protocolPanel
        // 
        this.protocolPanel.Controls.Add(this.protocolTextBox);
        this.protocolPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.protocolPanel.Location = new System.Drawing.Point(3, 3);
        this.protocolPanel.Name = "panStrStranaLadeniobsahPrintu";
        this.protocolPanel.Size = new System.Drawing.Size(654, 354);
        this.protocolPanel.TabIndex = 8;
        // 
        // protocolTextBox
        // 
        this.protocolTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.protocolTextBox.Location = new System.Drawing.Point(0, 0);
        this.protocolTextBox.MaxLength = 0;
        this.protocolTextBox.Multiline = true;
        this.protocolTextBox.Name = "txtStrStranaProtocolOutput";
        this.protocolTextBox.ReadOnly = true;
        this.protocolTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.protocolTextBox.Size = new System.Drawing.Size(654, 354);
        this.protocolTextBox.TabIndex = 5;
        this.protocolTextBox.WordWrap = false;
        // 
        // commandPanel
        // 
        this.commandPanel.Controls.Add(this.exportProgressBar);
        this.commandPanel.Controls.Add(this.openFileButton);
        this.commandPanel.Controls.Add(this.progressLabel);
        this.commandPanel.Controls.Add(this.cancelExportButton);
        this.commandPanel.Controls.Add(this.printButton);
        this.commandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.commandPanel.Location = new System.Drawing.Point(3, 357);
        this.commandPanel.Name = "pnlStrStranaCommand";
        this.commandPanel.Size = new System.Drawing.Size(654, 39);
        this.commandPanel.TabIndex = 9;
        // 
        // exportProgressBar
        // 
        this.exportProgressBar.Location = new System.Drawing.Point(385, 15);
        this.exportProgressBar.Name = "pgbStrStranaExecutingProgress";
        this.exportProgressBar.Size = new System.Drawing.Size(173, 9);
        this.exportProgressBar.TabIndex = 69;
        // 
        // openFileButton
        // 
        this.openFileButton.Location = new System.Drawing.Point(444, 6);
        this.openFileButton.Name = "cmdStrStranaOpenInApp";
        this.openFileButton.Size = new System.Drawing.Size(28, 28);
        this.openFileButton.TabIndex = 68;
        this.openFileButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.openFileButton.UseVisualStyleBackColor = true;
        this.openFileButton.Click += this.OnOpenFileClick;
        // 
        // progressLabel
        // 
        this.progressLabel.AutoSize = true;
        this.progressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
        this.progressLabel.Location = new System.Drawing.Point(0, 14);
        this.progressLabel.Name = "lblStrStranaExecutingProgress";
        this.progressLabel.Size = new System.Drawing.Size(15, 15);
        this.progressLabel.TabIndex = 8;
        this.progressLabel.Text = "---";
        // 
        // cancelExportButton
        // 
        this.cancelExportButton.Location = new System.Drawing.Point(566, 7);
        this.cancelExportButton.Name = "cmdStrStranaFormTisk";
        this.cancelExportButton.Size = new System.Drawing.Size(84, 27);
        this.cancelExportButton.TabIndex = 7;
        this.cancelExportButton.Text = "Tisknout";
        this.cancelExportButton.UseVisualStyleBackColor = true;
        this.cancelExportButton.Click += this.OnCancelExportClick;
        // 
        // printButton
        // 
        this.printButton.Location = new System.Drawing.Point(475, 7);
        this.printButton.Name = "cmdStrStranaFormTiskAZobrazit";
        this.printButton.Size = new System.Drawing.Size(175, 27);
        this.printButton.TabIndex = 6;
        this.printButton.Text = "Tisknout a zobrazit výsledek";
        this.printButton.UseVisualStyleBackColor = true;
        this.printButton.Click += this.OnPrintClick;
        // 
        // ExportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(668, 481);
        this.Controls.Add(this.wizardTabs);
        this.Controls.Add(this.bottomPanel);
        this.Name = "formNewExportViaExportDef_Badatel";
        this.Text = "docasnytestovnipis";
        this.Controls.SetChildIndex(this.bottomPanel, 0);
        this.Controls.SetChildIndex(this.wizardTabs, 0);
        this.bottomPanel.ResumeLayout(false);
        this.wizardTabs.ResumeLayout(false);
        this.selectionPage.ResumeLayout(false);
        this.selectionLayout.ResumeLayout(false);
        this.selectionLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.selectionPicture).EndInit();
        this.settingsPage.ResumeLayout(false);
        this.settingsLayout.ResumeLayout(false);
        this.settingsLayout.PerformLayout();
        this.targetFileCaptionFlow.ResumeLayout(false);
        this.targetFileCaptionFlow.PerformLayout();
        this.targetFileFlow.ResumeLayout(false);
        this.definitionFlow.ResumeLayout(false);
        this.definitionFlow.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.filePicture).EndInit();
        this.executionPage.ResumeLayout(false);
        this.protocolPanel.ResumeLayout(false);
        this.protocolPanel.PerformLayout();
        this.commandPanel.ResumeLayout(false);
        this.commandPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
