/*
 * Edits the list of objects that belong to one parent ID, shown in a DocumentAttachmentsForm
 * opened as a child of a given control. ShowListEditor creates a new form per call and returns
 * true on OK, and CloseListEditor closes the current form if any. The row overrides defer entirely
 * to DataObjectList, and cleanup disposes the form before the base class releases its own
 * resources.
 */
using System;
using System.Data;
using System.Windows.Forms;

using valdatra;

internal sealed class ParentLinkedListEditor : DataObjectList
{
    private DocumentAttachmentsForm mListForm;
    private Guid mParent_ID;

    public ParentLinkedListEditor(MainApplication _app, object[] _innerObject, Guid _parentID, string _listObjectName, DBObjectLocationEnum _listObjectLocation)
    {
        BaseApplication = _app;
        InnerObject = _innerObject;
        Parent_ID = _parentID;
        ListObjectName = _listObjectName;
        ListObjectLocation = _listObjectLocation;
    }

    public Guid Parent_ID
    {
        get { return this.mParent_ID; }
        set { this.mParent_ID = value; }
    }

    public bool ShowListEditor(Control _parent)
    {
        mListForm = new DocumentAttachmentsForm();
        return ShowAsChildForm(mListForm, _parent, this) == DialogResult.OK;
    }

    public void CloseListEditor()
    {
        if (mListForm != null)
        {
            mListForm.Close();
        }
    }

    public override DataRow CreateRowFromObject(object _object)
    {
        DataRow row = base.CreateRowFromObject(_object);
        return row;
    }

    public override void FillRowFromObject(object _object, DataRow _row)
    {
        base.FillRowFromObject(_object, _row);
    }

    /// <summary>
    /// The field is nulled after disposal so a later CloseListEditor call does nothing.
    /// </summary>
    protected override void ReleaseManagedResources(bool disposing)
    {
        if (disposing && mListForm != null)
        {
            mListForm.Dispose();
            mListForm = null;
        }
        base.ReleaseManagedResources(disposing);
    }
}
