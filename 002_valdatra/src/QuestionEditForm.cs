/*
 * Edits an AgendaAccessory. LoadFromObject copies Popis, PocetMJ, Dotaz and Volitelna into the
 * controls. SaveToObject writes back every one of them except Popis, then saves the object, and on
 * failure it shows the object's ErrorMessage. The description box is read-only and skipped by Tab,
 * and when the form is shown, focus moves to the count input.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Xpo;

internal sealed class QuestionEditForm : BaseEditForm
{
	#region - Designer

	private System.ComponentModel.IContainer components;
	private GuardedTabControl mainTabControl;
    private System.Windows.Forms.TabPage mainPage;
    private System.Windows.Forms.Label noteLabel;
    private System.Windows.Forms.Label unitLabel;
	public DecimalTextBox CountInput;
    private Label descriptionLabel;
	private TextBox descriptionTextBox;
	private Label countLabel;
    private IconTextField infoField;
	private System.Windows.Forms.CheckBox questionCheckBox;
	private System.Windows.Forms.CheckBox optionalCheckBox;
    private System.Windows.Forms.Panel notePanel;
    #endregion

    #region - Constructor

    public QuestionEditForm() { InitializeComponent(); }
	#endregion

	#region - CheckIntegrity/Fill

	protected override void LoadFromObject()
	{
		base.LoadFromObject();

		descriptionTextBox.Text = ((AgendaAccessory)this.BaseObject).Popis;
		CountInput.SetValue(((AgendaAccessory)this.BaseObject).PocetMJ);
		questionCheckBox.Checked = ((AgendaAccessory) this.BaseObject).Dotaz;
		optionalCheckBox.Checked = ((AgendaAccessory) this.BaseObject).Volitelna;

		this.RegisterControls(this.Controls);
    }
	#endregion
	#region - SaveData

	/// <summary>
	/// The three properties are assigned before Save, so they stay changed on the object even when
	/// the save fails and false is returned.
	/// </summary>
	protected override bool SaveToObject()
	{
		bool result = false;	if (!base.SaveToObject()) return result;

		((AgendaAccessory)this.BaseObject).PocetMJ = CountInput.GetValue();
		((AgendaAccessory)this.BaseObject).Dotaz = questionCheckBox.Checked;
		((AgendaAccessory)this.BaseObject).Volitelna = optionalCheckBox.Checked;

		if (!((AgendaAccessory)BaseObject).Save())
		{
            ((AgendaAccessory)this.BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133), ((AgendaAccessory)this.BaseObject).ErrorMessage));
            return result;
		}

		result = true;	return result;
	}
	#endregion

	/// <summary>
	/// Any exception from selecting the count input is swallowed, so a focus failure cannot
	/// interrupt showing the form.
	/// </summary>
	private void OnShown(object sender, EventArgs e) { try { CountInput.Select(); } catch {} }
	#region - Dispose

	protected override void Dispose(bool disposing)
	{
		// Detaches the Shown handler that InitializeComponent attached.
		if (disposing && this != null) Shown -= OnShown;

		if (disposing && components != null) components.Dispose();
		base.Dispose(disposing);
	}
	#endregion

	#region - InitializeComponent
	/// <summary>
	/// The tab strip's item height of 1 leaves the single page with almost no visible header. The
	/// count input allows four decimal places, and its zero value is built with flags 262144, which
	/// is 4 &lt;&lt; 16 and so sets the scale to 4, giving 0.0000.
	/// </summary>
	private void InitializeComponent()
	{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuestionEditForm));
        this.mainTabControl = new GuardedTabControl();
        this.mainPage = new System.Windows.Forms.TabPage();
        this.optionalCheckBox = new System.Windows.Forms.CheckBox();
        this.questionCheckBox = new System.Windows.Forms.CheckBox();
        this.noteLabel = new System.Windows.Forms.Label();
        this.unitLabel = new System.Windows.Forms.Label();
        this.CountInput = new DecimalTextBox();
        this.descriptionLabel = new System.Windows.Forms.Label();
        this.descriptionTextBox = new System.Windows.Forms.TextBox();
        this.countLabel = new System.Windows.Forms.Label();
        infoField = new IconTextField();
        this.notePanel = new System.Windows.Forms.Panel();
        this.mainTabControl.SuspendLayout();
        this.mainPage.SuspendLayout();
        this.notePanel.SuspendLayout();
        this.SuspendLayout();
        this.mainTabControl.Controls.Add(this.mainPage);
        this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainTabControl.ItemSize = new System.Drawing.Size(74, 1);
        this.mainTabControl.Location = new System.Drawing.Point(0, 25);
        this.mainTabControl.Name = StringResources.hic(-1775813084);
        this.mainTabControl.SetSelectedIndex(0);
        this.mainTabControl.SetSelectionEnabled(false);
        this.mainTabControl.Size = new System.Drawing.Size(419, 235);
        this.mainTabControl.TabIndex = 7;
        this.mainPage.BackColor = System.Drawing.SystemColors.Control;
        this.mainPage.Controls.Add(this.notePanel);
        this.mainPage.Controls.Add(this.optionalCheckBox);
        this.mainPage.Controls.Add(this.questionCheckBox);
        this.mainPage.Controls.Add(this.unitLabel);
        this.mainPage.Controls.Add(this.CountInput);
        this.mainPage.Controls.Add(this.descriptionLabel);
        this.mainPage.Controls.Add(this.descriptionTextBox);
        this.mainPage.Controls.Add(this.countLabel);
        this.mainPage.Controls.Add(infoField);
        this.mainPage.Location = new System.Drawing.Point(4, 5);
        this.mainPage.Name = StringResources.hic(-1775801459);
        this.mainPage.Padding = new System.Windows.Forms.Padding(3);
        this.mainPage.Size = new System.Drawing.Size(411, 226);
        this.mainPage.TabIndex = 0;
        this.mainPage.Text = StringResources.hic(-1775888915);
        this.optionalCheckBox.AutoSize = true;
        this.optionalCheckBox.Location = new System.Drawing.Point(17, 148);
        this.optionalCheckBox.Name = StringResources.hic(-1775888936);
        this.optionalCheckBox.Size = new System.Drawing.Size(239, 19);
        this.optionalCheckBox.TabIndex = 2;
        this.optionalCheckBox.Text = StringResources.hic(-1775888972);
        this.optionalCheckBox.UseVisualStyleBackColor = true;
        this.questionCheckBox.AutoSize = true;
        this.questionCheckBox.Location = new System.Drawing.Point(17, 125);
        this.questionCheckBox.Name = StringResources.hic(-1775889297);
        this.questionCheckBox.Size = new System.Drawing.Size(305, 19);
        this.questionCheckBox.TabIndex = 1;
        this.questionCheckBox.Text = StringResources.hic(-1775889313);
        this.questionCheckBox.UseVisualStyleBackColor = true;
        this.noteLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.noteLabel.Location = new System.Drawing.Point(0, 0);
        this.noteLabel.Name = StringResources.hic(-1775820187);
        this.noteLabel.Padding = new System.Windows.Forms.Padding(17, 0, 0, 0);
        this.noteLabel.Size = new System.Drawing.Size(405, 48);
        this.noteLabel.TabIndex = 75;
        this.noteLabel.Text = StringResources.hic(-1775889172);
        this.unitLabel.AutoSize = true;
        this.unitLabel.Location = new System.Drawing.Point(131, 99);
        this.unitLabel.Name = StringResources.hic(-1775820265);
        this.unitLabel.Size = new System.Drawing.Size(12, 15);
        this.unitLabel.TabIndex = 74;
        this.unitLabel.Text = StringResources.hic(-1775888601);
        this.CountInput.SetIsFormatted(true);
        this.CountInput.SetDecimalDigits(4);
        this.CountInput.SetDecimalSeparator(StringResources.hic(-1775816275));
        this.CountInput.SetGroupSeparator(StringResources.hic(-1775816299));
        this.CountInput.SetValue(new decimal(new int[] { 0, 0, 0, 262144 }));
        this.CountInput.Location = new System.Drawing.Point(14, 96);
        this.CountInput.SetMaxValue(StringResources.hic(-1775816137));
        this.CountInput.SetMinValue(StringResources.hic(-1775816315));
        this.CountInput.Name = StringResources.hic(-1775888593);
        this.CountInput.ApplyValue(new decimal(new int[] { 0, 0, 0, 262144 }));
        this.CountInput.Size = new System.Drawing.Size(111, 23);
        this.CountInput.TabIndex = 0;
        this.CountInput.Text = StringResources.hic(-1775879897);
        this.CountInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.descriptionLabel.AutoSize = true;
        this.descriptionLabel.Location = new System.Drawing.Point(14, 30);
        this.descriptionLabel.Name = StringResources.hic(-1775879405);
        this.descriptionLabel.Size = new System.Drawing.Size(80, 15);
        this.descriptionLabel.TabIndex = 41;
        this.descriptionLabel.Text = StringResources.hic(-1775888612);
        this.descriptionTextBox.Location = new System.Drawing.Point(14, 48);
        this.descriptionTextBox.MaxLength = 100;
        this.descriptionTextBox.Name = StringResources.hic(-1775879391);
        this.descriptionTextBox.ReadOnly = true;
        this.descriptionTextBox.Size = new System.Drawing.Size(384, 23);
        this.descriptionTextBox.TabIndex = 40;
        this.descriptionTextBox.TabStop = false;
        this.countLabel.AutoSize = true;
        this.countLabel.Location = new System.Drawing.Point(14, 78);
        this.countLabel.Name = StringResources.hic(-1775888387);
        this.countLabel.Size = new System.Drawing.Size(60, 15);
        this.countLabel.TabIndex = 39;
        this.countLabel.Text = StringResources.hic(-1775888406);
        infoField.SetText(StringResources.hic(-1775888447));
        infoField.Location = new System.Drawing.Point(7, 7);
        infoField.Name = StringResources.hic(-1775819807);
        infoField.Size = new System.Drawing.Size(392, 21);
        infoField.TabIndex = 1;
        infoField.TabStop = false;
        this.notePanel.Controls.Add(this.noteLabel);
        this.notePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.notePanel.Location = new System.Drawing.Point(3, 175);
        this.notePanel.Name = StringResources.hic(-1775810672);
        this.notePanel.Size = new System.Drawing.Size(405, 48);
        this.notePanel.TabIndex = 76;
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(419, 260);
        this.Controls.Add(this.mainTabControl);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.hic(-1775815097))));
        this.Name = StringResources.hic(-1775888484);
        this.Text = StringResources.hic(-1775888484);
        this.Shown += OnShown;
        this.Controls.SetChildIndex(this.mainTabControl, 0);
        this.mainTabControl.ResumeLayout(false);
        this.mainPage.ResumeLayout(false);
        this.mainPage.PerformLayout();
        this.notePanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
	#endregion
}
