/*
 * Wraps a list of data objects tied to one group id and shows a PriceLevelListForm as a child
 * dialog, passing itself in as the list. The dialog is kept in a field so it can be closed from
 * outside and disposed when this object releases its resources. Row creation and row filling defer
 * entirely to the base class.
 */
using System;
using System.Windows.Forms;

internal sealed class GroupRecordEditor : DataObjectList
{
    private PriceLevelListForm selectionForm;
    private Guid groupId;

    /// <summary>
    /// Stores each argument in a base property; the group id is held only here, through Skupina_ID.
    /// </summary>
    public GroupRecordEditor(MainApplication application, object[] innerObject, Guid skupinaId, string listObjectName, valdatra.DBObjectLocationEnum listObjectLocation)
    {
        this.BaseApplication = application;
        this.InnerObject = innerObject;
        this.Skupina_ID = skupinaId;
        this.ListObjectName = listObjectName;
        this.ListObjectLocation = listObjectLocation;
    }

    public Guid Skupina_ID
    {
        get { return this.groupId; }
        set { this.groupId = value; }
    }

    /// <summary>
    /// Creates a new form on each call and keeps it in selectionForm; returns true only when the
    /// child form ends with DialogResult.OK.
    /// </summary>
    public bool ShowSelectionDialog(Control parent)
    {
        this.selectionForm = new PriceLevelListForm();
        return this.ShowAsChildForm(this.selectionForm, parent, this) == DialogResult.OK;
    }

    /// <summary>
    /// Does nothing when no dialog has been shown yet.
    /// </summary>
    public void CloseSelectionDialog()
    {
        if (this.selectionForm != null)
        {
            this.selectionForm.Close();
        }
    }

    public override System.Data.DataRow CreateRowFromObject(object dataObject)
    {
        var row = base.CreateRowFromObject(dataObject);
        return row;
    }

    public override void FillRowFromObject(object dataObject, System.Data.DataRow row)
    {
        base.FillRowFromObject(dataObject, row);
    }

    /// <summary>
    /// Disposes the dialog only on explicit disposal and clears the field, so a later
    /// CloseSelectionDialog does nothing.
    /// </summary>
    protected override void ReleaseManagedResources(bool disposing)
    {
        if (disposing && this.selectionForm != null)
        {
            this.selectionForm.Dispose();
            this.selectionForm = null;
        }
        base.ReleaseManagedResources(disposing);
    }
}
