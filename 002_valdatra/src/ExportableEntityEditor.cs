// Ignore Spelling: valdatra cmb lbl txt btn cbx

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Edits an ExportDefinition's name, code, note, target format and target file in a form with a
/// single tab. LoadFromObject copies the object's values into the controls and adds the edit button
/// to the toolbar, picking title texts by the definition's module type. SaveToObject runs the base
/// check and a per-module check, copies the controls back to the object and saves it. The save-file
/// browser and the separate edit card both set WasChangeInComponent when the user confirms. Dispose
/// removes the handlers wired in InitializeComponent and LoadFromObject.
/// </summary>
internal sealed class ExportableEntityEditor : BaseEditForm
{
    #region **** default ****      

    private IContainer components;

    public ExportableEntityEditor() : base()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs after the base load. Every cast below assumes BaseObject is an ExportDefinition and
    /// throws InvalidCastException otherwise.
    /// </summary>
    override protected void LoadFromObject()
    {
        base.LoadFromObject();

        this.laFormTitle.Text = Program.ciselnikEditorTitle;

        // The caption embeds the module name from InternalGetProgramTitle. A module type outside
        // the six listed there is formatted with an empty string.
        this.laSourcesCaption.SetText(string.Format(Program.ciselnikEditorPageAll, this.InternalGetProgramTitle()));

        //toolStripButtonLock
        this.btEdit.Text = Program.ciselnikEditorEditCode;
        // The button is configured here rather than in InitializeComponent and placed at the right
        // end of the toolbar. Dispose detaches its Click handler.
        this.btEdit.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        this.btEdit.AutoToolTip = false;
        this.btEdit.Image = ImageResources.GetBitmapResource17();
        this.btEdit.Click += new EventHandler(BtEditClick);
        this.btEdit.Alignment = ToolStripItemAlignment.Right;
        this.toolBar.Items.Add(this.btEdit);

        this.laTitle.Text = Program.ciselnikEditorModuleHdrText;

        // Only Adresar and Cenik get a suffix, for example the header text followed by " - " and
        // moduleCode000u. Other module types keep the plain header text.
        switch (((ExportDefinition)this.BaseObject).EntityType)
        {
            case valdatra.ProgramModuleEnum.Adresar:
                this.laTitle.Text += @" - " + Program.moduleCode000u;
                break;
            case valdatra.ProgramModuleEnum.Cenik:
                this.laTitle.Text += @" - " + Program.moduleCode050u;
                break;
        }

        this.txtName.Text = ((ExportDefinition)this.BaseObject).Nazev;
        this.txtCode.Text = ((ExportDefinition)this.BaseObject).Kod;
        this.txtNote.Text = ((ExportDefinition)this.BaseObject).Poznamka;
        // The combo index is taken straight from the enum's numeric value, and SaveToObject casts
        // it back. So the item order (CSV, XLS, XML, Text) has to line up with the
        // ExportTargetTypeEnum values.
        this.cbSaveFormat.SelectedIndex = (int)((ExportDefinition)this.BaseObject).ExportTargetType;
        this.btnSave.SetPath(((ExportDefinition)this.BaseObject).TargetFileName);

        // Poptavky, Nabidky, Objednavky and Zakazky share InitializeComponentST. Any other module
        // type gets no extra set-up.
        switch (((ExportDefinition)this.BaseObject).EntityType)
        {
            case valdatra.ProgramModuleEnum.Adresar: this.InitializeComponentAddress(); break;
            case valdatra.ProgramModuleEnum.Cenik: this.InitializeComponentPrice(); break;
            case valdatra.ProgramModuleEnum.Poptavky: this.InitializeComponentST(); break;
            case valdatra.ProgramModuleEnum.Nabidky: this.InitializeComponentST(); break;
            case valdatra.ProgramModuleEnum.Objednavky: this.InitializeComponentST(); break;
            case valdatra.ProgramModuleEnum.Zakazky: this.InitializeComponentST(); break;

            default:
                break;
        }

        // A failure to focus the name box is ignored, so loading still finishes.
        try
        {
            this.txtName.Select();
        }
        catch
        { }

        this.InternalInitializeComponent(this.Controls);
    }

    /// <summary>
    /// Returns false at the first failing step: the base check, the per-module check, or
    /// ExportDefinition.Save. Control values are copied onto the object before Save, so they stay
    /// on the object even when Save fails.
    /// </summary>
    override protected Boolean SaveToObject()
    {
        Boolean Result = false;

        if (!base.SaveToObject()) { return Result; }

        switch (((ExportDefinition)this.BaseObject).EntityType)
        {
            case valdatra.ProgramModuleEnum.Adresar:
                {
                    if (!InternalDataOkAddress()) { return Result; }
                    break;
                }

            case valdatra.ProgramModuleEnum.Cenik:
                {
                    if (!InternalDataOkPrice()) { return Result; }
                    break;
                }

            case valdatra.ProgramModuleEnum.Poptavky:
            case valdatra.ProgramModuleEnum.Nabidky:
            case valdatra.ProgramModuleEnum.Objednavky:
            case valdatra.ProgramModuleEnum.Zakazky:
                {
                    if (!InternalDataOkST()) { return Result; }
                    break;
                }

            default:
                break;
        }

        ((ExportDefinition)this.BaseObject).Nazev = this.txtName.Text;
        ((ExportDefinition)this.BaseObject).Kod = this.txtCode.Text;
        ((ExportDefinition)this.BaseObject).Poznamka = this.txtNote.Text;
        ((ExportDefinition)this.BaseObject).ExportTargetType = (valdatra.ExportTargetTypeEnum)this.cbSaveFormat.SelectedIndex;
        ((ExportDefinition)this.BaseObject).TargetFileName = this.btnSave.GetPath();

        // On failure, the object's ErrorMessage is shown through messageCiselnikNotValid and the
        // form reports false.
        if (!((ExportDefinition)this.BaseObject).Save())
        {
            ((ExportDefinition)this.BaseObject).BaseApplication.ShowErrorMessage(
                string.Format(
                Program.messageCiselnikNotValid,
                ((ExportDefinition)this.BaseObject).ErrorMessage));

            return Result;
        }

        Result = true;

        return Result;
    }

    /// <summary>
    /// Whenever this runs, it forces the fourth combo item (index 3, the Text entry) and disables
    /// the combo, so the user cannot pick another format.
    /// </summary>
    protected override void UpdateControlStates()
    {
        this.cbSaveFormat.SelectedIndex = 3;
        this.cbSaveFormat.Enabled = false;
    }

    #endregion default

    #region **** specifics ****

    #region **** codde-protected ****

    protected override void HandleKeyDown(Object sender, KeyEventArgs e)
    {
        // nenechame prochazet ENTERy, pokud jsme v poznamce
        if (this.txtNote.Focused && !e.Control && (e.KeyCode == Keys.Enter))
        {
            return;
        }

        // Every other key, including Ctrl+Enter in the note, goes on to the base handling.
        base.HandleKeyDown(sender, e);
    }

    #endregion code-protected

    #region **** code-partial ****

    private void InitializeComponentAddress()
    {
    }

    private void InitializeComponentPrice()
    {
    }

    private void InitializeComponentST()
    {
    }

    private bool InternalDataOkAddress()
    {
        bool Result = true;
        return Result;
    }

    private bool InternalDataOkPrice()
    {
        bool Result = true;
        return Result;
    }

    private bool InternalDataOkST()
    {
        bool Result = true;
        return Result;
    }

    /// <summary>
    /// Maps the definition's module type to its module caption string. Types not listed give
    /// String.Empty.
    /// </summary>
    private String InternalGetProgramTitle()
    {
        String Result = String.Empty;

        switch (((ExportDefinition)this.BaseObject).EntityType)
        {
            case valdatra.ProgramModuleEnum.Adresar:
                Result = Program.moduleCode000u;
                break;
            case valdatra.ProgramModuleEnum.Cenik:
                Result = Program.moduleCode050u;
                break;
            case valdatra.ProgramModuleEnum.Poptavky:
                Result = Program.moduleCode100u;
                break;
            case valdatra.ProgramModuleEnum.Nabidky:
                Result = Program.moduleCode200u;
                break;
            case valdatra.ProgramModuleEnum.Objednavky:
                Result = Program.moduleCode300u;
                break;
            case valdatra.ProgramModuleEnum.Zakazky:
                Result = Program.moduleCode400u;
                break;
        }

        return Result;
    }

    private void BtEditClick(Object sender, EventArgs e)
    {
        this.BtEdit_Execute();
    }

    /// <summary>
    /// The card edits the same ExportDefinition instance and is disposed when the using block ends.
    /// A confirmed edit only marks this form as changed; it does not save anything here.
    /// </summary>
    private void BtEdit_Execute()
    {
        this.Cursor = Cursors.WaitCursor;

        using (ExportDefinitionCard card = new(((ExportDefinition)this.BaseObject).BaseApplication, ((ExportDefinition)this.BaseObject)))
        {
            if (card.EditAsInnerObject())
            {
                this.WasChangeInComponent = true;
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Skipped while the form is initializing, so selections made during loading do not re-run
    /// UpdateControlStates.
    /// </summary>
    private void SaveFormatClick(Object sender, EventArgs e)
    {
        if (!this.IsInitializing)
        {
            this.UpdateControlStates();
        }
    }

    private void SaveClick(Object sender, EventArgs e)
    {
        this.Btn_Execute();
    }

    /// <summary>
    /// Opens a save dialog that starts in the directory of the current path, with a filter chosen
    /// by the selected format. A confirmed choice replaces the path and marks the form as changed.
    /// </summary>
    private void Btn_Execute()
    {
        System.String FilePath = default;

        this.Cursor = Cursors.WaitCursor;

        using System.Windows.Forms.SaveFileDialog sfd = new();
        sfd.Title = Program.ciselnikEditorSaveExportFileName;

        // zjistime existujici directory
        try
        {
            String FilePart = String.Empty;

            // A stored path whose directory part exists becomes the starting directory. An empty
            // path, an empty directory part, a missing directory or any exception leaves
            // InitialDirectory unset, and the dialog still opens.
            if (!String.IsNullOrEmpty(this.btnSave.GetPath()))
            {
                String FileJustPath = SettingsContainer.DatabaseSettings.GetDirectoryPart(this.btnSave.GetPath());
                if (!String.IsNullOrEmpty(FileJustPath))
                {
                    FilePart = FileJustPath;
                }
            }

            FilePath = FilePart;

            if (Directory.Exists(FilePath))
            {
                sfd.InitialDirectory = FilePath;
            }
        }
        catch { }

        // Only Excel, CSV and XML get a filter and a default extension. Any other value leaves the
        // dialog without a filter.
        switch ((valdatra.ExportTargetTypeEnum)this.cbSaveFormat.SelectedIndex)
        {
            case valdatra.ExportTargetTypeEnum.Excel:
                sfd.Filter = Program.ciselnikEditorSaveFileDialogExcel;
                sfd.DefaultExt = Program.ciselnikEditorSaveFileDialogExcelExtension;
                break;
            case valdatra.ExportTargetTypeEnum.CSV:
                sfd.Filter = Program.ciselnikEditorSaveFileDialogTextCsv;
                sfd.DefaultExt = Program.ciselnikEditorSaveFileDialogTextCsvExtension;
                break;
            case valdatra.ExportTargetTypeEnum.XML:
                sfd.Filter = Program.ciselnikEditorSaveFileDialogTextXml;
                sfd.DefaultExt = Program.ciselnikEditorSaveFileDialogTextXmlExtension;
                break;
        }

        if (sfd.ShowDialog() == DialogResult.OK)
        {
            this.btnSave.SetPath(sfd.FileName);
            this.WasChangeInComponent = true;
        }

        this.Cursor = Cursors.Default;
    }

    #endregion code-partial

    #endregion specifics

    #region **** dispose ****    

    /// <summary>
    /// Detaches the handlers attached in LoadFromObject and InitializeComponent before the base
    /// dispose runs.
    /// </summary>
    protected override void Dispose(Boolean disposing)
    {
        // The null checks let this run even when a control field was never created.
        if (disposing)
        {
            if (this.btnSave != null)
            {
                this.btnSave.RemoveBrowseRequested(this.SaveClick);
            }
            if (this.cbSaveFormat != null)
            {
                this.cbSaveFormat.SelectedIndexChanged -= this.SaveFormatClick;
            }
            if (this.btEdit != null)
            {
                this.btEdit.Click -= this.BtEditClick;
            }
        }

        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion dispose      

    #region **** component-designer ****

    /// <summary>
    /// Designer-created controls. Some Name values differ from the field names: btnSave is named
    /// "btSource" and txtName is named "txtSourceFactoryCode".
    /// </summary>
    private GuardedTabControl tcAll;
    private TabPage tpzAll;
    private Panel pModuleEditor;
    private FilePathBox btnSave;
    private Label laFactoryCode;
    private TextBox txtNote;
    private Label laCode;
    private TextBox txtCode;
    private Label laName;
    private TextBox txtName;
    private ComboBox cbSaveFormat;
    private Label laNote;
    private Label laSaveFormat;
    private IconTextField laSourcesCaption;
    private Panel pFormEditor;
    private TableLayoutPanel pEditorHdr;
    private IconTextField panel1;
    private Label laTitle;
    private PictureBox pictureBox1;
    /// <summary>
    /// Created at field initialization, not in InitializeComponent, because LoadFromObject
    /// configures it and adds it to the toolbar later.
    /// </summary>
    private ToolStripButton btEdit = new ToolStripButton();

    /// <summary>
    /// Builds the control tree: a tab control with one page, holding the header panel at the top
    /// and the editor panel filling the rest. Besides layout, it wires btnSave's browse request to
    /// SaveClick and the format combo's SelectedIndexChanged to SaveFormatClick; Dispose removes
    /// both.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager _resources = new(typeof(ExportableEntityEditor));
        tcAll = new GuardedTabControl();
        tpzAll = new TabPage();
        pModuleEditor = new Panel();
        btnSave = new FilePathBox();
        laFactoryCode = new Label();
        txtNote = new TextBox();
        laCode = new Label();
        txtCode = new TextBox();
        laName = new Label();
        txtName = new TextBox();
        cbSaveFormat = new ComboBox();
        laNote = new Label();
        laSaveFormat = new Label();
        laSourcesCaption = new IconTextField();
        pFormEditor = new Panel();
        pEditorHdr = new TableLayoutPanel();
        panel1 = new IconTextField();
        laTitle = new Label();
        pictureBox1 = new PictureBox();
        tcAll.SuspendLayout();
        tpzAll.SuspendLayout();
        pModuleEditor.SuspendLayout();
        pFormEditor.SuspendLayout();
        pEditorHdr.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        SuspendLayout();
        //
        // tcAll
        //
        tcAll.Controls.Add(tpzAll);
        tcAll.Dock = DockStyle.Fill;
        tcAll.ItemSize = new System.Drawing.Size(74, 1);
        tcAll.Location = new System.Drawing.Point(0, 25);
        tcAll.Name = "tcAll";
        tcAll.SetSelectedIndex(0);
        tcAll.SetSelectionEnabled(false);
        tcAll.Size = new System.Drawing.Size(763, 317);
        tcAll.TabIndex = 11;
        //
        // tpzAll
        //
        tpzAll.BackColor = System.Drawing.SystemColors.Control;
        tpzAll.Controls.Add(pModuleEditor);
        tpzAll.Controls.Add(pFormEditor);
        tpzAll.Location = new System.Drawing.Point(4, 5);
        tpzAll.Name = "tpzAll";
        tpzAll.Padding = new Padding(3);
        tpzAll.Size = new System.Drawing.Size(755, 308);
        tpzAll.TabIndex = 0;
        tpzAll.Text = "tpzAll";
        //
        // pModuleEditor
        //
        pModuleEditor.Controls.Add(btnSave);
        pModuleEditor.Controls.Add(laFactoryCode);
        pModuleEditor.Controls.Add(txtNote);
        pModuleEditor.Controls.Add(laCode);
        pModuleEditor.Controls.Add(txtCode);
        pModuleEditor.Controls.Add(laName);
        pModuleEditor.Controls.Add(txtName);
        pModuleEditor.Controls.Add(cbSaveFormat);
        pModuleEditor.Controls.Add(laNote);
        pModuleEditor.Controls.Add(laSaveFormat);
        pModuleEditor.Controls.Add(laSourcesCaption);
        pModuleEditor.Dock = DockStyle.Fill;
        pModuleEditor.Location = new System.Drawing.Point(3, 88);
        pModuleEditor.Name = "pModuleEditor";
        pModuleEditor.Size = new System.Drawing.Size(749, 217);
        pModuleEditor.TabIndex = 4;
        //
        // btSource
        //
        btnSave.SetPath(string.Empty);
        btnSave.SetReadOnly(false);
        btnSave.Font = new System.Drawing.Font("Microsoft Tai Le", 9F);
        btnSave.Location = new System.Drawing.Point(178, 92);
        btnSave.MaximumSize = new Size(2333, 23);
        btnSave.SetMaxLength(255);
        btnSave.Name = "btSource";
        btnSave.SetBrowseEnabled(true);
        btnSave.SetButtonImage(((System.Drawing.Image)_resources.GetObject("btSource.doj.Icon")));
        btnSave.Size = new System.Drawing.Size(557, 23);
        btnSave.TabIndex = 61;
        btnSave.SetToolTipText(Program.ciselnikEditorSaveExportFileNameTooltip);
        btnSave.AddBrowseRequested(SaveClick);
        //
        // laCode
        //
        laCode.AutoSize = true;
        laCode.Location = new System.Drawing.Point(591, 30);
        laCode.Name = "laCode";
        laCode.Size = new System.Drawing.Size(73, 15);
        laCode.TabIndex = 38;
        laCode.Text = "laCode";
        //
        // txtNote
        //
        txtNote.Location = new System.Drawing.Point(14, 136);
        txtNote.MaxLength = 0;
        txtNote.Multiline = true;
        txtNote.Name = "txtNote";
        txtNote.ScrollBars = ScrollBars.Vertical;
        txtNote.Size = new System.Drawing.Size(721, 66);
        txtNote.TabIndex = 47;
        //
        // laFactoryCode
        //
        laFactoryCode.AutoSize = true;
        laFactoryCode.Location = new System.Drawing.Point(14, 118);
        laFactoryCode.Name = "laFactoryCode";
        laFactoryCode.Size = new System.Drawing.Size(113, 15);
        laFactoryCode.TabIndex = 48;
        laFactoryCode.Text = "laFactoryCode";
        //
        // txtCode
        //
        txtCode.CharacterCasing = CharacterCasing.Upper;
        txtCode.Location = new System.Drawing.Point(591, 48);
        txtCode.MaxLength = 10;
        txtCode.Name = "txtCode";
        txtCode.Size = new System.Drawing.Size(144, 23);
        txtCode.TabIndex = 35;
        //
        // laSourceFactoryCode
        //
        laName.AutoSize = true;
        laName.Location = new System.Drawing.Point(14, 30);
        laName.Name = "laSourceFactoryCode";
        laName.Size = new System.Drawing.Size(84, 15);
        laName.TabIndex = 37;
        laName.Text = "laSourceFactoryCode";
        //
        // txtSourceFactoryCode
        //
        txtName.Location = new System.Drawing.Point(14, 48);
        txtName.MaxLength = 100;
        txtName.Name = "txtSourceFactoryCode";
        txtName.Size = new System.Drawing.Size(570, 23);
        txtName.TabIndex = 36;
        //
        // cbSourceType
        //
        cbSaveFormat.DropDownStyle = ComboBoxStyle.DropDownList;
        cbSaveFormat.FormattingEnabled = true;
        cbSaveFormat.Items.AddRange(new Object[] { Program.ciselnikEditorSaveExportFileFormatCSV, Program.ciselnikEditorSaveExportFileFormatXLS, Program.ciselnikEditorSaveExportFileFormatXML, Program.ciselnikEditorSaveExportFileFormatText });
        cbSaveFormat.Location = new System.Drawing.Point(14, 92);
        cbSaveFormat.Name = "cbSaveFormat";
        cbSaveFormat.Size = new System.Drawing.Size(158, 23);
        cbSaveFormat.TabIndex = 14;
        cbSaveFormat.SelectedIndexChanged += SaveFormatClick;
        //
        // laNote
        //
        laNote.AutoSize = true;
        laNote.Location = new System.Drawing.Point(14, 74);
        laNote.Name = "laNote";
        laNote.Size = new System.Drawing.Size(69, 15);
        laNote.TabIndex = 13;
        laNote.Text = "laNote";
        //
        // laSourceType
        //
        laSaveFormat.AutoSize = true;
        laSaveFormat.Location = new System.Drawing.Point(178, 74);
        laSaveFormat.Name = "laSourceType";
        laSaveFormat.Size = new System.Drawing.Size(128, 15);
        laSaveFormat.TabIndex = 7;
        laSaveFormat.Text = Program.ciselnikEditorSaveExportFileName;
        //
        // laSourcesCaption
        //
        laSourcesCaption.SetText("laTitle");
        laSourcesCaption.Location = new System.Drawing.Point(7, 7);
        laSourcesCaption.Name = "laSourcesCaption";
        laSourcesCaption.Size = new System.Drawing.Size(1107, 21);
        laSourcesCaption.TabIndex = 3;
        //
        // pFormEditor
        //
        pFormEditor.Controls.Add(pEditorHdr);
        pFormEditor.Dock = DockStyle.Top;
        pFormEditor.Location = new System.Drawing.Point(3, 3);
        pFormEditor.Name = "pFormEditor";
        pFormEditor.Size = new System.Drawing.Size(749, 85);
        pFormEditor.TabIndex = 3;
        //
        // pEditorHdr
        //
        pEditorHdr.ColumnCount = 2;
        pEditorHdr.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44F));
        pEditorHdr.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        pEditorHdr.Controls.Add(panel1, 0, 0);
        pEditorHdr.Controls.Add(laTitle, 1, 1);
        pEditorHdr.Controls.Add(pictureBox1, 0, 1);
        pEditorHdr.Dock = DockStyle.Fill;
        pEditorHdr.Location = new System.Drawing.Point(0, 0);
        pEditorHdr.Margin = new Padding(0);
        pEditorHdr.Name = "pEditorHdr";
        pEditorHdr.Padding = new Padding(7, 0, 15, 0);
        pEditorHdr.RowCount = 2;
        pEditorHdr.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
        pEditorHdr.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        pEditorHdr.Size = new System.Drawing.Size(749, 85);
        pEditorHdr.TabIndex = 6;
        //
        // panel1
        //
        panel1.SetText(Program.ciselnikEditorHeaderCaption);
        pEditorHdr.SetColumnSpan(panel1, 2);
        panel1.Dock = DockStyle.Fill;
        panel1.Location = new System.Drawing.Point(7, 0);
        panel1.Margin = new Padding(0);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(727, 18);
        panel1.TabIndex = 3;
        //
        // laTitle
        //
        laTitle.Dock = DockStyle.Fill;
        laTitle.ForeColor = SystemColors.ControlText;
        laTitle.Location = new System.Drawing.Point(51, 18);
        laTitle.Margin = new Padding(0);
        laTitle.Name = "laTitle";
        laTitle.Size = new System.Drawing.Size(683, 67);
        laTitle.TabIndex = 5; laTitle.Text = "laTitle";
        //
        // pictureBox1
        //
        pictureBox1.Dock = DockStyle.Fill;
        pictureBox1.Image = ((System.Drawing.Image)_resources.GetObject("pictureBox1.Image"));
        pictureBox1.Location = new System.Drawing.Point(15, 18);
        pictureBox1.Margin = new Padding(8, 0, 0, 0);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new System.Drawing.Size(36, 67);
        pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
        pictureBox1.TabIndex = 4;
        pictureBox1.TabStop = false;
        //
        // _ebu
        //
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(763, 342);
        Controls.Add(tcAll);
        Name = "ebu";
        Text = "ebu";
        Controls.SetChildIndex(tcAll, 0);
        tcAll.ResumeLayout(false);
        tpzAll.ResumeLayout(false);
        pModuleEditor.ResumeLayout(false);
        pModuleEditor.PerformLayout();
        pFormEditor.ResumeLayout(false);
        pEditorHdr.ResumeLayout(false);
        pEditorHdr.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion // **** component-designer ****
}
