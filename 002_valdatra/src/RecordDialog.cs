/*
 * Steps through three locked tab pages with Back and Next. Next on the first page loads the
 * selected definition, Next on the second runs the import, and the third page collects the
 * protocol messages the controller raises. LoadFromObject hands the controller this form's
 * progress bar and label and subscribes to its protocol event, and Dispose undoes both. The
 * importRan flag blocks Back and decides the result of Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Import wizard of an ImportController (BaseObject), the counterpart of ExportForm: the first page
/// lists the import definitions of the controller's entity (AgendaBrowser), the second shows the
/// chosen definition and its source file, the third runs the import and shows its protocol. The
/// dialog closes with OK once an import has run, so the list behind it is reloaded.
/// </summary>
internal sealed class RecordDialog : BaseEditForm
{
    private AgendaBrowser definitionList;
    /// <summary>
    /// The loaded definition card belongs to the form until RunImport hands it to the controller.
    /// Each successful load replaces and disposes the previous card, and Dispose disposes a card
    /// still held.
    /// </summary>
    private ImportDefinitionCard definition;
    /// <summary>
    /// Set when the import starts and never cleared, so Back stays off and Close returns OK even
    /// after a failed import.
    /// </summary>
    private bool importRan;

    private GuardedTabControl wizardTabs;
    private TabPage selectionPage;
    private TabPage sourcePage;
    private TabPage executionPage;
    private Panel gridPanel;
    private Label definitionNameLabel;
    private FilePathBox sourceFileBox;
    private TextBox protocolTextBox;
    private ProgressBar importProgressBar;
    private Label progressLabel;
    private Button cancelImportButton;
    private Button printButton;
    private Button backButton;
    private Button nextButton;
    private Button cancelButton;

    public RecordDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Each access casts BaseObject. Another object type throws, and a null BaseObject yields null.
    /// </summary>
    private ImportController Importer
    {
        get { return (ImportController)BaseObject; }
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        // The wizard drives its own navigation, as ExportForm does.
        this.ComponentButtons.Enabled = false;
        this.ComponentStatusStrip.Visible = false;
        this.TitleLabel.Text = Importer.ModuleCaption;
        this.DoNotUseSaveQuestionDialogBeforeClose = true;

        // The controller reports into this form's bar and label while Import runs. Dispose sets
        // both references back to null.
        Importer.ForeignImportProgress = true;
        Importer.ImportProgress = importProgressBar;
        Importer.ImportProgressInfo = progressLabel;
        // Each message appends one line to the protocol box. Dispose removes this handler again.
        Importer.AddHandlerImportExportProtocolRefreshProgress(OnProtocolMessage);

        // Only one definition is run, so only one row can be selected.
        definitionList = new AgendaBrowser(Importer.BaseApplication, Importer.EntityName, false);
        definitionList.AllowMultiselect = false;
        definitionList.AllowGlobalFind = false;
        definitionList.AlwaysHideGlassModulePanel = true;
        // The list fills gridPanel on the first page, and LoadSelectedDefinition reads its
        // selected row.
        definitionList.Open(gridPanel);

        wizardTabs.SetSelectedIndex(0);
    }

    protected override void UpdateControlStates()
    {
        base.UpdateControlStates();
        // Back can be on only on the source page: index 0 fails the first test, and reaching the
        // execution page sets importRan.
        backButton.Enabled = wizardTabs.GetSelectedIndex() > 0 && !importRan;
        // On the source page the next press runs the import instead of changing pages, so the
        // button shows the start text.
        nextButton.Text = wizardTabs.GetSelectedTab() == sourcePage ? StringResources.GetString("RecordDialog_StartImport") : StringResources.GetString("RecordDialog_Next");
        // Next is off on the execution page, so the wizard cannot start the import a second time.
        nextButton.Enabled = wizardTabs.GetSelectedTab() != executionPage;
    }

    private void OnProtocolMessage(object sender, EventArgs e)
    {
        protocolTextBox.AppendText(Importer.LastProtocolMessageText + Environment.NewLine);
    }

    private void OnNextClick(object sender, EventArgs e)
    {
        // The wait cursor covers both loading a definition and the whole import, which runs on the
        // UI thread.
        this.Cursor = Cursors.WaitCursor;
        if (wizardTabs.GetSelectedTab() == sourcePage)
        {
            RunImport();
        }
        else if (LoadSelectedDefinition())
        {
            wizardTabs.SetSelectedTab(sourcePage);
        }
        UpdateControlStates();
        this.Cursor = Cursors.Default;
    }

    private void OnBackClick(object sender, EventArgs e)
    {
        // Back is enabled only on index 1, so this always steps from the source page back to the
        // selection page.
        wizardTabs.SetSelectedIndex(wizardTabs.GetSelectedIndex() - 1);
        UpdateControlStates();
    }

    /// <summary>
    /// Loads the definition selected in the list; false, staying on the page, when none is
    /// selected or it cannot be read. The clipboard source needs no file.
    /// </summary>
    private bool LoadSelectedDefinition()
    {
        Guid id = definitionList.GetMainGridSelectedId();
        // Guid.Empty means no row is selected. The warning keeps the wizard on the first page.
        if (id == Guid.Empty)
        {
            Importer.BaseApplication.ShowWarningMessage(StringResources.GetString("RecordDialog_SelectDefinition"));
            return false;
        }
        // The new card is loaded before the old one is disposed, so a failed load keeps the
        // previous definition and its file path.
        ImportDefinitionCard card = new ImportDefinitionCard(Importer.BaseApplication, Importer.EntityName, false);
        if (!card.LoadRecord(id))
        {
            Importer.BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString("RecordDialog_DefinitionLoadError"), card.ErrorMessage));
            card.Dispose();
            return false;
        }
        if (definition != null)
        {
            definition.Dispose();
        }
        definition = card;
        definitionNameLabel.Text = definition.Nazev;
        sourceFileBox.SetPath(definition.SourceFileName);
        // A clipboard source needs no file, so the path box is disabled for it and enabled for
        // every other source type.
        sourceFileBox.Enabled = definition.ImportSourceType != ImportSourceTypeEnum.Clipboard;
        return true;
    }

    /// <summary>Runs the import on the UI thread; the controller owns the definition from here on.</summary>
    private void RunImport()
    {
        // Switching to the execution page first lets protocol lines appear while the import runs.
        wizardTabs.SetSelectedTab(executionPage);
        SetRunningState(true);
        ImportDefinitionCard card = definition;
        // Clearing the field hands the card to the controller, so neither a later load nor Dispose
        // disposes it.
        definition = null;
        importRan = true;
        Importer.Import(card, sourceFileBox.GetPath());
        SetRunningState(false);

        progressLabel.Visible = true;
        switch (Importer.ImportResult)
        {
            case ExportImportStatusTypeEnum.OK:
                progressLabel.Text = StringResources.GetString("RecordDialog_ImportSucceeded");
                progressLabel.ForeColor = Color.Green;
                break;
            case ExportImportStatusTypeEnum.Warning:
                progressLabel.Text = StringResources.GetString("RecordDialog_ImportSucceededWithWarnings");
                progressLabel.ForeColor = Color.OrangeRed;
                break;
            case ExportImportStatusTypeEnum.Error:
                progressLabel.Text = StringResources.GetString("RecordDialog_ImportFailed");
                progressLabel.ForeColor = Color.Red;
                break;
        }
    }

    private void SetRunningState(bool running)
    {
        // The stop and print buttons share one position, and this keeps exactly one of them
        // visible.
        cancelImportButton.Visible = running;
        importProgressBar.Visible = running;
        printButton.Visible = !running;
        backButton.Enabled = !running;
        cancelButton.Enabled = !running;
        progressLabel.Visible = running;
        if (running)
        {
            progressLabel.Text = StringResources.GetString("RecordDialog_ImportRunning");
            progressLabel.ForeColor = Color.SteelBlue;
        }
    }

    /// <summary>Only raises the CancelFlag, which the import reads between records.</summary>
    private void OnCancelImportClick(object sender, EventArgs e)
    {
        // This only raises the flag. The running import decides when to stop.
        Importer.BaseApplication.CancelFlag = true;
    }

    private void OnPrintClick(object sender, EventArgs e)
    {
        using (ProtocolDialog dialog = new ProtocolDialog(Importer.BaseApplication))
        {
            dialog.AutomaticShowPrint = true;
            dialog.EditProtocol(protocolTextBox.Text);
        }
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        // Closing after any run returns OK so the caller reloads its list. Without a run it
        // returns Cancel.
        this.DialogResult = importRan ? DialogResult.OK : DialogResult.Cancel;
        this.Close();
    }

    private void OnBrowseSourceFile(object sender, EventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            // The filter follows the loaded definition's source type. With no definition, or any
            // type other than XML or CSV, the Excel patterns are offered.
            if (definition != null && definition.ImportSourceType == ImportSourceTypeEnum.XML)
                dialog.Filter = StringResources.GetString("RecordDialog_XmlFilter") + "|*.xml";
            else if (definition != null && definition.ImportSourceType == ImportSourceTypeEnum.CSV)
                dialog.Filter = StringResources.GetString("RecordDialog_CsvFilter") + "|*.csv";
            else
                dialog.Filter = StringResources.GetString("RecordDialog_ExcelFilter") + "|*.xls;*.xlsx";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                sourceFileBox.SetPath(dialog.FileName);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Without BaseObject, Importer yields null and these calls would throw, so the
            // controller cleanup is skipped.
            if (BaseObject != null)
            {
                Importer.RemoveHandlerImportExportProtocolRefreshProgress(OnProtocolMessage);
                Importer.ImportProgress = null;
                Importer.ImportProgressInfo = null;
            }
            if (sourceFileBox != null)
            {
                // Removes the browse handler that InitializeComponent attached to the path box.
                sourceFileBox.RemoveBrowseRequested(OnBrowseSourceFile);
            }
            if (definitionList != null)
            {
                definitionList.Dispose();
                definitionList = null;
            }
            if (definition != null)
            {
                definition.Dispose();
                definition = null;
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        wizardTabs = new GuardedTabControl();
        selectionPage = new TabPage(StringResources.GetString("RecordDialog_DefinitionPage"));
        sourcePage = new TabPage(StringResources.GetString("RecordDialog_SourcePage"));
        executionPage = new TabPage(StringResources.GetString("RecordDialog_ProgressPage"));
        gridPanel = new Panel();
        definitionNameLabel = new Label();
        sourceFileBox = new FilePathBox();
        protocolTextBox = new TextBox();
        importProgressBar = new ProgressBar();
        progressLabel = new Label();
        cancelImportButton = new Button();
        printButton = new Button();
        backButton = new Button();
        nextButton = new Button();
        cancelButton = new Button();
        Panel bottomPanel = new Panel();
        Panel commandPanel = new Panel();
        Label definitionCaption = new Label();
        Label sourceCaption = new Label();

        gridPanel.Dock = DockStyle.Fill;
        selectionPage.Controls.Add(gridPanel);

        definitionCaption.Text = StringResources.GetString("RecordDialog_Definition");
        definitionCaption.SetBounds(12, 16, 140, 20);
        definitionNameLabel.SetBounds(160, 16, 400, 20);
        sourceCaption.Text = StringResources.GetString("RecordDialog_SourceFile");
        sourceCaption.SetBounds(12, 52, 548, 20);
        sourceFileBox.SetBounds(12, 76, 548, 24);
        sourceFileBox.AddBrowseRequested(OnBrowseSourceFile);
        sourcePage.Controls.AddRange(new Control[] { definitionCaption, definitionNameLabel, sourceCaption, sourceFileBox });

        protocolTextBox.Multiline = true;
        protocolTextBox.ReadOnly = true;
        protocolTextBox.ScrollBars = ScrollBars.Both;
        protocolTextBox.WordWrap = false;
        protocolTextBox.Dock = DockStyle.Fill;
        commandPanel.Dock = DockStyle.Bottom;
        commandPanel.Height = 36;
        progressLabel.SetBounds(8, 10, 260, 20);
        importProgressBar.SetBounds(272, 8, 180, 20);
        importProgressBar.Visible = false;
        cancelImportButton.Text = StringResources.GetString("RecordDialog_StopImport");
        cancelImportButton.SetBounds(460, 6, 90, 24);
        cancelImportButton.Visible = false;
        cancelImportButton.Click += OnCancelImportClick;
        printButton.Text = StringResources.GetString("RecordDialog_PrintProtocol");
        printButton.SetBounds(460, 6, 90, 24);
        printButton.Click += OnPrintClick;
        commandPanel.Controls.AddRange(new Control[] { progressLabel, importProgressBar, cancelImportButton, printButton });
        executionPage.Controls.Add(protocolTextBox);
        executionPage.Controls.Add(commandPanel);

        // The pages change only through the wizard's buttons.
        wizardTabs.TabPages.AddRange(new TabPage[] { selectionPage, sourcePage, executionPage });
        wizardTabs.SetSelectionEnabled(false);
        wizardTabs.Dock = DockStyle.Fill;

        bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.Height = 40;
        backButton.Text = StringResources.GetString("RecordDialog_Back");
        backButton.SetBounds(300, 8, 90, 24);
        backButton.Click += OnBackClick;
        nextButton.SetBounds(396, 8, 100, 24);
        nextButton.Click += OnNextClick;
        cancelButton.Text = StringResources.GetString("RecordDialog_Close");
        cancelButton.SetBounds(502, 8, 80, 24);
        cancelButton.Click += OnCloseClick;
        bottomPanel.Controls.AddRange(new Control[] { backButton, nextButton, cancelButton });

        this.ClientSize = new Size(600, 460);
        this.Controls.Add(wizardTabs);
        this.Controls.Add(bottomPanel);
        wizardTabs.BringToFront();
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResources.GetString("RecordDialog_Caption");
    }
}
