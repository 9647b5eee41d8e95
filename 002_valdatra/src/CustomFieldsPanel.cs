/*
 * Provides WinForms controls for editing user-defined fields, plus a few small editor and designer
 * helpers. CustomFieldsPanel builds label and editor rows from the global settings. Values live in
 * two string arrays indexed by FieldIndex-1, and each editor's Tag ("G" or "H" plus the index)
 * links it back to its slot. Call LoadApplicationSettings before BuildFieldRows; SaveFieldValues
 * and LoadFieldValues then copy between the arrays and the editors. The report command handler
 * asks whether to save the designer layout into its PrintReport, and the edit form maps an
 * AgendaGroup's name, code and icon index to its controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using valdatra;

// CustomFieldsPanel.cs - control pro rozhrani editace uzivatelskeho pole a funkce pro navazne vestavene editaci

#region CustomFieldsPanel

internal sealed class CustomFieldsPanel : UserControl
{
    #region Variables

    /// <summary>
    /// Multicast delegate raised with null args whenever any generated editor's text changes; the
    /// constructor always adds OnLoaded, so it is not null after construction.
    /// </summary>
    private EventHandler changedHandler;
    /// <summary>
    /// Every label and editor BuildFieldRows created, in row order; only editors carry a Tag, so
    /// Save/Load skip labels, and Dispose unsubscribes and disposes each entry.
    /// </summary>
    private List<Control> fieldControls;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Panel tableLayoutPanel2;
    internal DevExpress.XtraEditors.LabelControl infoLabel;
    private MainApplication baseApplication;
    private UzivatelskePoleEntityTypeEnum entityType;
    /// <summary>
    /// Values of entity-specific fields; sized to UzivatelskePoleMaxCount, slot = FieldIndex - 1.
    /// </summary>
    private string[] uzivPoleValue;
    /// <summary>
    /// Values of DokladGlobalni fields, indexed the same way as UzivPoleValue.
    /// </summary>
    private string[] globalUzivPoleValue;
    /// <summary>
    /// Height needed to show all generated rows, or the info panel's height when there are none.
    /// </summary>
    private int minimumHeight;

    #endregion Variables

    public CustomFieldsPanel()
    {
        InitializeComponent();
        AddChangeHandler(OnLoaded);
    }

    #region Delegates and Events

    /// <summary>
    /// Compare-and-swap loop: Delegate.Combine builds the new chain from the snapshot, and
    /// CompareExchange stores it only if the field still holds that snapshot; otherwise the
    /// returned value becomes the next snapshot and the combine is retried.
    /// </summary>
    public void AddChangeHandler(EventHandler handler)
    {
        // We need to loop and use CompareExchange to ensure the value is correctly set
        var snapshot = changedHandler;
        EventHandler current;
        do
        {
            current = snapshot;
            var updated = (EventHandler)Delegate.Combine(current, handler);
            snapshot = System.Threading.Interlocked.CompareExchange(ref changedHandler, updated, current);
        } while (snapshot != current);
    }

    /// <summary>
    /// Same retry loop as AddChangeHandler; Delegate.Remove drops the last matching entry and
    /// leaves the chain as it was if the handler is absent.
    /// </summary>
    public void RemoveChangeHandler(EventHandler handler)
    {
        // We need to loop and use CompareExchange to ensure the value is correctly removed
        var snapshot = changedHandler;
        EventHandler current;
        do
        {
            current = snapshot;
            var updated = (EventHandler)Delegate.Remove(current, handler);
            snapshot = System.Threading.Interlocked.CompareExchange(ref changedHandler, updated, current);
        } while (snapshot != current);
    }

    #endregion Delegates and Events

    #region Properties

    public MainApplication BaseApplication
    {
        get { return baseApplication; }
        set { baseApplication = value; }
    }

    public UzivatelskePoleEntityTypeEnum EntityType
    {
        get { return entityType; }
        set { entityType = value; }
    }

    public string[] UzivPoleValue
    {
        get { return uzivPoleValue; }
        set { uzivPoleValue = value; }
    }

    public string[] GlobalUzivPoleValue
    {
        get { return globalUzivPoleValue; }
        set { globalUzivPoleValue = value; }
    }

    public int MinimumHeight
    {
        get { return minimumHeight; }
        private set { minimumHeight = value; }
    }

    #endregion Properties

    #region Public

    /// <summary>
    /// Replaces both value arrays with fresh empty ones, discarding earlier values, and hides the
    /// info panel until BuildFieldRows finds no fields.
    /// </summary>
    public void LoadApplicationSettings(MainApplication application)
    {
        BaseApplication = application;
        tableLayoutPanel2.Visible = false;
        UzivPoleValue = new string[BaseApplication.CurrentGlobalniNastaveni.UzivatelskePoleMaxCount];
        GlobalUzivPoleValue = new string[BaseApplication.CurrentGlobalniNastaveni.UzivatelskePoleMaxCount];
    }

    /// <summary>
    /// Two passes share one rowIndex, so the global document fields (pass 1) always sit above the
    /// entity's own fields (pass 2); both are ordered by Poradi, and each field adds one
    /// absolute-height row with a label in column 0 and an editor in column 1.
    /// </summary>
    public void BuildFieldRows(UzivatelskePoleEntityTypeEnum fieldEntityType, int labelWidth)
    {
        int pass;
        float rowHeight;

        MinimumHeight = 0;
        // Row height follows the panel font; for example a FontHeight of 14 gives rows of 21.
        rowHeight = FontHeight + 7;
        tableLayoutPanel1.RowStyles.Clear();
        // Overrides the designer's label column width so callers can align several panels.
        tableLayoutPanel1.ColumnStyles[0].Width = labelWidth;
        fieldControls = new List<Control>();
        int rowIndex = 0;
        for (pass = 1; pass <= 2; pass++)
        {
            List<CustomFieldSettings> fields = null;
            if (pass == 1)
            {
                switch (fieldEntityType)
                {
                    case UzivatelskePoleEntityTypeEnum.Poptavka:
                    case UzivatelskePoleEntityTypeEnum.Nabidka:
                    case UzivatelskePoleEntityTypeEnum.Objednavka:
                        fields = BaseApplication.CurrentGlobalniNastaveni.UzivatelskePole.Where(pole => pole.EntityType == UzivatelskePoleEntityTypeEnum.DokladGlobalni).OrderBy(pole => pole.Poradi).ToList();
                        break;
                    default:
                        // This continue belongs to the for loop, so entity types other than the
                        // three document types skip pass 1 and only get their own fields.
                        continue;
                }
            }
            else
            {
                fields = BaseApplication.CurrentGlobalniNastaveni.UzivatelskePole.Where(pole => pole.EntityType == fieldEntityType).OrderBy(pole => pole.Poradi).ToList();
            }
            foreach (CustomFieldSettings field in fields)
            {
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));

                Label label = new Label();

                label.Name = "lbl" + rowIndex.ToString();
                label.Dock = DockStyle.Fill;
                label.TextAlign = ContentAlignment.TopRight;
                label.Padding = new Padding(0, 6, 0, 0);
                label.Text = field.Nazev;
                tableLayoutPanel1.Controls.Add(label, 0, rowIndex);
                fieldControls.Add(label);

                // Fields without a value list get a free text box; otherwise a DropDown combo
                // offers the list but still accepts any text.
                if (String.IsNullOrEmpty(field.Hodnoty))
                {
                    TextBox textBox = new TextBox();

                    textBox.Name = "txt" + rowIndex.ToString();
                    textBox.Dock = DockStyle.Fill;
                    textBox.MaxLength = 255;
                    // Pass 1 reads the global array and pass 2 the entity array; FieldIndex is
                    // 1-based, so field 3 reads slot 2.
                    textBox.Text = pass == 1 ? GlobalUzivPoleValue[field.FieldIndex - 1] : UzivPoleValue[field.FieldIndex - 1];
                    // For example global field 3 gets Tag "G3" and entity field 5 gets "H5";
                    // Save/Load parse this back.
                    textBox.Tag = String.Format("{0}{1}", pass == 1 ? "G" : "H", field.FieldIndex);
                    textBox.TextChanged += Value_Changed;
                    tableLayoutPanel1.Controls.Add(textBox, 1, rowIndex);
                    fieldControls.Add(textBox);
                }
                else
                {
                    ComboBox comboBox = new ComboBox();

                    comboBox.Name = "cmb" + rowIndex.ToString();
                    comboBox.Dock = DockStyle.Fill;
                    comboBox.MaxLength = 255;
                    comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                    // Semicolon-separated suggestions; "A;B;" yields three items, the last one
                    // empty.
                    foreach (string value in field.Hodnoty.Split(';'))
                    {
                        comboBox.Items.Add(value);
                    }
                    comboBox.Text = pass == 1 ? GlobalUzivPoleValue[field.FieldIndex - 1] : UzivPoleValue[field.FieldIndex - 1];
                    comboBox.Tag = String.Format("{0}{1}", pass == 1 ? "G" : "H", field.FieldIndex);
                    comboBox.TextChanged += cmb_TextChanged;
                    tableLayoutPanel1.Controls.Add(comboBox, 1, rowIndex);
                    fieldControls.Add(comboBox);
                }
                rowIndex++;
            }
        }
        // With no rows, the info panel is shown and its height becomes the minimum.
        if (rowIndex == 0)
        {
            tableLayoutPanel2.Visible = true;
            MinimumHeight = tableLayoutPanel2.Height;
            return;
        }
        // Adds one more row style after the last field row; MinimumHeight counts only field rows,
        // so 3 rows of 21 give 63.
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));
        MinimumHeight = (int)rowHeight * rowIndex;
    }

    // udalost volani pri zmene textu
    private void cmb_TextChanged(Object sender, EventArgs e)
    {
        // The delegate is copied to a local first so a concurrent RemoveChangeHandler cannot null
        // it between the check and the call.
        EventHandler handler = changedHandler;
        handler?.Invoke(this, null);
    }

    // udalost volani pri zmene textu
    private void Value_Changed(Object sender, EventArgs e)
    {
        EventHandler handler = changedHandler;
        handler?.Invoke(this, null);
    }

    /// <summary>
    /// Writes every tagged editor's text back into its array slot; for example Tag "H12" gives
    /// isGlobal false and index 12, so the text goes to UzivPoleValue[11].
    /// </summary>
    public void SaveFieldValues()
    {
        foreach (Control control in fieldControls)
        {
            if (control.Tag != null)
            {
                Boolean isGlobal = control.Tag.ToString().Substring(0, 1) == "G";
                int fieldIndex = Convert.ToInt32(control.Tag.ToString().Substring(1));
                string value = control.Text;

                if (isGlobal)
                    GlobalUzivPoleValue[fieldIndex - 1] = value;
                else
                    UzivPoleValue[fieldIndex - 1] = value;
            }
        }
    }

    /// <summary>
    /// Reverse of SaveFieldValues; setting Text can raise TextChanged, so registered change
    /// handlers may fire during the load.
    /// </summary>
    public void LoadFieldValues()
    {
        foreach (Control control in fieldControls)
        {
            if (control.Tag != null)
            {
                Boolean isGlobal = control.Tag.ToString().Substring(0, 1) == "G";
                int fieldIndex = Convert.ToInt32(control.Tag.ToString().Substring(1));
                string value = string.Empty;

                if (isGlobal)
                    value = GlobalUzivPoleValue[fieldIndex - 1];
                else
                    value = UzivPoleValue[fieldIndex - 1];
                control.Text = value;
            }
        }
    }

    #endregion Public

    #region Protected

    /// <summary>
    /// Empty handler registered by the constructor, which keeps changedHandler non-null.
    /// </summary>
    protected void OnLoaded(Object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Detaches the hyperlink handler and each editor's TextChanged handler, recognised by its
    /// txt/cmb name prefix, then disposes every generated control before the designer components
    /// and the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        Control control;

        if (disposing)
        {
            if (infoLabel != null)
            {
                infoLabel.HyperlinkClick -= HyperlinkClick;
            }
            if (fieldControls != null)
            {
                foreach (Control item in fieldControls)
                {
                    control = item;
                    if (control != null)
                    {
                        if (control is System.Windows.Forms.TextBox && control.Name != null && control.Name.StartsWith("txt"))
                        {
                            (control as TextBox).TextChanged -= Value_Changed;
                        }
                        if (control != null && control is System.Windows.Forms.ComboBox && control.Name != null && control.Name.StartsWith("cmb"))
                        {
                            (control as ComboBox).TextChanged -= cmb_TextChanged;
                        }
                    }
                    item.Dispose();
                }
                fieldControls.Clear();
                fieldControls = null;
            }
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion Protected

    #region Private

    // udalost volani pri kliknuti na label s odkazem "popis"
    private void HyperlinkClick(Object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
    {
        Help.ShowHelp(this, BaseApplication.ProgramHelpFile, "UzivatelskaPole.htm");
    }

    /// <summary>
    /// The first column's width is replaced by BuildFieldRows; the info panel is docked above the
    /// table and hidden by LoadApplicationSettings.
    /// </summary>
    private void InitializeComponent()
    {
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        tableLayoutPanel2 = new System.Windows.Forms.Panel();
        infoLabel = new DevExpress.XtraEditors.LabelControl();
        tableLayoutPanel2.SuspendLayout();
        this.SuspendLayout();

        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 117F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 55);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(699, 335);
        tableLayoutPanel1.TabIndex = 5;
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.Controls.Add(infoLabel);
        tableLayoutPanel2.Dock = DockStyle.Top;
        tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.Size = new System.Drawing.Size(699, 55);
        tableLayoutPanel2.TabIndex = 6;
        // 
        // infoLabel
        // 
        infoLabel.AllowHtmlString = true;
        infoLabel.Appearance.Font = new Font("Tahoma", 9F);
        infoLabel.Appearance.ForeColor = Color.SlateGray;
        infoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        infoLabel.Cursor = Cursors.Default;
        infoLabel.Dock = DockStyle.Fill;
        infoLabel.Location = new System.Drawing.Point(0, 0);
        infoLabel.Name = "labelControl2";
        infoLabel.Size = new System.Drawing.Size(699, 15);
        infoLabel.TabIndex = 197;
        infoLabel.Text = "Definujte <u><href=UzivatelskaPole.htm>uživatelská pole</href></u> pro položky dokladu.";
        infoLabel.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(HyperlinkClick);
        // 
        // CustomFieldsPanel
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(tableLayoutPanel1);
        this.Controls.Add(tableLayoutPanel2);
        this.Font = new Font("Tahoma", 9F);
        this.Name = "ai";
        this.Size = new System.Drawing.Size(699, 390);
        tableLayoutPanel2.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion Private
}

#endregion CustomFieldsPanel

#region InfoBannerControl

/// <summary>
/// Single wrapping label whose text is set from outside; AllowHtmlString means markup in the
/// message is rendered.
/// </summary>
internal sealed class InfoBannerControl : UserControl
{
    #region Variables

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl messageLabel;

    #endregion Variables

    public InfoBannerControl()
    {
        InitializeComponent();
    }

    #region Public

    public void SetMessage(string message)
    {
        messageLabel.Text = message;
    }

    #endregion Public

    #region Protected

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion Protected

    #region Private

    private void InitializeComponent()
    {
        messageLabel = new DevExpress.XtraEditors.LabelControl();
        this.SuspendLayout();
        // 
        // messageLabel
        // 
        messageLabel.AllowHtmlString = true;
        messageLabel.Appearance.Font = new Font("Tahoma", 9F);
        messageLabel.Appearance.ForeColor = Color.SlateGray;
        messageLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        messageLabel.Location = new System.Drawing.Point(8, 29);
        messageLabel.Name = "";
        messageLabel.Size = new System.Drawing.Size(754, 15);
        messageLabel.TabIndex = 6;
        messageLabel.Text = "";
        // 
        // InfoBannerControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(messageLabel);
        this.Name = "";
        this.Size = new System.Drawing.Size(792, 138);
        this.ResumeLayout(false);
    }

    #endregion Private
}

#endregion InfoBannerControl

#region EditDialogHost

/// <summary>
/// Shows a modal edit dialog with this host as its BaseObject and reports whether the user
/// confirmed it.
/// </summary>
internal sealed class EditDialogHost : IDisposable
{
    #region Variables

    private Boolean disposed;
    private MainApplication baseApplication;

    #endregion Variables

    public EditDialogHost(MainApplication application)
    {
        BaseApplication = application;
    }

    #region Properties

    public MainApplication BaseApplication
    {
        get { return baseApplication; }
        set { baseApplication = value; }
    }

    #endregion Properties

    #region Public

    /// <summary>
    /// Returns true only for DialogResult.OK; the finally block disposes the dialog even if
    /// ShowDialog throws.
    /// </summary>
    public Boolean ShowEditDialog()
    {
        Boolean result = false;
        MainForm3 dialog = new MainForm3();

        try
        {
            dialog.BaseObject = this;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }
        finally
        {
            dialog.Dispose();
        }
        return result;
    }

    public void Dispose()
    {
        ReleaseResources(true);
        GC.SuppressFinalize(this);
    }

    #endregion Public

    #region Protected

    /// <summary>
    /// Guards against repeat calls by recording that disposal has run.
    /// </summary>
    protected void ReleaseResources(Boolean disposing)
    {
        if (!disposed)
        {
            disposed = true;
        }
    }

    #endregion Protected
}

#endregion EditDialogHost

#region ReportCommandHandler

/// <summary>
/// Claims the save, save-as and closing commands of the report designer and routes each of them to
/// SaveReport.
/// </summary>
public sealed class ReportCommandHandler : DevExpress.XtraReports.UserDesigner.ICommandHandler
{
    #region Variables

    private DevExpress.XtraReports.UserDesigner.XRDesignPanel designPanel;

    #endregion Variables

    public ReportCommandHandler(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
    {
        designPanel = panel;
    }

    #region ICommandHandler Members

    public void HandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, object[] args)
    {
        SaveReport();
    }

    public Boolean CanHandleCommand(DevExpress.XtraReports.UserDesigner.ReportCommand command, ref Boolean useNextHandler)
    {
        // For the three claimed commands useNextHandler becomes false and the method returns true,
        // so the designer does not pass them on; any other command goes to the next handler.
        useNextHandler = !(command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile || command == DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFileAs || command == DevExpress.XtraReports.UserDesigner.ReportCommand.Closing);
        return !useNextHandler;
    }

    #endregion

    #region Private

    /// <summary>
    /// Acts only when the layout is not already Saved, so closing a saved report asks nothing.
    /// </summary>
    private void SaveReport()
    {
        PrintReport BaseObject = designPanel.Report.Tag as PrintReport;

        if (designPanel.ReportState != DevExpress.XtraReports.UserDesigner.ReportState.Saved)
        {
            // Answering No leaves the state unsaved, so the next save or close asks again.
            if (BaseObject.BaseApplication.ShowMessage("Uložit šablonu?", "Potvrzení", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                // The layout is serialized into memory and converted by ReadStream into the
                // report's stored data before the PrintReport kept in Report.Tag is saved.
                designPanel.Report.SaveLayout(stream);
                BaseObject.ReportData = SettingsContainer.DatabaseSettings.ReadStream(stream);

                if (!BaseObject.Save())
                {
                    // On failure the state is not marked Saved, so the user is prompted again
                    // later.
                    BaseObject.BaseApplication.ShowErrorMessage(string.Format("Šablonu dokladu se nepodařilo uložit.\n{0}", BaseObject.ErrorMessage));
                    return;
                }
                designPanel.ReportState = DevExpress.XtraReports.UserDesigner.ReportState.Saved;
            }
        }
    }

    #endregion Private
}

#endregion ReportCommandHandler

#region ImageItemEditForm

/// <summary>
/// Edit form for an AgendaGroup's name, code and icon, built on BaseEditForm's load/save flow.
/// </summary>
internal sealed class ImageItemEditForm : BaseEditForm
{
    #region Variables

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel tableLayoutPanel1;
    private System.Windows.Forms.TextBox txtKod;
    private System.Windows.Forms.Label lblZkratka;
    private System.Windows.Forms.TextBox txtNazev;
    private System.Windows.Forms.Label lblNazev;
    private System.Windows.Forms.Label lblUri;
    private OwnerDrawComboBox cmbIcon1Index;

    #endregion Variables

    public ImageItemEditForm()
    {
        InitializeComponent();
    }

    #region Protected

    /// <summary>
    /// The base load runs first; the icon combo gets one item per image in the group's list, so
    /// item i matches image i, and SelectedIndex then selects the stored ImageIndex.
    /// </summary>
    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        txtNazev.Text = (BaseObject as AgendaGroup).Nazev;
        txtKod.Text = (BaseObject as AgendaGroup).Code;
        cmbIcon1Index.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbIcon1Index.SetImageList((BaseObject as AgendaGroup).ImageIndexList);
        for (Int32 i = 0; i < (BaseObject as AgendaGroup).ImageIndexList.Images.Count; i++ )
        {
            cmbIcon1Index.Items.Add(new NamedCounter(string.Empty,i));
        }
        cmbIcon1Index.SelectedIndex = (BaseObject as AgendaGroup).ImageIndex;
        IsObjectEvent(Controls);
    }

    /// <summary>
    /// Base validation must pass first; the values are then written to the group and saved, and a
    /// failed save shows the error and returns false so the form stays open.
    /// </summary>
    protected override Boolean SaveToObject()
    {
        Boolean result = false;

        if (!base.SaveToObject())
        {
            return result;
        }

        (BaseObject as AgendaGroup).Nazev = txtNazev.Text;
        (BaseObject as AgendaGroup).Code = txtKod.Text;
        (BaseObject as AgendaGroup).ImageIndex = cmbIcon1Index.SelectedIndex;
        if (!(BaseObject as AgendaGroup).Save())
        {
            (BaseObject as AgendaGroup).BaseApplication.ShowErrorMessage(string.Format("Podrobnost nebyla uložena, chyba:\n{0}", ((AgendaGroup)BaseObject).ErrorMessage));
            return result;
        }
        result = true;
        return result;
    }

    protected override void HandleKeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
    {
        base.HandleKeyDown(sender, e);
    }

    /// <summary>
    /// Detaches the image list from the combo before the controls are disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (cmbIcon1Index != null)
            {
                cmbIcon1Index.SetImageList(null);
            }
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion Protected

    #region Private

    /// <summary>
    /// Field limits: name up to 100 characters, code up to 10; the icon combo is owner-drawn at a
    /// fixed item height.
    /// </summary>
    private void InitializeComponent()
    {
        tableLayoutPanel1 = new System.Windows.Forms.Panel();
        cmbIcon1Index = new OwnerDrawComboBox();
        lblUri = new System.Windows.Forms.Label();
        txtKod = new System.Windows.Forms.TextBox();
        lblZkratka = new System.Windows.Forms.Label();
        txtNazev = new System.Windows.Forms.TextBox();
        lblNazev = new System.Windows.Forms.Label();
        tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.Controls.Add(cmbIcon1Index);
        tableLayoutPanel1.Controls.Add(lblUri);
        tableLayoutPanel1.Controls.Add(txtKod);
        tableLayoutPanel1.Controls.Add(lblZkratka);
        tableLayoutPanel1.Controls.Add(txtNazev);
        tableLayoutPanel1.Controls.Add(lblNazev);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 25);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.Size = new System.Drawing.Size(572, 69);
        tableLayoutPanel1.TabIndex = 3;
        // 
        // cmbIcon1Index
        // 
        cmbIcon1Index.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        cmbIcon1Index.FormattingEnabled = true;
        cmbIcon1Index.SetImageList(null);
        cmbIcon1Index.Location = new System.Drawing.Point(512, 32);
        cmbIcon1Index.Name = "cmbIcon1Index";
        cmbIcon1Index.Size = new System.Drawing.Size(46, 24);
        cmbIcon1Index.TabIndex = 2;
        // 
        // lblUri
        // 
        lblUri.AutoSize = true;
        lblUri.Location = new System.Drawing.Point(512, 14);
        lblUri.Name = "lblUri";
        lblUri.Size = new System.Drawing.Size(36, 15);
        lblUri.TabIndex = 4;
        lblUri.Text = "Ikona";
        // 
        // txtKod
        // 
        txtKod.Location = new System.Drawing.Point(387, 32);
        txtKod.MaxLength = 10;
        txtKod.Name = "txtKod";
        txtKod.Size = new System.Drawing.Size(118, 23);
        txtKod.TabIndex = 1;
        // 
        // lblZkratka
        // 
        lblZkratka.AutoSize = true;
        lblZkratka.Location = new System.Drawing.Point(387, 14);
        lblZkratka.Name = "lblZkratka";
        lblZkratka.Size = new System.Drawing.Size(53, 15);
        lblZkratka.TabIndex = 2;
        lblZkratka.Text = "Kód";
        // 
        // txtNazev
        // 
        txtNazev.Location = new System.Drawing.Point(14, 32);
        txtNazev.MaxLength = 100;
        txtNazev.Name = "txtNazev";
        txtNazev.Size = new System.Drawing.Size(366, 23);
        txtNazev.TabIndex = 0;
        // 
        // lblNazev
        // 
        lblNazev.AutoSize = true;
        lblNazev.Location = new System.Drawing.Point(14, 14);
        lblNazev.Name = "lblNazev";
        lblNazev.Size = new System.Drawing.Size(64, 15);
        lblNazev.TabIndex = 0;
        lblNazev.Text = "Název";
        // 
        // ImageItemEditForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(572, 94);
        this.Controls.Add(tableLayoutPanel1);
        this.Name = "";
        this.Text = "";
        this.Controls.SetChildIndex(tableLayoutPanel1, 0);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion Private
}

#endregion ImageItemEditForm
