using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// A form whose only setup is a caption taken from the string resources.
/// </summary>
internal sealed class CaptionedForm : BaseEditForm
{
    private System.ComponentModel.IContainer components = null;

    public CaptionedForm()
    {
        InitializeComponent();
    }

    #region Dispose 
    /// <summary>
    /// Uvolneni objektu z pameti
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Components are released only on an explicit Dispose, not during finalization.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = StringResources.GetString(-1775889598);
    }

    #endregion Component Designer generated code
}
