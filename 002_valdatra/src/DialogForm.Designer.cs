using System.Windows.Forms;


internal sealed class DialogForm : BaseEditForm
{
    private System.ComponentModel.IContainer components;

    public DialogForm()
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
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = StringResources.GetString("CAgendaEdit");
    }
}
