/*
 * Edit form with three checkboxes that mirror the UsePoptavky, UseNabidky and UseObjednavky flags
 * of the AgendaObject in BaseObject. LoadFromObject copies the flags into the boxes and retitles
 * the save button. SaveToObject requires at least one ticked box, writes the flags back and saves
 * the object, showing a message and returning false at each failed step.
 */
using System.Windows.Forms;

internal sealed class SalesSettingsEditor : BaseEditForm
{
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel layoutPanel;
    private IconTextField layoutText;
    private CheckBox usePoptavkyCheckBox;
    private CheckBox useNabidkyCheckBox;
    private CheckBox useObjednavkyCheckBox;

    public SalesSettingsEditor()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// BaseObject must be an AgendaObject; otherwise the as-cast yields null and the first flag
    /// read throws. The close-time save question is switched off after the controls are registered.
    /// </summary>
    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        this.SaveButton.Text = "Layout";
        this.usePoptavkyCheckBox.Checked = (this.BaseObject as AgendaObject).UsePoptavky;
        this.useNabidkyCheckBox.Checked = (this.BaseObject as AgendaObject).UseNabidky;
        this.useObjednavkyCheckBox.Checked = (this.BaseObject as AgendaObject).UseObjednavky;
        this.RegisterControls(this.Controls);
        this.DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    /// <summary>
    /// Stops at the first failing step: base validation, then the at-least-one rule (all three
    /// unchecked shows an info message and leaves the object untouched), then Save. A failed Save
    /// leaves the new flags already written on the object.
    /// </summary>
    protected override bool SaveToObject()
    {
        bool result = false;
        if (!base.SaveToObject())
        {
            return result;
        }
        if (!this.usePoptavkyCheckBox.Checked && !this.useNabidkyCheckBox.Checked && !this.useObjednavkyCheckBox.Checked)
        {
            (this.BaseObject as AgendaObject).BaseApplication.ShowInfoMessage("Musí být vybrán alespoò jeden list z aktuálního layoutu.");
            return result;
        }
        (this.BaseObject as AgendaObject).UsePoptavky = this.usePoptavkyCheckBox.Checked;
        (this.BaseObject as AgendaObject).UseNabidky = this.useNabidkyCheckBox.Checked;
        (this.BaseObject as AgendaObject).UseObjednavky = this.useObjednavkyCheckBox.Checked;
        if (!(this.BaseObject as AgendaObject).Save())
        {
            (this.BaseObject as AgendaObject).BaseApplication.ShowErrorMessage(string.Format("Požadované operace nelze pøi èekání na pøihlášení do DS provést.\r\n{0}", ((AgendaObject)this.BaseObject).ErrorMessage));
            return result;
        }
        result = true;
        return result;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Row 0 holds the prompt spanning both columns and row 1 is a 6-pixel gap. Rows 2 to 4 hold
    /// the three boxes in column 1, beside a 6-pixel indent column, and the last row takes the
    /// remaining height.
    /// </summary>
    private void InitializeComponent()
    {
        this.layoutPanel = new TableLayoutPanel();
        this.usePoptavkyCheckBox = new CheckBox();
        this.useNabidkyCheckBox = new CheckBox();
        this.useObjednavkyCheckBox = new CheckBox();
        this.layoutText = new IconTextField();
        this.layoutPanel.SuspendLayout();
        this.SuspendLayout();

        this.layoutPanel.ColumnCount = 2;
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.layoutPanel.Controls.Add(this.usePoptavkyCheckBox, 1, 2);
        this.layoutPanel.Controls.Add(this.useNabidkyCheckBox, 1, 3);
        this.layoutPanel.Controls.Add(this.useObjednavkyCheckBox, 1, 4);
        this.layoutPanel.Controls.Add(this.layoutText, 0, 0);
        this.layoutPanel.Dock = DockStyle.Fill;
        this.layoutPanel.Location = new System.Drawing.Point(0, 25);
        this.layoutPanel.Margin = new System.Windows.Forms.Padding(0);
        this.layoutPanel.Name = "RX_LayoutPanel";
        this.layoutPanel.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
        this.layoutPanel.RowCount = 6;
        this.layoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        this.layoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this.layoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.layoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.layoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.layoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.layoutPanel.Size = new System.Drawing.Size(357, 115);
        this.layoutPanel.TabIndex = 2;

        this.usePoptavkyCheckBox.AutoSize = true;
        this.usePoptavkyCheckBox.Dock = DockStyle.Fill;
        this.usePoptavkyCheckBox.Location = new System.Drawing.Point(18, 30);
        this.usePoptavkyCheckBox.Margin = new System.Windows.Forms.Padding(0);
        this.usePoptavkyCheckBox.Name = "RX_UsePoptavky";
        this.usePoptavkyCheckBox.Size = new System.Drawing.Size(327, 24);
        this.usePoptavkyCheckBox.TabIndex = 92;
        this.usePoptavkyCheckBox.Text = "Dostupné poptávky";
        this.usePoptavkyCheckBox.UseVisualStyleBackColor = true;

        this.useNabidkyCheckBox.AutoSize = true;
        this.useNabidkyCheckBox.Dock = DockStyle.Fill;
        this.useNabidkyCheckBox.Location = new System.Drawing.Point(18, 54);
        this.useNabidkyCheckBox.Margin = new System.Windows.Forms.Padding(0);
        this.useNabidkyCheckBox.Name = "RX_UseNabidky";
        this.useNabidkyCheckBox.Size = new System.Drawing.Size(327, 24);
        this.useNabidkyCheckBox.TabIndex = 93;
        this.useNabidkyCheckBox.Text = "Nabídky";
        this.useNabidkyCheckBox.UseVisualStyleBackColor = true;

        this.useObjednavkyCheckBox.AutoSize = true;
        this.useObjednavkyCheckBox.Dock = DockStyle.Fill;
        this.useObjednavkyCheckBox.Location = new System.Drawing.Point(18, 78);
        this.useObjednavkyCheckBox.Margin = new System.Windows.Forms.Padding(0);
        this.useObjednavkyCheckBox.Name = "RX_UseObjednavky";
        this.useObjednavkyCheckBox.Size = new System.Drawing.Size(327, 24);
        this.useObjednavkyCheckBox.TabIndex = 94;
        this.useObjednavkyCheckBox.Text = "Objednávky";
        this.useObjednavkyCheckBox.UseVisualStyleBackColor = true;

        this.layoutText.SetText("Mají se tisknout a exportovat následující listy?");
        this.layoutPanel.SetColumnSpan(this.layoutText, 2);
        this.layoutText.Dock = DockStyle.Fill;
        this.layoutText.Location = new System.Drawing.Point(12, 6);
        this.layoutText.Margin = new System.Windows.Forms.Padding(0);
        this.layoutText.Name = "RX_LayoutText";
        this.layoutText.Size = new System.Drawing.Size(333, 18);
        this.layoutText.TabIndex = 91;

        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(357, 140);
        this.Controls.Add(this.layoutPanel);
        this.Name = "Layout";
        this.Text = "Layout";
        this.Controls.SetChildIndex(this.layoutPanel, 0);
        this.layoutPanel.ResumeLayout(false);
        this.layoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
