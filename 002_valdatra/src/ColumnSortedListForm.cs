/*
 * Implements a grid list of PaymentTypeCard records. ConfigureGrid sets up one sorted column. Add,
 * edit, copy and delete each open a short-lived PaymentTypeCard that does the actual work. After a
 * successful add, edit or copy, the list is refreshed and the resulting record's Id is selected.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

internal sealed class ColumnSortedListForm : BaseDetailForm
{
    private System.ComponentModel.IContainer components;

    public ColumnSortedListForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returns false and leaves the grid as it is when the base setup fails. Otherwise it adds one
    /// visible column 300 wide and sorts ascending on that same field.
    /// </summary>
    protected override bool ConfigureGrid()
    {
        bool result = false;

        if (!base.ConfigureGrid())
            return result;

        // The first key is also passed to SetSortColumn below, so the column and the sort field
        // must stay the same string.
        groupGridController.AddColumn(StringResources.GetString(-1775815170), StringResources.GetString(-1776135722), true, 300);
        SetSortColumn(StringResources.GetString(-1775815170), ColumnSortOrder.Ascending);

        result = true;

        return result;
    }

    protected override void AddRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.AddRecord();

        // Edit() with no id opens the card for a new record.
        using (PaymentTypeCard card = new PaymentTypeCard((BaseObject as DocumentListView).BaseApplication))
        {
            if (card.Edit())
            {
                // Runs only when the card reports success, so a cancelled dialog leaves the list
                // and selection untouched.
                RefreshAndSelect(card.Id);
            }
        }
        Cursor = Cursors.Default;
    }

    protected override void EditRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.EditRecord();

        using (PaymentTypeCard card = new PaymentTypeCard((BaseObject as DocumentListView).BaseApplication))
        {
            if (card.Edit(BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(card.Id);
            }
        }
        Cursor = Cursors.Default;
    }

    protected override void CopyRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.CopyRecord();

        using (PaymentTypeCard card = new PaymentTypeCard((BaseObject as DocumentListView).BaseApplication))
        {
            // Create with the selected id opens a new record based on the selected one, so the
            // refreshed selection moves to the copy rather than the source row.
            if (card.Create(BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(card.Id);
            }
        }
        Cursor = Cursors.Default;
    }

    protected override bool PrepareDelete()
    {
        bool result = false;
        Cursor = Cursors.WaitCursor;
        if (!base.PrepareDelete())
        {
            Cursor = Cursors.Default;
            return result;
        }
        return result;
    }

    protected override bool DeleteSelected(List<Guid> ids, out bool hasDeletable)
    {
        bool result = false;

        hasDeletable = false;

        if (!base.DeleteSelected(ids, out hasDeletable))
            return result;

        // Each id gets its own card, and the loop stops at the first failed delete. For ids a, b,
        // c where b fails, only a is removed, c is never tried, hasDeletable is true and the
        // method returns false.
        foreach (Guid id in ids)
        {
            using (PaymentTypeCard card = new PaymentTypeCard((BaseObject as DocumentListView).BaseApplication))
            {
                // The false argument is passed through as Delete's confirm flag.
                if (!card.Delete(id, false))
                {
                    (BaseObject as DocumentListView).BaseApplication.ShowErrorMessage(String.Format(StringResources.GetString(-1775798614), card.ErrorMessage));
                    return result;
                }
            }

            // Set after each successful delete, so it tells the caller whether at least one row
            // went away even if a later one failed.
            hasDeletable = true;
        }

        result = true;

        return result;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = StringResources.GetString(-1776133759);
    }
}
