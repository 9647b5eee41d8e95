using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

internal sealed class ItemValidationForm : BaseDetailForm
{
    private IContainer components;

    public ItemValidationForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Returns false without adding the column if base sorting setup fails.
    /// </summary>
    protected override bool ConfigureGrid()
    {
        bool result = false;
        if (!base.ConfigureGrid())
        {
            return result;
        }
        // The same column key is registered here and then sorted on below. The sort relies on that
        // column being set up first.
        groupGridController.AddColumn(StringResources.hic(-1775815170), StringResources.hic(-1776135722), true, 300);
        SetSortColumn(StringResources.hic(-1775815170), DevExpress.Data.ColumnSortOrder.Ascending);
        result = true;
        return result;
    }

    protected override void AddRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.AddRecord();
        // The list moves to the new record only when its card is confirmed. Otherwise the form
        // just restores the cursor.
        using (NumberSeries2 obj = new NumberSeries2(((DocumentListForm)base.BaseObject).BaseApplication))
        {
            if (obj.Edit())
            {
                this.RefreshAndSelect(obj.Id);
            }
        }
        this.Cursor = Cursors.Default;
    }

    protected override void EditRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.EditRecord();
        using (NumberSeries2 obj = new NumberSeries2(((DocumentListForm)base.BaseObject).BaseApplication))
        {
            // The row currently selected in the main grid is opened for editing.
            if (obj.Edit(base.BaseObject.GetMainGridSelectedId()))
            {
                this.RefreshAndSelect(obj.Id);
            }
        }
        this.Cursor = Cursors.Default;
    }

    protected override void CopyRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.CopyRecord();
        using (NumberSeries2 obj = new NumberSeries2(((DocumentListForm)base.BaseObject).BaseApplication))
        {
            if (obj.Create(base.BaseObject.GetMainGridSelectedId()))
            {
                this.RefreshAndSelect(obj.Id);
            }
        }
        this.Cursor = Cursors.Default;
    }

    protected override bool PrepareDelete()
    {
        bool result = false;
        this.Cursor = Cursors.WaitCursor;
        if (!base.PrepareDelete())
        {
            this.Cursor = Cursors.Default;
            return result;
        }
        return result;
    }

    /// <summary>
    /// Returns false when the base check fails or any record fails its update check. anyDeleted becomes
    /// true once at least one record has passed.
    /// </summary>
    protected override bool DeleteSelected(List<System.Guid> ids, out bool anyDeleted)
    {
        bool result = false;
        anyDeleted = false;
        if (!base.DeleteSelected(ids, out anyDeleted))
        {
            return result;
        }
        NumberSeries2 series;
        bool failed = false;
        string errMessage = string.Empty;
        // Each selected id is checked with a fresh NumberSeries2, and the loop stops at the first
        // failure, so only that record's ErrorMessage is reported. Ids after it are not checked.
        foreach (System.Guid id in ids)
        {
            using (series = new NumberSeries2(((DocumentListForm)base.BaseObject).BaseApplication))
            {
                if (!series.Delete(id, false))
                {
                    failed = true;
                    errMessage = series.ErrorMessage;
                    break;
                }
            }
            anyDeleted = true;
        }
        // On an empty list the loop never runs, so validation succeeds and anyDeleted keeps the value the
        // base call gave it.
        if (failed)
        {
            ((DocumentListForm)base.BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775798614), errMessage));
        }
        else
        {
            result = true;
        }
        return result;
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
        components = new Container();
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Text = StringResources.hic(-1776135753);
    }
}
