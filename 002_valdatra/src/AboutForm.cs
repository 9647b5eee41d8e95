/*
 * Shows a plain form whose icon, name and caption come from resources; it adds no controls or
 * behavior to its BaseEditForm base.
 */
using System.Windows.Forms;

internal sealed class AboutForm : BaseEditForm
{
	#region - Designer

	private System.ComponentModel.IContainer components;
	#endregion

	#region - Constructor

	public AboutForm() { InitializeComponent(); }
	#endregion

	#region - Dispose

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) components.Dispose();
		base.Dispose(disposing);
	}
	#endregion

	#region - InitializeComponent
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
		this.SuspendLayout();
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(446, 262);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.hic(-1775815097))));
		this.Name = StringResources.hic(-1775890212);
		this.Text = StringResources.hic(-1775890212);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

}
