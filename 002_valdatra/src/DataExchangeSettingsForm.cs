/*
 * Lets the user pick the data exchange type of an AgendaExchangeObject, stored as an int per user
 * under one settings key. LoadFromObject reads that setting with a default of 0 and puts it on the
 * object. It checks the form's single radio button when the type is Client, and hides the main
 * tool strip and save button. OK goes through Confirm, which writes the chosen type back under the
 * same key, sets MakeAction and closes the form. Cancel only closes the form, leaving both the
 * setting and MakeAction as they were. SaveToObject calls Save on the object and shows its
 * ErrorMessage if that fails.
 */
using System;
using System.Windows.Forms;
using valdatra;
using System.Drawing;
using System.ComponentModel;

internal sealed class DataExchangeSettingsForm : BaseEditForm
{
    private IContainer components;
        
    private GuardedTabControl tabControl;
    private TabPage tabPage;
    private Panel contentPanel;
    
    private RadioButton clientRadioButton;
    
    private IconTextField headerField;
    
    private Label descriptionLabel;
        
    private Panel buttonPanel;
    
    private Button cancelButton;
    private Button okButton;

    private PictureBox iconPictureBox;

    private TableLayoutPanel layoutPanel;
    
    public DataExchangeSettingsForm()
    {
    	this.InitializeComponent();
    }
        
    protected override void LoadFromObject()
    {
    	base.LoadFromObject();
    	
    	this.SaveButton.Enabled = false;
    	this.MainToolStrip.Visible = false;
    	
    	(this.BaseObject as AgendaExchangeObject).DataExchangeType = (DataExchangeTypeEnum)(this.BaseObject as AgendaExchangeObject).BaseApplication.UserSettings.ReadSetting(this.ObjectNameForUserSettings, StringResources.hic(-1775861251), 0, DBObjectLocationEnum.Agenda);
    	  
    	// The value is read back from the object after the assignment, so the radio button
    	// reflects what was actually stored there.
    	DataExchangeTypeEnum exchangeType = (this.BaseObject as AgendaExchangeObject).DataExchangeType;
    	if (exchangeType == DataExchangeTypeEnum.Client) { this.clientRadioButton.Checked = true; }
    	
		this.RegisterControls(this.Controls);
    	
    	this.DoNotUseSaveQuestionDialogBeforeClose = true;	
    }
    
    protected override bool SaveToObject()
    {
    	bool result = false;
    	if (!base.SaveToObject()) { return result; }
		
		// A failed Save returns false, and the message includes the object's own ErrorMessage.
		if (!(this.BaseObject as AgendaExchangeObject).Save())
		{
			(this.BaseObject as AgendaExchangeObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133), ((AgendaExchangeObject)this.BaseObject).ErrorMessage));
			return result;
		}    	
    	
    	result = true;
    	return result;
    }
    
    private void OnOkClick(object sender, EventArgs e)
    {
    	this.Confirm();
    }
    private void Confirm()
    {
    	// An unchecked button leaves the type loaded in LoadFromObject unchanged, so that value is
    	// what gets written back.
    	if (clientRadioButton.Checked) { (this.BaseObject as AgendaExchangeObject).DataExchangeType = DataExchangeTypeEnum.Client; }
    	   	                    	             
		(this.BaseObject as AgendaExchangeObject).BaseApplication.UserSettings.WriteUserInt(this.ObjectNameForUserSettings, StringResources.hic(-1775861251), (int)(this.BaseObject as AgendaExchangeObject).DataExchangeType, DBObjectLocationEnum.Agenda);

    	(this.BaseObject as AgendaExchangeObject).MakeAction = true;
    	
    	// MakeAction and the user setting are both set before Close, so they are already in place
    	// when the form closes.
    	this.Close();
    }
    
    private void OnCancelClick(object sender, EventArgs e)
    {
    	this.Cancel();
    }
    private void Cancel()
    {
    	this.Close();
    }

	
    protected override void Dispose(bool disposing)
    {
		if (disposing)
		{
			// These handlers are the ones attached in InitializeComponent, and they are detached
			// here before the components are disposed.
			if (this.cancelButton != null) { cancelButton.Click -= new System.EventHandler(this.OnCancelClick); }
			if (this.okButton != null) { okButton.Click -= new System.EventHandler(this.OnOkClick); }
		}
    
        if (disposing && (this.components != null)) { this.components.Dispose(); }
        base.Dispose(disposing);
    }
    
    /// <summary>
    /// The layout has columns of 44, 16 and the rest. The icon spans two rows in column 0 and the
    /// radio button spans columns 1 and 2. The description sits in column 2, so it starts at x 72
    /// (padding 12 + 44 + 16), indented under the radio button's text.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataExchangeSettingsForm));
		this.tabControl = new GuardedTabControl();
        this.tabPage = new System.Windows.Forms.TabPage();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.layoutPanel = new TableLayoutPanel();
        this.headerField = new IconTextField();
        this.iconPictureBox = new PictureBox();
        this.descriptionLabel = new System.Windows.Forms.Label();
        this.clientRadioButton = new System.Windows.Forms.RadioButton();
        this.buttonPanel = new System.Windows.Forms.Panel();
        this.cancelButton = new System.Windows.Forms.Button();
        this.okButton = new System.Windows.Forms.Button();
        this.tabControl.SuspendLayout();
        this.tabPage.SuspendLayout();
        this.contentPanel.SuspendLayout();
        layoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        this.tabControl.Controls.Add(this.tabPage);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.ItemSize = new System.Drawing.Size(67, 1);
        this.tabControl.Location = new System.Drawing.Point(0, 25);
        this.tabControl.Name = StringResources.hic(-1775813084);
        this.tabControl.SetSelectedIndex(0);
        this.tabControl.SetSelectionEnabled(false);
        this.tabControl.Size = new System.Drawing.Size(569, 303);
        this.tabControl.TabIndex = 6;
        this.tabPage.BackColor = System.Drawing.SystemColors.Control;
        this.tabPage.Controls.Add(this.contentPanel);
        this.tabPage.Location = new System.Drawing.Point(4, 5);
        this.tabPage.Name = StringResources.hic(-1775875104);
        this.tabPage.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage.Size = new System.Drawing.Size(561, 294);
        this.tabPage.TabIndex = 0;
        this.tabPage.Text = StringResources.hic(-1775875104);
        this.contentPanel.Controls.Add(layoutPanel);
        this.contentPanel.Controls.Add(this.buttonPanel);
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contentPanel.Location = new System.Drawing.Point(3, 3);
        this.contentPanel.Name = StringResources.hic(-1775861296);
        this.contentPanel.Size = new System.Drawing.Size(555, 288);
        this.contentPanel.TabIndex = 5;
        layoutPanel.ColumnCount = 3;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 16f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        layoutPanel.Controls.Add(this.headerField, 0, 0);
        layoutPanel.Controls.Add(this.iconPictureBox, 0, 2);
        layoutPanel.Controls.Add(this.descriptionLabel, 2, 3);
        layoutPanel.Controls.Add(this.clientRadioButton, 1, 2);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new System.Drawing.Point(0, 0);
        layoutPanel.Margin = new Padding(0);
        layoutPanel.Name = StringResources.hic(-1775802838);
        layoutPanel.Padding = new Padding(12);
        layoutPanel.RowCount = 5;
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 12f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        layoutPanel.Size = new Size(555, 240);
        layoutPanel.TabIndex = 13;
        this.headerField.SetText(StringResources.hic(-1775861303));
        layoutPanel.SetColumnSpan(this.headerField, 3);
        this.headerField.Dock = DockStyle.Fill;
        this.headerField.Location = new System.Drawing.Point(12, 12);
        this.headerField.Margin = new Padding(0);
        this.headerField.Name = StringResources.hic(-1775819807);
        this.headerField.Size = new System.Drawing.Size(531, 18);
        this.headerField.TabIndex = 4;
        this.iconPictureBox.Dock = DockStyle.Fill;
        this.iconPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.hic(-1775861350))));
        this.iconPictureBox.Location = new System.Drawing.Point(12, 42);
        this.iconPictureBox.Margin = new Padding(0);
        this.iconPictureBox.Name = StringResources.hic(-1775861637);
        layoutPanel.SetRowSpan(this.iconPictureBox, 2);
        this.iconPictureBox.Size = new System.Drawing.Size(44, 84);
        this.iconPictureBox.TabIndex = 12;
        this.iconPictureBox.TabStop = false;
        this.descriptionLabel.AutoSize = true;
        descriptionLabel.Dock = DockStyle.Fill;
        this.descriptionLabel.Location = new System.Drawing.Point(72, 66);
        this.descriptionLabel.Margin = new Padding(0);
        this.descriptionLabel.Name = StringResources.hic(-1775861666);
        this.descriptionLabel.Size = new System.Drawing.Size(471, 60);
        this.descriptionLabel.TabIndex = 9;
        this.descriptionLabel.Text = StringResources.hic(-1775861698);
        this.clientRadioButton.AutoSize = true;
        layoutPanel.SetColumnSpan(this.clientRadioButton, 2);
        clientRadioButton.Dock = DockStyle.Fill;
        this.clientRadioButton.Location = new System.Drawing.Point(56, 42);
        this.clientRadioButton.Margin = new Padding(0);
        this.clientRadioButton.Name = StringResources.hic(-1775861617);
        this.clientRadioButton.Size = new System.Drawing.Size(487, 24);
        this.clientRadioButton.TabIndex = 7;
        this.clientRadioButton.TabStop = true;
        this.clientRadioButton.Text = StringResources.hic(-1775860895);
        this.clientRadioButton.UseVisualStyleBackColor = true;
        this.buttonPanel.BackColor = System.Drawing.Color.WhiteSmoke;
        this.buttonPanel.Controls.Add(this.cancelButton);
        this.buttonPanel.Controls.Add(this.okButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 240);
        this.buttonPanel.Name = StringResources.hic(-1775875241);
        this.buttonPanel.Size = new System.Drawing.Size(555, 48);
        this.buttonPanel.TabIndex = 11;
        this.cancelButton.Location = new System.Drawing.Point(460, 12);
        this.cancelButton.Name = StringResources.hic(-1775860970);
        this.cancelButton.Size = new System.Drawing.Size(84, 27);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = StringResources.hic(-1775875266);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
        this.okButton.Location = new System.Drawing.Point(369, 12);
        this.okButton.Name = StringResources.hic(-1775860978);
        this.okButton.Size = new System.Drawing.Size(84, 27);
        this.okButton.TabIndex = 0;
        this.okButton.Text = StringResources.hic(-1775883004);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OnOkClick);
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(569, 328);
        this.Controls.Add(this.tabControl);
        this.Name = StringResources.hic(-1775860740);
        this.Text = StringResources.hic(-1775860740);
        this.Controls.SetChildIndex(this.tabControl, 0);
        this.tabControl.ResumeLayout(false);
        this.tabPage.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }	
}
