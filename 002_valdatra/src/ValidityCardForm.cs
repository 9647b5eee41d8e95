/// <summary>
/// Edits one validity record. LoadFromObject copies the record's reason, code, day count, dates and
/// note into the controls, and SaveToObject writes them back and calls Save, reporting failure
/// through the application's error display. The reason and code boxes are set read-only and are
/// filled from a processing item picked through SelectProcessing, which also brings in that item's
/// day count. The day count and the start date set the end date in UpdateValidTo, both after a pick
/// and when the start date changes outside loading. Dispose detaches the event handlers that
/// InitializeComponent attaches.
/// </summary>
internal sealed class ValidityCardForm : BaseEditForm {
    /// <summary>
    /// Day count taken from the record or from a picked processing item. No control shows it, so it
    /// is saved unchanged unless a new item was picked.
    /// </summary>
    private int validityDays;
    private System.ComponentModel.IContainer components;
    private GuardedTabControl tabControl;
    private System.Windows.Forms.TabPage tabPage;
    private System.Windows.Forms.TextBox noteTextBox;
    private System.Windows.Forms.Label noteLabel;
    private System.Windows.Forms.Label reasonLabel;
    private System.Windows.Forms.TextBox reasonTextBox;
    private System.Windows.Forms.Label validFromLabel;
    private IconTextField titleField;
    private System.Windows.Forms.Label revokedLabel;
    private System.Windows.Forms.Label validToLabel;
    private System.Windows.Forms.Label codeLabel;
    private FilePathBox codeBox;
    private NullableDateEdit validFromEdit;
    private NullableDateEdit validToEdit;
    private NullableDateEdit revokedEdit;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    public ValidityCardForm() {
        InitializeComponent();
    }
    protected override void LoadFromObject() {
        base.LoadFromObject();
        reasonTextBox.Text = (BaseObject as ValidityRecord).DuvodZpracovani;
        codeBox.SetPath((BaseObject as ValidityRecord).Kod);
        validityDays = (BaseObject as ValidityRecord).PlatnostPocet;
        validFromEdit.DateValue = (BaseObject as ValidityRecord).PlatnostOd;
        validToEdit.DateValue = (BaseObject as ValidityRecord).PlatnostDo;
        revokedEdit.DateValue = (BaseObject as ValidityRecord).Odvolano;
        noteTextBox.Text = (BaseObject as ValidityRecord).Poznamka;
        // The heading text depends on whether the record's code equals
        // ProcessingRecord.AutomatKod.
        titleField.SetText((BaseObject as ValidityRecord).Kod == ProcessingRecord.AutomatKod ? StringResources.GetString(-1775936221) : StringResources.GetString(-1775818512));
        this.ApplyControlSettings(this.Controls);
        // In edit mode the note box gets focus. For any other action the selection dialog opens at
        // once.
        if ((BaseObject as ValidityRecord).CardActionWithForm == valdatra.CardActionWithFormEnum.Edit) {
            try {
                noteTextBox.Select();
            } catch {
            }
        } else {
            SelectProcessing();
        }
    }
    protected override bool SaveToObject() {
        // Nothing is written to the record if the base form's own save step fails.
        if (!base.SaveToObject()) {
            return false;
        }
        (BaseObject as ValidityRecord).DuvodZpracovani = reasonTextBox.Text;
        (BaseObject as ValidityRecord).Kod = codeBox.GetPath();
        (BaseObject as ValidityRecord).PlatnostPocet = validityDays;
        (BaseObject as ValidityRecord).PlatnostOd = validFromEdit.DateValue.Date;
        (BaseObject as ValidityRecord).PlatnostDo = validToEdit.DateValue.Date;
        (BaseObject as ValidityRecord).Odvolano = revokedEdit.DateValue.Date;
        (BaseObject as ValidityRecord).Poznamka = noteTextBox.Text;
        // The three dates above were stored without their time of day. A failed Save shows the
        // record's error message and returns false.
        if (!(BaseObject as ValidityRecord).Save()) {
            (BaseObject as ValidityRecord).BaseApplication.ShowError(string.Format(StringResources.GetString(-1775824133), (BaseObject as ValidityRecord).ErrorMessage));
            return false;
        }
        return true;
    }
    protected override void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        // Enter in the note box without Ctrl is kept from the base key handling, so it stays in
        // the multiline note. Ctrl+Enter, and Enter in other controls, still reach the base
        // handler.
        if (noteTextBox.Focused && !e.Control && e.KeyCode == System.Windows.Forms.Keys.Return) {
            return;
        }
        base.HandleKeyDown(sender, e);
    }
    private void OnCodeBrowseRequested(object sender, System.EventArgs e) {
        SelectProcessing();
    }
    private void SelectProcessing() {
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        using (ItemListModule list = new ItemListModule((BaseObject as ValidityRecord).BaseApplication)) {
            list.AllowMultiselect = false;
            // A cancelled dialog leaves the card unchanged. The cursor is reset on this path and
            // on every other exit.
            if (!list.OpenFilterDialog()) {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }
            using (ProcessingRecord processing = new ProcessingRecord((BaseObject as ValidityRecord).BaseApplication)) {
                // If the chosen item cannot be loaded, its error is shown and the fields keep
                // their previous values.
                if (!processing.LoadById(list.SelectedID)) {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    (BaseObject as ValidityRecord).BaseApplication.ShowError(processing.ErrorMessage);
                    return;
                }
                codeBox.SetPath(processing.Code);
                reasonTextBox.Text = processing.DuvodZpracovani;
                validityDays = processing.PlatnostPocet;
                // Recomputes the end date from the current start date using the new day count.
                UpdateValidTo();
            }
        }
        this.Cursor = System.Windows.Forms.Cursors.Default;
    }
    private void UpdateValidTo() {
        // A negative day count, or a start date equal to the database minimum, leaves the end date
        // as it is. For example, a start of 10 March with 30 days gives an end of 9 April.
        if (validityDays >= 0 && validFromEdit.DateValue.Date != SettingsContainer.DatabaseSettings.MinDate) {
            validToEdit.DateValue = validFromEdit.DateValue.Date.AddDays(validityDays);
        }
    }
    private void OnValidFromChanged(object sender, System.EventArgs e) {
        // Skipped while loading so the stored end date is not overwritten by a recalculation when
        // LoadFromObject sets the start date.
        if (!IsLoading) {
            UpdateValidTo();
        }
    }
    /// <summary>
    /// A new delegate for the same method on this instance compares equal, so these removals detach
    /// the handlers added in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (codeBox != null) {
                codeBox.RemoveBrowseRequested(new System.EventHandler(OnCodeBrowseRequested));
            }
            if (validFromEdit != null) {
                validFromEdit.DateTimeChanged -= new System.EventHandler(OnValidFromChanged);
            }
        }
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds one tab holding a three-column, seven-row table: heading, labels, reason and code
    /// boxes, date labels, three date editors, a note label, and the note box filling the remaining
    /// height. The date editors allow empty input and accept dates from 1753 to 9998.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        DevExpress.XtraEditors.Controls.EditorButton[] revokedButtons, revokedCalendarButtons, validToButtons, validToCalendarButtons, validFromButtons, validFromCalendarButtons;
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValidityCardForm));
        tabControl = new GuardedTabControl();
        tabPage = new System.Windows.Forms.TabPage();
        tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        titleField = new IconTextField();
        noteTextBox = new System.Windows.Forms.TextBox();
        revokedEdit = new NullableDateEdit(components);
        noteLabel = new System.Windows.Forms.Label();
        reasonLabel = new System.Windows.Forms.Label();
        revokedLabel = new System.Windows.Forms.Label();
        validToEdit = new NullableDateEdit(components);
        reasonTextBox = new System.Windows.Forms.TextBox();
        validFromEdit = new NullableDateEdit(components);
        validToLabel = new System.Windows.Forms.Label();
        codeLabel = new System.Windows.Forms.Label();
        codeBox = new FilePathBox();
        validFromLabel = new System.Windows.Forms.Label();
        tabControl.SuspendLayout();
        tabPage.SuspendLayout();
        tableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)revokedEdit.GetProperties().CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)revokedEdit.GetProperties()).BeginInit();
        ((System.ComponentModel.ISupportInitialize)validToEdit.GetProperties().CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)validToEdit.GetProperties()).BeginInit();
        ((System.ComponentModel.ISupportInitialize)validFromEdit.GetProperties().CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)validFromEdit.GetProperties()).BeginInit();
        SuspendLayout();
        tabControl.Controls.Add(tabPage);
        tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControl.ItemSize = new System.Drawing.Size(74, 1);
        tabControl.Location = new System.Drawing.Point(0, 25);
        tabControl.Name = StringResources.GetString(-1775813084);
        tabControl.SetSelectedIndex(0);
        tabControl.SetSelectionEnabled(false);
        tabControl.Size = new System.Drawing.Size(409, 384);
        tabControl.TabIndex = 5;
        tabPage.BackColor = System.Drawing.SystemColors.Control;
        tabPage.Controls.Add(tableLayoutPanel);
        tabPage.Location = new System.Drawing.Point(4, 5);
        tabPage.Name = StringResources.GetString(-1775781185);
        tabPage.Padding = new System.Windows.Forms.Padding(3);
        tabPage.Size = new System.Drawing.Size(401, 375);
        tabPage.TabIndex = 0;
        tabPage.Text = StringResources.GetString(-1775781185);
        tableLayoutPanel.ColumnCount = 3;
        tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
        tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
        tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333f));
        tableLayoutPanel.Controls.Add(titleField, 0, 0);
        tableLayoutPanel.Controls.Add(noteTextBox, 0, 6);
        tableLayoutPanel.Controls.Add(revokedEdit, 2, 4);
        tableLayoutPanel.Controls.Add(noteLabel, 0, 5);
        tableLayoutPanel.Controls.Add(reasonLabel, 0, 1);
        tableLayoutPanel.Controls.Add(revokedLabel, 2, 3);
        tableLayoutPanel.Controls.Add(validToEdit, 1, 4);
        tableLayoutPanel.Controls.Add(reasonTextBox, 0, 2);
        tableLayoutPanel.Controls.Add(validFromEdit, 0, 4);
        tableLayoutPanel.Controls.Add(validToLabel, 1, 3);
        tableLayoutPanel.Controls.Add(codeLabel, 2, 1);
        tableLayoutPanel.Controls.Add(codeBox, 2, 2);
        tableLayoutPanel.Controls.Add(validFromLabel, 0, 3);
        tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel.Location = new System.Drawing.Point(3, 3);
        tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanel.Name = StringResources.GetString(-1775802838);
        tableLayoutPanel.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
        tableLayoutPanel.RowCount = 7;
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18f));
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
        tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
        tableLayoutPanel.Size = new System.Drawing.Size(395, 369);
        tableLayoutPanel.TabIndex = 173;
        titleField.SetText(StringResources.GetString(-1775815831));
        tableLayoutPanel.SetColumnSpan(titleField, 3);
        titleField.Dock = System.Windows.Forms.DockStyle.Fill;
        titleField.Location = new System.Drawing.Point(12, 6);
        titleField.Margin = new System.Windows.Forms.Padding(0);
        titleField.Name = StringResources.GetString(-1775802031);
        titleField.Size = new System.Drawing.Size(371, 18);
        titleField.TabIndex = 1;
        titleField.TabStop = false;
        tableLayoutPanel.SetColumnSpan(noteTextBox, 3);
        noteTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        noteTextBox.Location = new System.Drawing.Point(12, 144);
        noteTextBox.Margin = new System.Windows.Forms.Padding(0);
        noteTextBox.MaxLength = 0;
        noteTextBox.Multiline = true;
        noteTextBox.Name = StringResources.GetString(-1775821697);
        noteTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        noteTextBox.Size = new System.Drawing.Size(371, 213);
        noteTextBox.TabIndex = 4;
        revokedEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        revokedEdit.EditValue = null;
        revokedEdit.Location = new System.Drawing.Point(258, 96);
        revokedEdit.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
        revokedEdit.Name = StringResources.GetString(-1775936060);
        revokedEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        revokedEdit.NullValue = string.Empty;
        revokedEdit.GetProperties().AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        revokedEdit.GetProperties().Appearance.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9f);
        revokedEdit.GetProperties().Appearance.Options.UseFont = true;
        revokedEdit.GetProperties().AutoHeight = false;
        revokedEdit.GetProperties().BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        DevExpress.XtraEditors.Controls.EditorButtonCollection revokedButtonCollection = revokedEdit.GetProperties().Buttons;
        revokedButtons = new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
        revokedButtonCollection.AddRange(revokedButtons);
        DevExpress.XtraEditors.Controls.EditorButtonCollection revokedCalendarButtonCollection = revokedEdit.GetProperties().CalendarTimeProperties.Buttons;
        revokedCalendarButtons = new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
        revokedCalendarButtonCollection.AddRange(revokedCalendarButtons);
        revokedEdit.GetProperties().EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
        revokedEdit.GetProperties().Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        revokedEdit.GetProperties().MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
        revokedEdit.GetProperties().MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
        revokedEdit.GetProperties().NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
        revokedEdit.UseDefaultValue = false;
        revokedEdit.Size = new System.Drawing.Size(119, 24);
        revokedEdit.TabIndex = 172;
        revokedEdit.DefaultValue = null;
        noteLabel.AutoSize = true;
        tableLayoutPanel.SetColumnSpan(noteLabel, 3);
        noteLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        noteLabel.Location = new System.Drawing.Point(12, 120);
        noteLabel.Margin = new System.Windows.Forms.Padding(0);
        noteLabel.Name = StringResources.GetString(-1775810801);
        noteLabel.Size = new System.Drawing.Size(371, 24);
        noteLabel.TabIndex = 41;
        noteLabel.Text = StringResources.GetString(-1775821716);
        noteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        reasonLabel.AutoSize = true;
        tableLayoutPanel.SetColumnSpan(reasonLabel, 2);
        reasonLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        reasonLabel.Location = new System.Drawing.Point(12, 24);
        reasonLabel.Margin = new System.Windows.Forms.Padding(0);
        reasonLabel.Name = StringResources.GetString(-1775936078);
        reasonLabel.Size = new System.Drawing.Size(246, 24);
        reasonLabel.TabIndex = 38;
        reasonLabel.Text = StringResources.GetString(-1775936085);
        reasonLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        revokedLabel.AutoSize = true;
        revokedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        revokedLabel.Location = new System.Drawing.Point(258, 72);
        revokedLabel.Margin = new System.Windows.Forms.Padding(0);
        revokedLabel.Name = StringResources.GetString(-1775936428);
        revokedLabel.Size = new System.Drawing.Size(125, 24);
        revokedLabel.TabIndex = 50;
        revokedLabel.Text = StringResources.GetString(-1775936446);
        revokedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        validToEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        validToEdit.EditValue = null;
        validToEdit.Location = new System.Drawing.Point(135, 96);
        validToEdit.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
        validToEdit.Name = StringResources.GetString(-1775936464);
        validToEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        validToEdit.NullValue = string.Empty;
        validToEdit.GetProperties().AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        validToEdit.GetProperties().Appearance.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9f);
        validToEdit.GetProperties().Appearance.Options.UseFont = true;
        validToEdit.GetProperties().AutoHeight = false;
        validToEdit.GetProperties().BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        DevExpress.XtraEditors.Controls.EditorButtonCollection validToButtonCollection = validToEdit.GetProperties().Buttons;
        validToButtons = new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
        validToButtonCollection.AddRange(validToButtons);
        DevExpress.XtraEditors.Controls.EditorButtonCollection validToCalendarButtonCollection = validToEdit.GetProperties().CalendarTimeProperties.Buttons;
        validToCalendarButtons = new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
        validToCalendarButtonCollection.AddRange(validToCalendarButtons);
        validToEdit.GetProperties().EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
        validToEdit.GetProperties().Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        validToEdit.GetProperties().MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
        validToEdit.GetProperties().MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
        validToEdit.GetProperties().NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
        validToEdit.UseDefaultValue = false;
        validToEdit.Size = new System.Drawing.Size(117, 24);
        validToEdit.TabIndex = 171;
        validToEdit.DefaultValue = null;
        tableLayoutPanel.SetColumnSpan(reasonTextBox, 2);
        reasonTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        reasonTextBox.Location = new System.Drawing.Point(12, 48);
        reasonTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
        reasonTextBox.MaxLength = 100;
        reasonTextBox.Name = StringResources.GetString(-1775936468);
        reasonTextBox.ReadOnly = true;
        reasonTextBox.Size = new System.Drawing.Size(240, 23);
        reasonTextBox.TabIndex = 0;
        validFromEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        validFromEdit.EditValue = null;
        validFromEdit.Location = new System.Drawing.Point(12, 96);
        validFromEdit.Margin = new System.Windows.Forms.Padding(0, 0, 6, 0);
        validFromEdit.Name = StringResources.GetString(-1775936508);
        validFromEdit.SetNullValueType(NullableDateEdit.NullValueType.Min);
        validFromEdit.NullValue = string.Empty;
        validFromEdit.GetProperties().AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        validFromEdit.GetProperties().Appearance.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9f);
        validFromEdit.GetProperties().Appearance.Options.UseFont = true;
        validFromEdit.GetProperties().AutoHeight = false;
        validFromEdit.GetProperties().BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
        DevExpress.XtraEditors.Controls.EditorButtonCollection validFromButtonCollection = validFromEdit.GetProperties().Buttons;
        validFromButtons = new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
        validFromButtonCollection.AddRange(validFromButtons);
        DevExpress.XtraEditors.Controls.EditorButtonCollection validFromCalendarButtonCollection = validFromEdit.GetProperties().CalendarTimeProperties.Buttons;
        validFromCalendarButtons = new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) };
        validFromCalendarButtonCollection.AddRange(validFromCalendarButtons);
        validFromEdit.GetProperties().EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
        validFromEdit.GetProperties().Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
        validFromEdit.GetProperties().MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
        validFromEdit.GetProperties().MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
        validFromEdit.GetProperties().NullDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
        validFromEdit.UseDefaultValue = false;
        validFromEdit.Size = new System.Drawing.Size(117, 24);
        validFromEdit.TabIndex = 170;
        validFromEdit.DefaultValue = null;
        validFromEdit.DateTimeChanged += new System.EventHandler(OnValidFromChanged);
        validToLabel.AutoSize = true;
        validToLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        validToLabel.Location = new System.Drawing.Point(135, 72);
        validToLabel.Margin = new System.Windows.Forms.Padding(0);
        validToLabel.Name = StringResources.GetString(-1775936272);
        validToLabel.Size = new System.Drawing.Size(123, 24);
        validToLabel.TabIndex = 48;
        validToLabel.Text = StringResources.GetString(-1775936276);
        validToLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        codeLabel.AutoSize = true;
        codeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        codeLabel.Location = new System.Drawing.Point(258, 24);
        codeLabel.Margin = new System.Windows.Forms.Padding(0);
        codeLabel.Name = StringResources.GetString(-1775810563);
        codeLabel.Size = new System.Drawing.Size(125, 24);
        codeLabel.TabIndex = 52;
        codeLabel.Text = StringResources.GetString(-1775773634);
        codeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        codeBox.Dock = System.Windows.Forms.DockStyle.Fill;
        codeBox.SetPath(string.Empty);
        codeBox.SetReadOnly(true);
        codeBox.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9f);
        codeBox.Location = new System.Drawing.Point(258, 48);
        codeBox.Margin = new System.Windows.Forms.Padding(0);
        codeBox.MaximumSize = new System.Drawing.Size(2333, 23);
        codeBox.SetMaxLength(20);
        codeBox.Name = StringResources.GetString(-1775936292);
        codeBox.SetBrowseEnabled(true);
        codeBox.SetButtonImage((System.Drawing.Image)resources.GetObject(StringResources.GetString(-1775936320)));
        codeBox.Size = new System.Drawing.Size(125, 23);
        codeBox.TabIndex = 51;
        codeBox.SetToolTipText(null);
        codeBox.AddBrowseRequested(new System.EventHandler(OnCodeBrowseRequested));
        validFromLabel.AutoSize = true;
        validFromLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        validFromLabel.Location = new System.Drawing.Point(12, 72);
        validFromLabel.Margin = new System.Windows.Forms.Padding(0);
        validFromLabel.Name = StringResources.GetString(-1775936350);
        validFromLabel.Size = new System.Drawing.Size(123, 24);
        validFromLabel.TabIndex = 36;
        validFromLabel.Text = StringResources.GetString(-1775936354);
        validFromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(409, 409);
        Controls.Add(tabControl);
        Name = StringResources.GetString(-1775936370);
        Text = StringResources.GetString(-1775936370);
        Controls.SetChildIndex(tabControl, 0);
        tabControl.ResumeLayout(false);
        tabPage.ResumeLayout(false);
        tableLayoutPanel.ResumeLayout(false);
        tableLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)revokedEdit.GetProperties().CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)revokedEdit.GetProperties()).EndInit();
        ((System.ComponentModel.ISupportInitialize)validToEdit.GetProperties().CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)validToEdit.GetProperties()).EndInit();
        ((System.ComponentModel.ISupportInitialize)validFromEdit.GetProperties().CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)validFromEdit.GetProperties()).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
