internal sealed class NoteEditForm : BaseEditForm
{
    private System.ComponentModel.IContainer components;
    private GuardedTabControl tabControl;
    private System.Windows.Forms.TabPage mainTabPage;
    private System.Windows.Forms.TableLayoutPanel headerTable;
    private System.Windows.Forms.CheckBox showToOthersCheckBox;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.TextBox titleTextBox;
    private IconTextField headerField;
    private System.Windows.Forms.ComboBox priorityComboBox;
    private System.Windows.Forms.Label priorityLabel;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.CheckBox resolvedCheckBox;
    private System.Windows.Forms.CheckBox allAgendasCheckBox;
    private System.Windows.Forms.Panel editorPanel;
    private NoteEditor noteEditor;
    private System.Windows.Forms.Label dateLabel;
    private IconTextField textField;
    private NullableDateEdit dateEdit;

    public NoteEditForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        headerLabel.Text = StringResources.GetString(-1776051200);
        SaveButton.ToolTipText = StringResources.GetString(-1776050963);
        titleTextBox.Text = (BaseObject as NoteRecord).Nadpis;
        dateEdit.DateValue = (BaseObject as NoteRecord).Datum;
        priorityComboBox.Items.Add(StringResources.GetString(-1776050424));
        priorityComboBox.Items.Add(StringResources.GetString(-1776050180));
        priorityComboBox.Items.Add(StringResources.GetString(-1776050193));
        priorityComboBox.SelectedIndex = (int)(BaseObject as NoteRecord).Priorita;
        resolvedCheckBox.Checked = (BaseObject as NoteRecord).Vyrizeno;
        showToOthersCheckBox.Checked = (BaseObject as NoteRecord).ZobrazitOstatnim;
        allAgendasCheckBox.Checked = (BaseObject as NoteRecord).Agenda_ID == System.Guid.Empty;
        noteEditor.AssignSource((BaseObject as NoteRecord).BaseApplication);
        noteEditor.SetEditorFont(SettingsContainer.DatabaseSettings.GetNoteFont());
        noteEditor.editor.Rtf = (BaseObject as NoteRecord).TextPoznamky;

        try
        {
            noteEditor.Select();
        }
        catch
        {
        }

        RegisterControls(Controls);
    }

    protected override bool SaveToObject()
    {
        var result = false;
        if (!base.SaveToObject())
        {
            return result;
        }

        (BaseObject as NoteRecord).Nadpis = titleTextBox.Text;
        (BaseObject as NoteRecord).Datum = dateEdit.DateValue.Date;
        (BaseObject as NoteRecord).Priorita = (valdatra.PrioritaPoznamkyTypeEnum)priorityComboBox.SelectedIndex;
        (BaseObject as NoteRecord).Vyrizeno = resolvedCheckBox.Checked;
        (BaseObject as NoteRecord).ZobrazitOstatnim = showToOthersCheckBox.Checked;
        (BaseObject as NoteRecord).Agenda_ID = allAgendasCheckBox.Checked ? System.Guid.Empty : (BaseObject as NoteRecord).BaseApplication.CurrentAgenda.Id;
        (BaseObject as NoteRecord).TextPoznamky = noteEditor.editor.Rtf;
        if (!(BaseObject as NoteRecord).Save())
        {
            (BaseObject as NoteRecord).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775824133), ((NoteRecord)BaseObject).ErrorMessage));
            return result;
        }

        result = true;
        return result;
    }

    protected override void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (noteEditor.editor.Focused && !e.Control && e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            return;
        }

        base.HandleKeyDown(sender, e);
    }

    protected override void UpdateControlStates()
    {
        base.UpdateControlStates();
        var fromName = System.Drawing.Color.FromName(StringResources.GetString(-1775771141));
        var fromName2 = System.Drawing.Color.FromName(StringResources.GetString(-1775769507));
        switch ((valdatra.PrioritaPoznamkyTypeEnum)priorityComboBox.SelectedIndex)
        {
            case valdatra.PrioritaPoznamkyTypeEnum.Vysoka:
                fromName = System.Drawing.Color.White;
                fromName2 = System.Drawing.Color.FromArgb(192, 0, 0);
                break;
            case valdatra.PrioritaPoznamkyTypeEnum.Nizka:
                fromName = System.Drawing.Color.White;
                fromName2 = System.Drawing.Color.Green;
                break;
            case valdatra.PrioritaPoznamkyTypeEnum.Normalni:
                break;
            default:
                break;
        }

        priorityLabel.BackColor = fromName2;
        priorityLabel.ForeColor = fromName;
    }

    private void PriorityComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (IsLoaded)
        {
            UpdateControlStates();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (priorityComboBox != null)
            {
                priorityComboBox.SelectedIndexChanged -= PriorityComboBox_SelectedIndexChanged;
            }

            if (components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControl = new GuardedTabControl();
        this.mainTabPage = new System.Windows.Forms.TabPage();
        this.editorPanel = new System.Windows.Forms.Panel();
        this.noteEditor = new NoteEditor();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.headerTable = new System.Windows.Forms.TableLayoutPanel();
        this.headerField = new IconTextField();
        this.priorityComboBox = new System.Windows.Forms.ComboBox();
        this.textField = new IconTextField();
        this.dateEdit = new NullableDateEdit(this.components);
        this.resolvedCheckBox = new System.Windows.Forms.CheckBox();
        this.priorityLabel = new System.Windows.Forms.Label();
        this.allAgendasCheckBox = new System.Windows.Forms.CheckBox();
        this.titleLabel = new System.Windows.Forms.Label();
        this.showToOthersCheckBox = new System.Windows.Forms.CheckBox();
        this.titleTextBox = new System.Windows.Forms.TextBox();
        this.dateLabel = new System.Windows.Forms.Label();
        this.tabControl.SuspendLayout();
        this.mainTabPage.SuspendLayout();
        this.editorPanel.SuspendLayout();
        this.headerPanel.SuspendLayout();
        this.headerTable.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) (this.dateEdit.GetProperties().CalendarTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize) (this.dateEdit.GetProperties())).BeginInit();
        this.SuspendLayout();
        this.tabControl.Controls.Add(this.mainTabPage);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.ItemSize = new System.Drawing.Size(74, 1);
        this.tabControl.Location = new System.Drawing.Point(0, 25);
        this.tabControl.Name = StringResources.GetString(-1775813084);
        this.tabControl.SetSelectedIndex(0);
        this.tabControl.SetSelectionEnabled(false);
        this.tabControl.Size = new System.Drawing.Size(1018, 659);
        this.tabControl.TabIndex = 6;
        this.mainTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.mainTabPage.Controls.Add(this.editorPanel);
        this.mainTabPage.Controls.Add(this.headerPanel);
        this.mainTabPage.Location = new System.Drawing.Point(4, 5);
        this.mainTabPage.Name = StringResources.GetString(-1775801459);
        this.mainTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.mainTabPage.Size = new System.Drawing.Size(1010, 650);
        this.mainTabPage.TabIndex = 0;
        this.mainTabPage.Text = StringResources.GetString(-1775801459);
        this.editorPanel.Controls.Add(this.noteEditor);
        this.editorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.editorPanel.Location = new System.Drawing.Point(3, 105);
        this.editorPanel.Name = StringResources.GetString(-1776050224);
        this.editorPanel.Size = new System.Drawing.Size(1004, 542);
        this.editorPanel.TabIndex = 116;
        this.noteEditor.SetSource(null);
        this.noteEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.noteEditor.SetLocked(true);
        this.noteEditor.Location = new System.Drawing.Point(0, 0);
        this.noteEditor.Name = StringResources.GetString(-1776050238);
        this.noteEditor.Size = new System.Drawing.Size(1004, 542);
        this.noteEditor.TabIndex = 3;
        this.headerPanel.Controls.Add(this.headerTable);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(3, 3);
        this.headerPanel.Margin = new System.Windows.Forms.Padding(0);
        this.headerPanel.Name = StringResources.GetString(-1776001493);
        this.headerPanel.Size = new System.Drawing.Size(1004, 102);
        this.headerPanel.TabIndex = 115;
        this.headerTable.ColumnCount = 7;
        this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
        this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6f));
        this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140f));
        this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6f));
        this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140f));
        this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6f));
        this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190f));
        this.headerTable.Controls.Add(this.headerField, 0, 0);
        this.headerTable.Controls.Add(this.priorityComboBox, 4, 2);
        this.headerTable.Controls.Add(this.textField, 0, 3);
        this.headerTable.Controls.Add(this.dateEdit, 2, 2);
        this.headerTable.Controls.Add(this.resolvedCheckBox, 4, 3);
        this.headerTable.Controls.Add(this.priorityLabel, 4, 1);
        this.headerTable.Controls.Add(this.allAgendasCheckBox, 6, 3);
        this.headerTable.Controls.Add(this.titleLabel, 0, 1);
        this.headerTable.Controls.Add(this.showToOthersCheckBox, 6, 2);
        this.headerTable.Controls.Add(this.titleTextBox, 0, 2);
        this.headerTable.Controls.Add(this.dateLabel, 2, 1);
        this.headerTable.Dock = System.Windows.Forms.DockStyle.Fill;
        this.headerTable.Location = new System.Drawing.Point(0, 0);
        this.headerTable.Margin = new System.Windows.Forms.Padding(0);
        this.headerTable.Name = StringResources.GetString(-1775802838);
        this.headerTable.Padding = new System.Windows.Forms.Padding(12, 6, 12, 0);
        this.headerTable.RowCount = 4;
        this.headerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18f));
        this.headerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
        this.headerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
        this.headerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
        this.headerTable.Size = new System.Drawing.Size(1004, 102);
        this.headerTable.TabIndex = 171;
        this.headerField.SetText(StringResources.GetString(-1776050244));
        this.headerTable.SetColumnSpan(this.headerField, 7);
        this.headerField.Dock = System.Windows.Forms.DockStyle.Fill;
        this.headerField.Location = new System.Drawing.Point(12, 6);
        this.headerField.Margin = new System.Windows.Forms.Padding(0);
        this.headerField.Name = StringResources.GetString(-1775819807);
        this.headerField.Size = new System.Drawing.Size(980, 18);
        this.headerField.TabIndex = 1;
        this.headerField.TabStop = false;
        this.priorityComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.priorityComboBox.FormattingEnabled = true;
        this.priorityComboBox.Location = new System.Drawing.Point(656, 48);
        this.priorityComboBox.Margin = new System.Windows.Forms.Padding(0);
        this.priorityComboBox.Name = StringResources.GetString(-1776050286);
        this.priorityComboBox.Size = new System.Drawing.Size(140, 23);
        this.priorityComboBox.TabIndex = 1;
        this.priorityComboBox.SelectedIndexChanged += PriorityComboBox_SelectedIndexChanged;
        this.textField.SetText(StringResources.GetString(-1776050304));
        this.headerTable.SetColumnSpan(this.textField, 3);
        this.textField.Dock = System.Windows.Forms.DockStyle.Fill;
        this.textField.Location = new System.Drawing.Point(12, 72);
        this.textField.Margin = new System.Windows.Forms.Padding(0);
        this.textField.Name = StringResources.GetString(-1775887146);
        this.textField.Size = new System.Drawing.Size(638, 30);
        this.textField.TabIndex = 117;
        this.textField.TabStop = false;
        this.dateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dateEdit.EditValue = null;
        this.dateEdit.Location = new System.Drawing.Point(510, 48);
        this.dateEdit.Margin = new System.Windows.Forms.Padding(0);
        this.dateEdit.Name = StringResources.GetString(-1776050564);
        this.dateEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        this.dateEdit.NullValue = string.Empty;
        this.dateEdit.GetProperties().AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        this.dateEdit.GetProperties().Appearance.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9f);
        this.dateEdit.GetProperties().Appearance.Options.UseFont = true;
        this.dateEdit.GetProperties().AutoHeight = false;
        this.dateEdit.GetProperties().BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        this.dateEdit.GetProperties().Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))
        });
        this.dateEdit.GetProperties().CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))
        });
        this.dateEdit.GetProperties().EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        this.dateEdit.GetProperties().Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        this.dateEdit.GetProperties().MaxValue = new System.DateTime(9998, 12, 31);
        this.dateEdit.GetProperties().MinValue = new System.DateTime(1753, 1, 1);
        this.dateEdit.GetProperties().NullDate = new System.DateTime(1753, 1, 1);
        this.dateEdit.UseDefaultValue = false;
        this.dateEdit.Size = new System.Drawing.Size(140, 24);
        this.dateEdit.TabIndex = 170;
        this.dateEdit.DefaultValue = null;
        this.resolvedCheckBox.AutoSize = true;
        this.resolvedCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.resolvedCheckBox.Location = new System.Drawing.Point(656, 72);
        this.resolvedCheckBox.Margin = new System.Windows.Forms.Padding(0);
        this.resolvedCheckBox.Name = StringResources.GetString(-1776050577);
        this.resolvedCheckBox.Size = new System.Drawing.Size(140, 30);
        this.resolvedCheckBox.TabIndex = 2;
        this.resolvedCheckBox.Text = StringResources.GetString(-1776050598);
        this.resolvedCheckBox.UseVisualStyleBackColor = true;
        this.priorityLabel.AutoSize = true;
        this.priorityLabel.BackColor = System.Drawing.Color.Green;
        this.priorityLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.priorityLabel.ForeColor = System.Drawing.Color.White;
        this.priorityLabel.Location = new System.Drawing.Point(656, 24);
        this.priorityLabel.Margin = new System.Windows.Forms.Padding(0);
        this.priorityLabel.Name = StringResources.GetString(-1776050635);
        this.priorityLabel.Size = new System.Drawing.Size(140, 24);
        this.priorityLabel.TabIndex = 114;
        this.priorityLabel.Text = StringResources.GetString(-1776051164);
        this.priorityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.allAgendasCheckBox.AutoSize = true;
        this.allAgendasCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.allAgendasCheckBox.Location = new System.Drawing.Point(802, 72);
        this.allAgendasCheckBox.Margin = new System.Windows.Forms.Padding(0);
        this.allAgendasCheckBox.Name = StringResources.GetString(-1776050653);
        this.allAgendasCheckBox.Size = new System.Drawing.Size(190, 30);
        this.allAgendasCheckBox.TabIndex = 4;
        this.allAgendasCheckBox.Text = StringResources.GetString(-1776050674);
        this.allAgendasCheckBox.UseVisualStyleBackColor = true;
        this.titleLabel.AutoSize = true;
        this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.titleLabel.Location = new System.Drawing.Point(12, 24);
        this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
        this.titleLabel.Name = StringResources.GetString(-1776061971);
        this.titleLabel.Size = new System.Drawing.Size(492, 24);
        this.titleLabel.TabIndex = 41;
        this.titleLabel.Text = StringResources.GetString(-1775965011);
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.showToOthersCheckBox.AutoSize = true;
        this.showToOthersCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.showToOthersCheckBox.Location = new System.Drawing.Point(802, 48);
        this.showToOthersCheckBox.Margin = new System.Windows.Forms.Padding(0);
        this.showToOthersCheckBox.Name = StringResources.GetString(-1776050493);
        this.showToOthersCheckBox.Size = new System.Drawing.Size(190, 24);
        this.showToOthersCheckBox.TabIndex = 3;
        this.showToOthersCheckBox.Text = StringResources.GetString(-1776050522);
        this.showToOthersCheckBox.UseVisualStyleBackColor = true;
        this.titleTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.titleTextBox.Location = new System.Drawing.Point(12, 48);
        this.titleTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.titleTextBox.MaxLength = 100;
        this.titleTextBox.Name = StringResources.GetString(-1776062378);
        this.titleTextBox.Size = new System.Drawing.Size(492, 23);
        this.titleTextBox.TabIndex = 0;
        this.dateLabel.AutoSize = true;
        this.dateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dateLabel.Location = new System.Drawing.Point(510, 24);
        this.dateLabel.Margin = new System.Windows.Forms.Padding(0);
        this.dateLabel.Name = StringResources.GetString(-1776058011);
        this.dateLabel.Size = new System.Drawing.Size(140, 24);
        this.dateLabel.TabIndex = 116;
        this.dateLabel.Text = StringResources.GetString(-1775890299);
        this.dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1018, 684);
        this.Controls.Add(this.tabControl);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        this.MaximizeBox = true;
        this.Name = StringResources.GetString(-1776058028);
        this.Text = StringResources.GetString(-1776058028);
        this.Controls.SetChildIndex(this.tabControl, 0);
        this.tabControl.ResumeLayout(false);
        this.mainTabPage.ResumeLayout(false);
        this.editorPanel.ResumeLayout(false);
        this.headerPanel.ResumeLayout(false);
        this.headerTable.ResumeLayout(false);
        this.headerTable.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (this.dateEdit.GetProperties().CalendarTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (this.dateEdit.GetProperties())).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
