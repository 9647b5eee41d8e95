/*
 * List form whose grid shows two columns sorted by the first. Its add, edit, copy and delete
 * actions each work through a short-lived PriceGroup built from the list module's application.
 * Each single-record action shows a wait cursor and calls the base action. When the PriceGroup
 * call succeeds, it refreshes the list and selects that object's id. Deleting several rows goes
 * one id at a time and stops at the first failure.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;

internal sealed class ListForm: BaseDetailForm
{
    /// <summary>
    /// Disposed with the form only when set; InitializeComponent here leaves it null.
    /// </summary>
    private IContainer components;

    public ListForm()
    {
        InitializeComponent();
    }
    
    /// <summary>
    /// Sets the two button captions, adds two columns with sizes 150 and 300, and sorts ascending
    /// by the first; when the base setup fails it returns false without touching the grid.
    /// </summary>
    protected override bool ConfigureGrid()
    {
        bool result = false;

        if (!base.ConfigureGrid())
            return result;

        FirstActionButton.Text = StringResources.hic(-1775768673);
        SaveButton.Text = StringResources.hic(-1775768998);

        groupGridController.AddColumn(StringResources.hic(-1775816740), StringResources.hic(-1775816740), true, 150);
        groupGridController.AddColumn(StringResources.hic(-1775815170), StringResources.hic(-1775863543), true, 300);

        // The sort key is the same resource string that serves as both name and caption of the
        // first column.
        SetSortColumn(StringResources.hic(-1775816740), ColumnSortOrder.Ascending);

        result = true;

        return result;
    }

    protected override void AddRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.AddRecord();
        // BaseObject is cast to AgendaRecordListModule to reach the application; the PriceGroup is
        // disposed as soon as its editor returns.
        using (PriceGroup f = new PriceGroup(((AgendaRecordListModule)this.BaseObject).BaseApplication))
        {
            if (f.Edit())
                RefreshAndSelect(f.Id);
        }
        Cursor = Cursors.Default;
    }
    protected override void EditRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.EditRecord();
        using (PriceGroup f = new PriceGroup(((AgendaRecordListModule)this.BaseObject).BaseApplication))
        {
            if (f.Edit(this.BaseObject.GetMainGridSelectedId()))
                RefreshAndSelect(f.Id);
        }
        Cursor = Cursors.Default;
    }
    protected override void CopyRecord()
    {
        Cursor = Cursors.WaitCursor;
        base.CopyRecord();
        using (PriceGroup f = new PriceGroup(((AgendaRecordListModule)this.BaseObject).BaseApplication))
        {
            // The selected row's id goes to Create here, whereas EditRecord passes it to Edit.
            if (f.Create(this.BaseObject.GetMainGridSelectedId()))
                RefreshAndSelect(f.Id);
        }
        Cursor = Cursors.Default;
    }

    protected override bool PrepareDelete()
    {
        bool result = false;
        Cursor = Cursors.WaitCursor;
        
        // Resets the cursor only when base loading fails; on success the base call has already
        // reset it, and the method still returns false.
        if (!base.PrepareDelete())
        {
            Cursor = Cursors.Default;
            return result;
        }

        return result;
    }

    protected override bool DeleteSelected(List<Guid> ids, out bool primitiveEditor)
    {
        bool result = false;
        primitiveEditor = false;

        if (!base.DeleteSelected(ids, out primitiveEditor))
            return result;

        PriceGroup f;
        bool failed = false;
        string errMessage = string.Empty;
        // Each id gets its own PriceGroup, disposed in finally even when Delete fails or throws.
        // The loop breaks at the first failure, so earlier ids stay deleted and later ones are not
        // tried: with ids a, b, c and b failing, a is gone, c is kept and the result is false.
        foreach (Guid id in ids)
        {
            f = new PriceGroup(((AgendaRecordListModule)this.BaseObject).BaseApplication);
            try
            {
                // Each Delete is called with check set to false.
                if (!f.Delete(id, false))
                {
                    failed = true;
                    errMessage = f.ErrorMessage;
                    break;
                }
            } finally
            {
                f.Dispose();
            }

            // Set after every successful delete; with an empty list the loop is skipped, the value
            // from the base call stays and the result is true.
            primitiveEditor = true;
        }

        // Only the failing object's ErrorMessage is shown, inserted into a formatted resource
        // message.
        if (failed)
            ((AgendaRecordListModule)this.BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775798614), errMessage));
        else
            result = true;
    
        return result;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup: loads the toolbar images and the form icon from the form's resources, names
    /// the fifteen image keys, and sets size and caption while layout is suspended.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ListForm));
        this.contentPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolbarImageList
        // 
        this.toolbarImageList.ImageStream = ((ImageListStreamer)(resources.GetObject(StringResources.hic(-1775797800))));
        this.toolbarImageList.Images.SetKeyName(0, StringResources.hic(-1775797827));
        this.toolbarImageList.Images.SetKeyName(1, StringResources.hic(-1775797843));
        this.toolbarImageList.Images.SetKeyName(2, StringResources.hic(-1775797864));
        this.toolbarImageList.Images.SetKeyName(3, StringResources.hic(-1775798155));
        this.toolbarImageList.Images.SetKeyName(4, StringResources.hic(-1775798175));
        this.toolbarImageList.Images.SetKeyName(5, StringResources.hic(-1775798179));
        this.toolbarImageList.Images.SetKeyName(6, StringResources.hic(-1775798217));
        this.toolbarImageList.Images.SetKeyName(7, StringResources.hic(-1775798239));
        this.toolbarImageList.Images.SetKeyName(8, StringResources.hic(-1775798241));
        this.toolbarImageList.Images.SetKeyName(9, StringResources.hic(-1775798263));
        this.toolbarImageList.Images.SetKeyName(10, StringResources.hic(-1775798047));
        this.toolbarImageList.Images.SetKeyName(11, StringResources.hic(-1775798056));
        this.toolbarImageList.Images.SetKeyName(12, StringResources.hic(-1775798093));
        this.toolbarImageList.Images.SetKeyName(13, StringResources.hic(-1775798104));
        this.toolbarImageList.Images.SetKeyName(14, StringResources.hic(-1775798143));
        // 
        // ListForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1065, 467);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.hic(-1775815097))));
        this.Name = StringResources.hic(-1775863387);
        this.Text = StringResources.hic(-1775863387);
        this.contentPanel.ResumeLayout(false);
        this.contentPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
