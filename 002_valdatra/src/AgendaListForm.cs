/*
 * Lists records in a grid and runs each add, edit, copy and delete action through a short-lived
 * NumberSeries built from the module's BaseApplication. Every action first calls the base
 * implementation and shows the wait cursor. After an add, edit or copy that reports success, the
 * grid is refreshed and the record with the returned Id is selected. Deletion handles the selected
 * ids one at a time and stops at the first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;


internal sealed class AgendaListForm : BaseDetailForm
{

  // Components

  private System.ComponentModel.IContainer components;


  // constructors

  public AgendaListForm()
  {
    InitializeComponent();
  }


  // methods

  protected override bool ConfigureGrid()
  {
    // Columns are added only after base setup succeeds; if it fails, false is passed on and the
    // grid stays unconfigured.
    if (!base.ConfigureGrid()) return false;

    // List.

    groupGridController.AddColumn(StringResources.hic(-1775815170), StringResources.hic(-1775868906), true, 300);
    // The second column passes the same resource id as both arguments, and that id is then given
    // to SetSortColumn, so the list is sorted ascending on this column.
    groupGridController.AddColumn(StringResources.hic(-1775863294), StringResources.hic(-1775863294), true, 150);

    // Final.
    SetSortColumn(StringResources.hic(-1775863294), ColumnSortOrder.Ascending);

    return true;
  }


  protected override void AddRecord()
  {
    Cursor = Cursors.WaitCursor;

    base.AddRecord();

    // The cast requires BaseObject to be an AgendaItemListModule. The NumberSeries is disposed
    // once Edit returns, and the grid is refreshed only when Edit reports success.
    using (NumberSeries body = new NumberSeries(((AgendaItemListModule)BaseObject).BaseApplication))
      if (body.Edit())
        RefreshAndSelect(body.Id);

    Cursor = Cursors.Default;
  }


  protected override void EditRecord()
  {
    Cursor = Cursors.WaitCursor;

    base.EditRecord();

    // Same pattern as adding, except that Edit receives the main grid's selected Id.
    using (NumberSeries body = new NumberSeries(((AgendaItemListModule)BaseObject).BaseApplication))
      if (body.Edit(BaseObject.GetMainGridSelectedId()))
        RefreshAndSelect(body.Id);

    Cursor = Cursors.Default;
  }

  protected override void CopyRecord()
  {
    Cursor = Cursors.WaitCursor;

    base.CopyRecord();

    // Copying passes the selected Id to Create, and the grid then selects body.Id after the
    // refresh.
    using (NumberSeries body = new NumberSeries(((AgendaItemListModule)BaseObject).BaseApplication))
      if (body.Create(BaseObject.GetMainGridSelectedId()))
        RefreshAndSelect(body.Id);

    Cursor = Cursors.Default;
  }


  protected override bool PrepareDelete()
  {
    Cursor = Cursors.WaitCursor;

    if (!base.PrepareDelete())
    {
      Cursor = Cursors.Default;
      return false;
    }

    Cursor = Cursors.Default;

    return false;
  }

  protected override bool DeleteSelected(List<Guid> _selIds, out bool _bIndent)
  {
    if (!base.DeleteSelected(_selIds, out _bIndent)) return false;
    NumberSeries subObject;
    bool error = false;
    string errMess = string.Empty;
    // Each id gets its own NumberSeries, which is disposed at the end of that iteration. Ids
    // deleted before a failure stay deleted, and ids after it are not attempted.
    foreach (Guid itId in _selIds)
    {
      using (subObject = new NumberSeries(((AgendaItemListModule)BaseObject).BaseApplication))
      {
        if (!subObject.Delete(itId, false))
        {
          error = true;
          errMess = subObject.ErrorMessage;
          break;
        }
      }
      // This is reached only after a successful delete. If the first id fails, _bIndent keeps the
      // value set by base.DeleteSelected.
      _bIndent = true;
    }
    // Only the failing record's ErrorMessage is shown, inserted into the formatted message.
    if (error)
    {
      ((AgendaItemListModule)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775798614), errMess));
      return false;
    }

    return true;
  }


  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null)) components.Dispose();
    base.Dispose(disposing);
  }


  private void InitializeComponent()
  {
    ComponentResourceManager resources = new ComponentResourceManager(typeof(AgendaListForm));
    this.contentPanel.SuspendLayout();
    this.SuspendLayout();
    // 
    // images
    // 
    this.toolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResources.hic(-1775797800))));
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
    // Main
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(1065, 467);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.hic(-1775815097))));
    this.Name = StringResources.hic(-1775868675);
    this.Text = StringResources.hic(-1775868675);
    this.contentPanel.ResumeLayout(false);
    this.contentPanel.PerformLayout();
    this.ResumeLayout(false);

  }

}
