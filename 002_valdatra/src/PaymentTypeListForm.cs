/*
 * Lists payment types in a grid with one column of width 300, sorted ascending, and sends add,
 * edit, copy and delete through a PriceItem2 built from the module's BaseApplication. Each action
 * sets the wait cursor, calls the base override and disposes its PriceItem2 after use. On success
 * it calls RefreshAndSelect with frm.Id, so the grid reloads with the affected record selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;

internal sealed class PaymentTypeListForm : BaseDetailForm
{
    private IContainer components = null;

    public PaymentTypeListForm()
        : 
        base()
    {
        this.InitializeComponent();
    }

    protected override Boolean ConfigureGrid()
    {
        Boolean retval = false;
        // Returns false without adding the column when the base configuration fails.
        if (!base.ConfigureGrid())
        {
            return retval;
        }
        this.groupGridController.SetColumnInfo(StringResources.GetString(-1775815170), StringResources.GetString(-1776135722), true, 300);
        this.SetSortColumn(StringResources.GetString(-1775815170), DevExpress.Data.ColumnSortOrder.Ascending);
        retval = true;
        return retval;
    }

    protected override void AddRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.AddRecord();
        using (PriceItem2 frm = new PriceItem2(((ObjectListModule)this.BaseObject).BaseApplication))
        {
            // Edit is called without an id, so the card opens on its own initial state.
            if (frm.Edit())
            {
                this.RefreshAndSelect(frm.Id);
            }
        }
        this.Cursor = Cursors.Default;
    }

    protected override void EditRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.EditRecord();
        using (PriceItem2 frm = new PriceItem2(((ObjectListModule)this.BaseObject).BaseApplication))
        {
            // Edits the record whose id is selected in the main grid.
            if (frm.Edit(this.BaseObject.GetMainGridSelectedId()))
            {
                this.RefreshAndSelect(frm.Id);
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Copy opens the card through Create with the selected id, so the new record starts from
    /// the selected one's values.
    /// </summary>
    protected override void CopyRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.CopyRecord();
        using (PriceItem2 frm = new PriceItem2(((ObjectListModule)this.BaseObject).BaseApplication))
        {
            if (frm.Create(this.BaseObject.GetMainGridSelectedId()))
            {
                this.RefreshAndSelect(frm.Id);
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Always returns false; no caller reads it. When the base call succeeds it has already reset
    /// the wait cursor.
    /// </summary>
    protected override bool PrepareDelete()
    {
        Boolean retval = false;
        this.Cursor = Cursors.WaitCursor;
        if (!base.PrepareDelete())
        {
            this.Cursor = Cursors.Default;
            return retval;
        }
        return retval;
    }

    /// <summary>
    /// Deletes records one at a time through Delete(oid, false). The first failure stops the loop,
    /// and records already deleted stay deleted.
    /// </summary>
    protected override Boolean DeleteSelected(List<Guid> oids, out Boolean isDeleted)
    {
        // isDeleted becomes true after each successful delete, so it reports that something was
        // removed even when the method returns false. Example: with three ids where the second
        // fails, the first is deleted, isDeleted is true, the message shows the second card's
        // ErrorMessage, and the third id is never tried.
        Boolean retval = false;
        isDeleted = false;
        if (!base.DeleteSelected(oids, out isDeleted))
        {
            return retval;
        }
        Boolean flag = false;
        string errorMessage = String.Empty;
        foreach (Guid oid in oids)
        {
            // A new PriceItem2 is made for each id and disposed before the next one.
            using (PriceItem2 frm = new PriceItem2(((ObjectListModule)this.BaseObject).BaseApplication))
            {
                if (!frm.Delete(oid, false))
                {
                    flag = true;
                    errorMessage = frm.ErrorMessage;
                    break;
                }
            }
            isDeleted = true;
        }
        if (flag)
        {
            ((ObjectListModule)this.BaseObject).BaseApplication.ShowErrorMessage(String.Format(StringResources.GetString(-1775798614), errorMessage));
        }
        else
        {
            retval = true;
        }
        return retval;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = StringResources.GetString(-1776135143);
    }
}
