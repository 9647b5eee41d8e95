/*
 * Edits the Zkratka value of one AbbreviationObject. LoadFromObject copies the value into a text
 * box that upper-cases input and takes at most 10 characters. SaveToObject writes the value back
 * only if three checks pass in order: the base validation, a non-empty text, and
 * SettingsContainer.DatabaseSettings.ContainsOnly against a resource string. Any failed check
 * returns false, and the two checks made here also show an error message first.
 */
using System.Windows.Forms;
using System.Data;
using valdatra;
using System.Drawing;
using System.ComponentModel;


internal sealed class AbbreviationEditForm : BaseEditForm
{
	private IContainer components;
	
	private TableLayoutPanel layoutPanel;
	
	private IconTextField headerField;
	
	private TextBox abbreviationTextBox;
	
	private Label abbreviationLabel;
	
	private Label descriptionLabel;
	
	public AbbreviationEditForm()
	{
		this.InitializeComponent();
	}
	
    protected override void LoadFromObject()
    {
    	base.LoadFromObject();
    	
    	this.abbreviationTextBox.Text = (this.BaseObject as AbbreviationObject).Zkratka;
    	
    	// Any exception from moving focus to the text box is swallowed, so the load still reaches
    	// RegisterControls.
    	try { this.abbreviationTextBox.Select(); } catch {}
    	
    	this.RegisterControls(this.Controls);
    }
    
    protected override bool SaveToObject()
    {
    	bool result = false;
    	// A base failure returns false here without showing this form's messages or touching
    	// Zkratka.
    	if (!base.SaveToObject()) { return result; }
    	
    	if (string.IsNullOrEmpty(this.abbreviationTextBox.Text))        	
		{
			(this.BaseObject as AbbreviationObject).BaseApplication.ShowErrorMessage(StringResources.hic(-1775852324));
			return result;
		}
		
		// Zkratka is assigned only after both checks pass, so rejected text never reaches the
		// object.
		if (!SettingsContainer.DatabaseSettings.ContainsOnly(this.abbreviationTextBox.Text, StringResources.hic(-1775852413)))
		{
			(this.BaseObject as AbbreviationObject).BaseApplication.ShowErrorMessage(StringResources.hic(-1775851690));
			return result;	        			
		}
		
		(this.BaseObject as AbbreviationObject).Zkratka = this.abbreviationTextBox.Text;
    	
    	result = true;
    	return result;
    }
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null)) { this.components.Dispose(); }
        base.Dispose(disposing);
    }
    
    private void InitializeComponent()
    {
    	layoutPanel = new TableLayoutPanel();
    	headerField = new IconTextField();
        this.abbreviationTextBox = new System.Windows.Forms.TextBox();
        this.abbreviationLabel = new System.Windows.Forms.Label();
        this.descriptionLabel = new System.Windows.Forms.Label();
        layoutPanel.SuspendLayout();
        this.SuspendLayout();
        layoutPanel.ColumnCount = 1;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
        layoutPanel.Controls.Add(headerField, 0, 0);
        layoutPanel.Controls.Add(abbreviationTextBox, 0, 3);
        layoutPanel.Controls.Add(abbreviationLabel, 0, 2);
        layoutPanel.Controls.Add(descriptionLabel, 0, 1);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new Point(0, 25);
        layoutPanel.Margin = new Padding(0);
        layoutPanel.Name = StringResources.hic(-1775802838);
        layoutPanel.Padding = new Padding(12, 0, 12, 12);
        layoutPanel.RowCount = 4;
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        layoutPanel.Size = new Size(255, 116);
        layoutPanel.TabIndex = 35;
        headerField.SetText(StringResources.hic(-1775814665));
        headerField.Dock = DockStyle.Fill;
        headerField.Location = new System.Drawing.Point(12, 0);
        headerField.Margin = new Padding(0);
        headerField.Name = StringResources.hic(-1775819807);
        headerField.Size = new System.Drawing.Size(231, 24);
        headerField.TabIndex = 1;
        this.abbreviationTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.abbreviationTextBox.Dock = DockStyle.Fill;
        this.abbreviationTextBox.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        this.abbreviationTextBox.Location = new System.Drawing.Point(12, 78);
        this.abbreviationTextBox.Margin = new Padding(0);
        this.abbreviationTextBox.MaxLength = 10;
        this.abbreviationTextBox.Name = StringResources.hic(-1775879765);
        this.abbreviationTextBox.Size = new System.Drawing.Size(231, 23);
        this.abbreviationTextBox.TabIndex = 32;
        this.abbreviationLabel.AutoSize = true;
        this.abbreviationLabel.Dock = DockStyle.Fill;
        this.abbreviationLabel.Location = new System.Drawing.Point(12, 56);
        this.abbreviationLabel.Margin = new Padding(0);
        this.abbreviationLabel.Name = StringResources.hic(-1775879781);
        this.abbreviationLabel.Padding = new System.Windows.Forms.Padding(0,0,0,3);
        this.abbreviationLabel.Size = new System.Drawing.Size(231, 22);
        this.abbreviationLabel.TabIndex = 33;
        this.abbreviationLabel.Text = StringResources.hic(-1775851611);
        this.abbreviationLabel.TextAlign = ContentAlignment.BottomLeft;
        this.descriptionLabel.Dock = DockStyle.Fill;
        this.descriptionLabel.Location = new System.Drawing.Point(12, 24);
        this.descriptionLabel.Margin = new Padding(0);
        this.descriptionLabel.Name = StringResources.hic(-1775801787);
        this.descriptionLabel.Size = new System.Drawing.Size(231, 32);
        this.descriptionLabel.TabIndex = 2;
        this.descriptionLabel.Text = StringResources.hic(-1775851621);
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(255, 141);
        this.Controls.Add(layoutPanel);
        this.Name = StringResources.hic(-1775852018);
        this.Text = StringResources.hic(-1775852018);
        this.Controls.SetChildIndex(layoutPanel, 0);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
