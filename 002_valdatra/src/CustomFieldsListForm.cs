/*
 * Lists user-defined fields from the editor's InnerObjectDataTable and lets the user add or change
 * them. A split button with five menu items chooses the entity type for a new field. AddNewField
 * then asks FindFreeFieldIndex for the lowest free slot up to UzivatelskePoleMaxCount and the next
 * order number, fills a CustomFieldSettings object and, if it is confirmed, adds a row to the
 * shared table. Selecting a row opens the same settings object on that row and writes the result
 * back. Menu and grid handlers are attached in InitializeLayout and detached in Dispose.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using valdatra;

#region uziv pole

internal sealed class CustomFieldsListForm : ListForm2
{
    /// <summary>
    /// These items are created in InitializeLayout, not in InitializeComponent, so they stay null
    /// until the layout runs. Dispose checks each one for null for that reason.
    /// </summary>
    private ToolStripSplitButton tssbNew;
    private ToolStripMenuItem tsmiNewZakazka;
    private ToolStripMenuItem tsmiNewPoptavka;
    private ToolStripMenuItem tsmiNewNabidka;
    private ToolStripMenuItem tsmiNewObjednavka;
    private ToolStripMenuItem tsmiNewGlobal;
    private ToolStripLabel tslTip;

    private System.ComponentModel.IContainer components;

    public CustomFieldsListForm()
    {
        InitializeComponent();
    }

    #region Standardni metody

    protected override bool InitializeLayout()
    {
        bool result = false;

        if (!base.InitializeLayout()) return result;

        // The status strip tip shows the per-type limit, UzivatelskePoleMaxCount, in orange-red,
        // so the user sees the cap before FindFreeFieldIndex rejects an addition.
        tslTip = new ToolStripLabel(string.Format(StringResources.GetCaptionFromResources(-1776102378), (BaseObject as CustomFieldsEditor).UzivatelskePoleMaxCount));
        tslTip.ForeColor = System.Drawing.Color.OrangeRed;
        BaseObject.InfoStatusStrip.Items.Add(tslTip);

        // The split button inserted at index 0 takes FirstButton's place and borrows its image.
        // FirstButton is therefore hidden, not removed.
        FirstButton.Visible = false;
        SecondButton.Text = StringResources.GetCaptionFromResources(-1776102267);
        ThirdButton.Visible = false;

        tssbNew = new ToolStripSplitButton();
        tssbNew.Text = StringResources.GetCaptionFromResources(-1776101540);
        tssbNew.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        tssbNew.Image = FirstButton.Image;
        tssbNew.AutoToolTip = false;
        // MouseDown opens the drop-down on any press, so a new field is always created through one
        // of the five entity-type items.
        tssbNew.MouseDown += new MouseEventHandler(tssbNew_MouseDown);
        ToolBar.Items.Insert(0, tssbNew);

        tsmiNewZakazka = new ToolStripMenuItem();
        tsmiNewZakazka.Text = StringResources.GetCaptionFromResources(-1776101593);
        tsmiNewZakazka.Click += new EventHandler(tsmiNewZakazka_Click);
        tssbNew.DropDownItems.Add(tsmiNewZakazka);

        tsmiNewPoptavka = new ToolStripMenuItem();
        tsmiNewPoptavka.Text = StringResources.GetCaptionFromResources(-1776101611);
        tsmiNewPoptavka.Click += new EventHandler(tsmiNewPoptavka_Click);
        tssbNew.DropDownItems.Add(tsmiNewPoptavka);

        tsmiNewNabidka = new ToolStripMenuItem();
        tsmiNewNabidka.Text = StringResources.GetCaptionFromResources(-1776101632);
        tsmiNewNabidka.Click += new EventHandler(tsmiNewNabidka_Click);
        tssbNew.DropDownItems.Add(tsmiNewNabidka);

        tsmiNewObjednavka = new ToolStripMenuItem();
        tsmiNewObjednavka.Text = StringResources.GetCaptionFromResources(-1776101378);
        tsmiNewObjednavka.Click += new EventHandler(tsmiNewObjednavka_Click);
        tssbNew.DropDownItems.Add(tsmiNewObjednavka);

        tsmiNewGlobal = new ToolStripMenuItem();
        tsmiNewGlobal.Text = StringResources.GetCaptionFromResources(-1776101397);
        tsmiNewGlobal.Click += new EventHandler(tsmiNewGlobal_Click);
        tssbNew.DropDownItems.Add(tsmiNewGlobal);

        Grid.AddColumn(StringResources.GetCaptionFromResources(-1775815155));
        Grid.AddColumn(StringResources.GetCaptionFromResources(-1775815170), StringResources.GetCaptionFromResources(-1776101958), true, 147);
        Grid.AddColumn(StringResources.GetCaptionFromResources(-1776095425), StringResources.GetCaptionFromResources(-1776102108), true, 55);
        Grid.AddColumn(StringResources.GetCaptionFromResources(-1776080744), StringResources.GetCaptionFromResources(-1776053682), true, 55);
        Grid.AddColumn(StringResources.GetCaptionFromResources(-1776095444), StringResources.GetCaptionFromResources(-1776101460), true, 120);
        // The grid binds directly to the inner table, so rows added by AddNewField or refilled by
        // SelectGrid appear without a reload.
        Grid.GridControl.DataSource = BaseObject.InnerObjectDataTable;

        Grid.MainView.CustomDrawCell += gridView_CustomDrawCell;
        Grid.AllowSearch = false;
        Grid.AllowMultiSelect = false;

        // Rows are sorted ascending by the same column that FindFreeFieldIndex reads as the order
        // value.
        Grid.MainView.SortInfo.ClearSorting();
        Grid.MainView.SortInfo.Add(
            Grid.MainView.Columns[StringResources.GetCaptionFromResources(-1776080744)],
            DevExpress.Data.ColumnSortOrder.Ascending);

        Grid.MainView.MoveFirst();

        UpdateButtonStates();

        result = true;

        return result;
    }

    /// <summary>
    /// The stored value in the entity-type column is cast to UzivatelskePoleEntityTypeEnum and
    /// shown as its caption from DatabaseSettings. Cells in other columns keep their own text.
    /// </summary>
    private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        DataRow dataRow = ((GridView)sender).GetDataRow(e.RowHandle);

        if (e.Column.FieldName == StringResources.GetCaptionFromResources(-1776095444))
        {
            e.DisplayText = SettingsContainer.DatabaseSettings.GetEntityTypeCaption((UzivatelskePoleEntityTypeEnum)dataRow[StringResources.GetCaptionFromResources(-1776095444)]);
        }
    }

    private void tssbNew_MouseDown(object sender, MouseEventArgs e)
    {
        tssbNew.ShowDropDown();
    }

    private void tsmiNewZakazka_Click(object sender, EventArgs e)
    {
        AddNewField(UzivatelskePoleEntityTypeEnum.Zakazka);
    }

    private void tsmiNewPoptavka_Click(object sender, EventArgs e)
    {
        AddNewField(UzivatelskePoleEntityTypeEnum.Poptavka);
    }

    private void tsmiNewNabidka_Click(object sender, EventArgs e)
    {
        AddNewField(UzivatelskePoleEntityTypeEnum.Nabidka);
    }

    private void tsmiNewObjednavka_Click(object sender, EventArgs e)
    {
        AddNewField(UzivatelskePoleEntityTypeEnum.Objednavka);
    }

    private void tsmiNewGlobal_Click(object sender, EventArgs e)
    {
        AddNewField(UzivatelskePoleEntityTypeEnum.DokladGlobalni);
    }

    /// <summary>
    /// FocusGrid runs before the free-slot check, so it still runs when the type is full and the
    /// method returns early.
    /// </summary>
    private void AddNewField(UzivatelskePoleEntityTypeEnum entityType)
    {
        base.FocusGrid();

        int fieldIndex = 0;
        int order = 0;

        if (!FindFreeFieldIndex(entityType, out fieldIndex, out order)) return;

        // The settings object works on the same inner table and receives its entity type, slot
        // index and order before Edit. A row is created and focused by the new Id only when Edit
        // returns true.
        CustomFieldSettings frmUzivatelskePoleIED = new CustomFieldSettings(BaseObject.BaseApplication, this.BaseObject.InnerObjectDataTable);
        frmUzivatelskePoleIED.IsInnerObject = true;
        frmUzivatelskePoleIED.EntityType = entityType;
        frmUzivatelskePoleIED.FieldIndex = fieldIndex;
        frmUzivatelskePoleIED.Poradi = order;

        if (frmUzivatelskePoleIED.Edit())
        {
            BaseObject.CreateRowFromObject(frmUzivatelskePoleIED);
            Grid.FocusRow(frmUzivatelskePoleIED.Id);
        }

    }

    /// <summary>
    /// Each entity type has slots 1 to UzivatelskePoleMaxCount, and the first slot with no matching
    /// row in the table wins. For example, if slots 1 and 2 of a type are taken, fieldIndex becomes
    /// 3. If every slot is taken, or the limit is below 1, fieldIndex stays 0, an error naming the
    /// limit is shown and the method returns false.
    /// </summary>
    private bool FindFreeFieldIndex(UzivatelskePoleEntityTypeEnum entityType, out int fieldIndex, out int order)
    {
        bool result = false;
        fieldIndex = 0;
        order = 0;

        int i;
        for (i = 1; i <= (BaseObject as CustomFieldsEditor).UzivatelskePoleMaxCount; i++)
        {
            // The formatted filter receives the entity type as an int and the candidate slot i. A
            // Select with no matching rows means the slot is free.
            if (BaseObject.InnerObjectDataTable.Select(string.Format(StringResources.GetCaptionFromResources(-1776101487), (int)entityType, i)).Length == 0)
            {
                fieldIndex = i;
                break;
            }
        }

        if (fieldIndex == 0)
        {
            BaseObject.BaseApplication.ShowErrorMessage(string.Format(StringResources.GetCaptionFromResources(-1776101791), (BaseObject as CustomFieldsEditor).UzivatelskePoleMaxCount));
            return result;
        }

        // Rows of this entity type are selected with a sort string. The order column of the first
        // returned row becomes the base order.
        DataRow[] rows = BaseObject.InnerObjectDataTable.Select(string.Format(StringResources.GetCaptionFromResources(-1776101740), (int)entityType), StringResources.GetCaptionFromResources(-1776101745));
        if (rows.Length > 0)
        {
            order = (int)rows[0][StringResources.GetCaptionFromResources(-1776080744)];
        }
        // The order is incremented even when no rows exist, so the first field of a type gets
        // order 1. If the first row holds 3, the new field gets 4.
        order = order + 1;

        result = true;
        return result;

    }

    /// <summary>
    /// Edits the focused row in place. When the settings Edit confirms, FillRowFromObject writes
    /// the changes back into that same DataRow and the row is refocused by Id.
    /// </summary>
    protected override void SelectGrid()
    {
        base.SelectGrid();

        DataRow dataRow = Grid.GetFocusedDataRow();

        CustomFieldSettings frmUzivatelskePoleIED = new CustomFieldSettings(BaseObject.BaseApplication, this.BaseObject.InnerObjectDataTable);
        frmUzivatelskePoleIED.IsInnerObject = true;
        frmUzivatelskePoleIED.InnerObjectDataRow = dataRow;

        if (frmUzivatelskePoleIED.Edit(Grid.GetFocusedId()))
        {
            BaseObject.FillRowFromObject(frmUzivatelskePoleIED, dataRow);
            Grid.FocusRow(frmUzivatelskePoleIED.Id);
        }
    }

    protected override void EditSelectedRow()
    {
        // The base edit runs only after the user answers Yes in the warning dialog. Any other
        // answer leaves the row unchanged.
        if (BaseObject.BaseApplication.ShowMessage(StringResources.GetCaptionFromResources(-1776100995), StringResources.GetCaptionFromResources(-1775808001), MessageBoxButtons.YesNo,  MessageBoxIcon.Exclamation) != DialogResult.Yes)            {
            return;            }
        base.EditSelectedRow();
    }

    #endregion

    #region TechMetody

    /// <summary>
    /// Removing a newly created delegate detaches the matching handler, because delegates to the
    /// same method on the same instance compare equal. The handlers attached in InitializeLayout
    /// are released this way before the base dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (tssbNew != null)
            {
                tssbNew.MouseDown -= new MouseEventHandler(tssbNew_MouseDown);
            }
            if (tsmiNewZakazka != null)
            {
                tsmiNewZakazka.Click -= new EventHandler(tsmiNewZakazka_Click);
            }
            if (tsmiNewPoptavka != null)
            {
                tsmiNewPoptavka.Click -= new EventHandler(tsmiNewPoptavka_Click);
            }
            if (tsmiNewNabidka != null)
            {
                tsmiNewNabidka.Click -= new EventHandler(tsmiNewNabidka_Click);
            }
            if (tsmiNewObjednavka != null)
            {
                tsmiNewObjednavka.Click -= new EventHandler(tsmiNewObjednavka_Click);
            }
            if (tsmiNewGlobal != null)
            {
                tsmiNewGlobal.Click -= new EventHandler(tsmiNewGlobal_Click);
            }
            if (Grid != null)
            {
                Grid.MainView.CustomDrawCell -= new RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
            }
        }
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    /// <summary>
    /// Only the container, font scaling and window caption are set here. All toolbar items, columns
    /// and handlers are added later in InitializeLayout.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = StringResources.GetCaptionFromResources(-1775901706);
    }

    #endregion
}

#endregion
