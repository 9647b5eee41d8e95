/*
 * Declares a form that only sets its client size, name, title and resource icon on construction
 * and disposes its components container alongside the base.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

sealed class MainForm : BaseEditForm
{
    private IContainer components = null;

    public MainForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        this.SuspendLayout();
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(537, 262);
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.Name = "CShpControls";
        this.Text = "CShpControls";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
