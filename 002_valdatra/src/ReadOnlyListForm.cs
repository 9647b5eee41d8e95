/*
 * Shows a read-only list of documents from the base object's inner data table, sorted descending
 * by one column, where SecondButton is the only row action left and opens the focused document.
 */
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

internal sealed class ReadOnlyListForm : ListForm2
{
    private System.ComponentModel.IContainer components;

    public ReadOnlyListForm()
    {
        InitializeComponent();

    }

    protected override bool InitializeLayout()
    {
        if (!base.InitializeLayout())
            return false;

        // First, third and fourth buttons are hidden; SecondButton gets its own image and text.
        FirstButton.Visible = false;
        ThirdButton.Visible = false;
        FourthButton.Visible = false;
        SecondButton.Image = ImageResources.GetBitmapResource19();
        SecondButton.Text = StringResources.GetString(-1775995164);

        Grid.SetTableName(StringResources.GetString(-1775815155));
        Grid.AddColumn(StringResources.GetString(-1775799406), StringResources.GetString(-1775835428), true, 100);
        Grid.AddColumn(StringResources.GetString(-1775995215), StringResources.GetString(-1775803931), true, 100);
        Grid.AddColumn(StringResources.GetString(-1775796994), StringResources.GetString(-1775994526), true, 250);
        Grid.AddColumn(StringResources.GetString(-1775799341), StringResources.GetString(-1775804149), true, 105);
        Grid.AddColumn(StringResources.GetString(-1775797022), StringResources.GetString(-1775803984), true, 250);

        Grid.GridControl.DataSource = BaseObject.InnerObjectDataTable;
        // Any existing sort is cleared so this descending sort is the only one, and MoveFirst
        // focuses the top row of that order.
        Grid.MainView.SortInfo.ClearSorting();
        Grid.MainView.SortInfo.Add(Grid.MainView.Columns[StringResources.GetString(-1775799341)], DevExpress.Data.ColumnSortOrder.Descending);
        Grid.MainView.MoveFirst();
        UpdateButtonStates();

        return true;
    }


    protected override void SelectGrid()
    {
        // The wait cursor covers the whole open and is reset afterwards, whatever OpenDocument
        // returned.
        this.Cursor = Cursors.WaitCursor;
        base.SelectGrid();

        DataRow curRow = Grid.GetFocusedDataRow();
        // The row holds the DocumentEditor2 object itself, so it is opened directly instead of
        // being loaded by id.
        DocumentEditor2 doc = (DocumentEditor2)curRow[StringResources.GetString(-1775817779)];

        // On success the row is refreshed from the object and refocused by id, so focus follows
        // the row if the refreshed values move it within the sort.
        if (doc.OpenDocument())
        {
            BaseObject.FillRowFromObject(doc, curRow);
            Grid.FocusRow(doc.Id);
        }
        this.Cursor = Cursors.Default;
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = StringResources.GetString(-1776050803);
    }
    #endregion
}
