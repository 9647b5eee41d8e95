/*
 * Fills in the hooks of BaseDetailForm for this list. Each hook first calls the base version and
 * goes on only when it allows, then works through a short-lived ProcessingRecord made from the
 * module's application. After a successful add, edit or copy, the list is reloaded and the
 * record's Id is selected, so the grid shows the change at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using valdatra;

/// <summary>
/// List of the prepared GDPR processing reasons (ItemListModule): code and reason; new, edit,
/// copy and delete through ProcessingRecord. Also the picker of a reason for the GDPR cards.
/// </summary>
internal sealed class ListFilterDialog : BaseDetailForm
{
    private System.ComponentModel.IContainer components;

    public ListFilterDialog()
    {
        InitializeComponent();
    }

    protected override bool ConfigureGrid()
    {
        // Columns are added only when the base has set up the grid.
        if (!base.ConfigureGrid())
            return false;

        groupGridController.AddColumn("Kod", StringResources.GetString("ListFilterDialog_Code"), true, 120);
        groupGridController.AddColumn("DuvodZpracovani", StringResources.GetString("ListFilterDialog_ProcessingReason"), true, 400);
        // Rows start sorted by code.
        SetSortColumn("Kod", ColumnSortOrder.Ascending);
        return true;
    }

    protected override void AddRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.AddRecord();
        using (ProcessingRecord record = new ProcessingRecord(((ItemListModule)BaseObject).BaseApplication))
        {
            if (record.Edit())
                RefreshAndSelect(record.Id);
        }
        Cursor = Cursors.Default;
    }

    protected override void EditRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.EditRecord();
        using (ProcessingRecord record = new ProcessingRecord(((ItemListModule)BaseObject).BaseApplication))
        {
            // Edits the record of the row selected in the main grid; a cancelled or failed edit
            // leaves the list as it is.
            if (record.Edit(BaseObject.GetMainGridSelectedId()))
                RefreshAndSelect(record.Id);
        }
        Cursor = Cursors.Default;
    }

    protected override void CopyRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.CopyRecord();
        using (ProcessingRecord record = new ProcessingRecord(((ItemListModule)BaseObject).BaseApplication))
        {
            // Create with the selected id makes a new record from it; after the reload the copy is
            // selected, not its source.
            if (record.Create(BaseObject.GetMainGridSelectedId()))
                RefreshAndSelect(record.Id);
        }
        Cursor = Cursors.Default;
    }

    /// <summary>Deletes the records one after another; the first failure stops and is shown.</summary>
    protected override bool DeleteSelected(List<Guid> ids, out bool changed)
    {
        // The base can refuse the delete; nothing is deleted then.
        if (!base.DeleteSelected(ids, out changed))
            return false;
        foreach (Guid id in ids)
        {
            using (ProcessingRecord record = new ProcessingRecord(((ItemListModule)BaseObject).BaseApplication))
            {
                if (!record.Delete(id, false))
                {
                    ((ItemListModule)BaseObject).BaseApplication.ShowErrorMessage(record.ErrorMessage);
                    return false;
                }
            }
            // Set after each deleted record, so when a later one fails, changed still reports the
            // earlier deletions.
            changed = true;
        }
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
        Name = "ListFilterDialog";
    }
}
