/*
 * Lists records in a grid and routes add, edit, copy and delete actions to PriceLevel objects.
 * Each action first runs the base class step. It then creates a PriceLevel tied to the application
 * of the form's CardSelectionObject and disposes it in a finally block. If the action succeeds,
 * the grid is refreshed and the record's Id is selected. The cursor shows a wait state while the
 * action runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

internal sealed class ListForm3 : BaseDetailForm
{
    private System.ComponentModel.IContainer components;

    public ListForm3()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs only after the base setup succeeds. It adds two columns with widths 150 and 300 and
    /// sorts ascending on the first. The first column passes one resource string twice, and that
    /// string also names the sort column.
    /// </summary>
    protected override bool ConfigureGrid()
    {
        bool retVal = false;
        if (!base.ConfigureGrid()) return retVal;
        this.FirstActionButton.Text = StringResources.GetString(-1775894223);
        this.SaveButton.Text = StringResources.GetString(-1775894272);
        this.groupGridController.AddColumn(StringResources.GetString(-1775816740), StringResources.GetString(-1775816740), true, 150);
        this.groupGridController.AddColumn(StringResources.GetString(-1775815170), StringResources.GetString(-1775886715), true, 300);
        this.SetSortColumn(StringResources.GetString(-1775816740), DevExpress.Data.ColumnSortOrder.Ascending);
        retVal = true;
        return retVal;
    }

    protected override void AddRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.AddRecord();
        // The cast assumes BaseObject is a CardSelectionObject; otherwise 'as' yields null and the
        // member access throws.
        PriceLevel myTemp = new PriceLevel((this.BaseObject as CardSelectionObject).BaseApplication);
        try
        {
            if (myTemp.Edit())
            {
                RefreshAndSelect(myTemp.Id);
            }
        }
        finally
        {
            myTemp.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    protected override void EditRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.EditRecord();
        PriceLevel myTemp = new PriceLevel((this.BaseObject as CardSelectionObject).BaseApplication);
        try
        {
            // Edit receives the grid's selected Id, so the current selection decides which record
            // opens.
            if (myTemp.Edit(this.BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(myTemp.Id);
            }
        }
        finally
        {
            myTemp.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    protected override void CopyRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.CopyRecord();
        PriceLevel myTemp = new PriceLevel((this.BaseObject as CardSelectionObject).BaseApplication);
        try
        {
            // Create is passed the selected record's Id; on success the grid selects myTemp.Id
            // afterwards.
            if (myTemp.Create(this.BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(myTemp.Id);
            }
        }
        finally
        {
            myTemp.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    protected override bool PrepareDelete()
    {
        bool retVal = false;
        this.Cursor = Cursors.WaitCursor;
        if (!base.PrepareDelete())
        {
            this.Cursor = Cursors.Default;
            return retVal;
        }
        // Returns false even when the base check passes (no caller reads it); the base step has
        // then already reset the cursor.
        return retVal;
    }

    /// <summary>
    /// Deletes the IDs one by one and stops at the first failure, leaving earlier deletions in
    /// place. Example: with IDs a, b, c and b failing, a is deleted, Reload becomes true and c is
    /// never tried; b's error text is shown and false is returned.
    /// </summary>
    protected override bool DeleteSelected(List<Guid> IDs, out bool Reload)
    {
        bool retVal = false;
        Reload = false;
        if (!base.DeleteSelected(IDs, out Reload)) return retVal;
        PriceLevel myTemp;
        bool Error = false;
        string ErrorMsg = string.Empty;
        foreach (Guid ID in IDs)
        {
            myTemp = new PriceLevel((this.BaseObject as CardSelectionObject).BaseApplication);
            try
            {
                if (!myTemp.Delete(ID, false))
                {
                    Error = true;
                    ErrorMsg = myTemp.ErrorMessage;
                    break;
                }
            }
            finally
            {
                myTemp.Dispose();
            }
            // Reached only after a successful delete, so Reload is true once any record was
            // removed.
            Reload = true;
        }
        // On an empty list the loop is skipped, Reload keeps the base value and true is returned.
        if (Error)
        {
            (this.BaseObject as CardSelectionObject).BaseApplication.MyMsgBox(string.Format(StringResources.GetString(-1775798614), ErrorMsg));
        }
        else
        {
            retVal = true;
        }
        return retVal;
    }

    /// <summary>
    /// Releases designer components before the base form disposes.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while the image list keys, client size, icon, name and caption are
    /// loaded from resources, then resumed once.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListForm3));
        this.contentPanel.SuspendLayout();
        this.SuspendLayout();
        this.toolbarImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringResources.GetString(-1775797800));
        this.toolbarImageList.Images.SetKeyName(0, StringResources.GetString(-1775797827));
        this.toolbarImageList.Images.SetKeyName(1, StringResources.GetString(-1775797843));
        this.toolbarImageList.Images.SetKeyName(2, StringResources.GetString(-1775797864));
        this.toolbarImageList.Images.SetKeyName(3, StringResources.GetString(-1775798155));
        this.toolbarImageList.Images.SetKeyName(4, StringResources.GetString(-1775798175));
        this.toolbarImageList.Images.SetKeyName(5, StringResources.GetString(-1775798179));
        this.toolbarImageList.Images.SetKeyName(6, StringResources.GetString(-1775798217));
        this.toolbarImageList.Images.SetKeyName(7, StringResources.GetString(-1775798239));
        this.toolbarImageList.Images.SetKeyName(8, StringResources.GetString(-1775798241));
        this.toolbarImageList.Images.SetKeyName(9, StringResources.GetString(-1775798263));
        this.toolbarImageList.Images.SetKeyName(10, StringResources.GetString(-1775798047));
        this.toolbarImageList.Images.SetKeyName(11, StringResources.GetString(-1775798056));
        this.toolbarImageList.Images.SetKeyName(12, StringResources.GetString(-1775798093));
        this.toolbarImageList.Images.SetKeyName(13, StringResources.GetString(-1775798104));
        this.toolbarImageList.Images.SetKeyName(14, StringResources.GetString(-1775798143));
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1065, 467);
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringResources.GetString(-1775815097));
        this.Name = StringResources.GetString(-1775894035);
        this.Text = StringResources.GetString(-1775894035);
        this.contentPanel.ResumeLayout(false);
        this.contentPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
