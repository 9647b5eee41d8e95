/*
 * User control that docks an icon at the left and fills the remaining width with an underlined
 * label; GetText and SetText read and write that label's text.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed class IconTextField : UserControl {
	private IContainer components;
	private PictureBox iconPictureBox;
	private UnderlinedLabel textLabel;
	public IconTextField()
	{
		InitializeComponent();
	}

	public string GetText()
	{
		return textLabel.Text;
	}

	public void SetText(string value)
	{
		textLabel.Text = value;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(IconTextField));
		this.iconPictureBox = new PictureBox();
		this.textLabel = new UnderlinedLabel();
		((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
		SuspendLayout();
		//PictureBox1
		this.iconPictureBox.Dock = DockStyle.Left;
		this.iconPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox1.Image")));
		this.iconPictureBox.Location = new System.Drawing.Point(0, 0);
		this.iconPictureBox.Name = "PictureBox1";
		this.iconPictureBox.Padding = new Padding(0, 0, 3, 0);
		this.iconPictureBox.Size = new System.Drawing.Size(19, 18);
		this.iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		this.iconPictureBox.TabIndex = 0;
		this.iconPictureBox.TabStop = false;
		//WarningText
		this.textLabel.BackColor = System.Drawing.Color.Transparent;
		this.textLabel.Dock = DockStyle.Fill;
		this.textLabel.SetAccentColor(System.Drawing.Color.SteelBlue);
		this.textLabel.ForeColor = System.Drawing.Color.SteelBlue;
		this.textLabel.Location = new System.Drawing.Point(19, 0);
		this.textLabel.Margin = new Padding(3, 0, 3, 0);
		this.textLabel.Name = "WarningText";
		this.textLabel.Size = new System.Drawing.Size(131, 18);
		this.textLabel.TabIndex = 1;
		this.textLabel.TabStop = false;
		this.textLabel.Text = "WarningText";
		this.textLabel.SetHighlighted(false);
		//WarningDisplayControl
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(this.textLabel);
		Controls.Add(iconPictureBox);
		Name = "WarningDisplayControl";
		Size = new System.Drawing.Size(150, 18);
		((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
