using System.Windows.Forms;
using DevExpress.Data;
using valdatra;

/// <summary>
/// List of the subscriptions of the current user and agenda (OpenItemsList): who submitted each
/// and whether it has been dealt with. The list only shows them.
/// </summary>
internal sealed class ListFilterForm : BaseDetailForm
{
    private System.ComponentModel.IContainer components;

    public ListFilterForm()
    {
        InitializeComponent();
    }

    protected override bool ConfigureGrid()
    {
        if (!base.ConfigureGrid())
            return false;

        groupGridController.AddColumn("SoastavateljID", StringResources.GetString("ListFilterForm_EnteredBy"), true, 250);
        groupGridController.AddColumn("Vyrizeno", StringResources.GetString("ListFilterForm_Done"), true, 80);
        SetSortColumn("Vyrizeno", ColumnSortOrder.Ascending);
        return true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        AutoScaleMode = AutoScaleMode.Font;
        Name = "ListFilterForm";
    }
}
