/*
 * Wraps a list of objects that belongs to one parent record and shows it in a grid dialog. The
 * constructor stores its arguments in inherited properties. The row-building overrides defer
 * entirely to the base class. The only state the class keeps itself is the parent id and the most
 * recently opened dialog form, which CloseDialog and disposal both act on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using valdatra;

internal sealed class ObjectListEditor : DataObjectList
{
    private InformationLinkGridForm _linkGridForm;
    private Guid _parentId;

    #region Constructor

    /// <summary>
    /// Every argument is assigned to an inherited property except parentId, which goes through
    /// Parent_ID into _parentId.
    /// </summary>
    public ObjectListEditor(MainApplication application, object[] innerObject, Guid parentId, string listObjectName, DBObjectLocationEnum listObjectLocation)
    {
        BaseApplication = application;
        InnerObject = innerObject;
        Parent_ID = parentId;
        ListObjectName = listObjectName;
        ListObjectLocation = listObjectLocation;
    }

    #endregion

    #region Public Properties

    public Guid Parent_ID
    {
        get { return _parentId; }
        set { _parentId = value; }
    }

    public override DataRow CreateRowFromObject(object item)
    {
        DataRow row = base.CreateRowFromObject(item);
        return row;
    }

    public override void FillRowFromObject(object item, DataRow row)
    {
        base.FillRowFromObject(item, row);
    }

    /// <summary>
    /// Each call builds a new form and overwrites _linkGridForm, so CloseDialog and disposal reach
    /// only the latest one. The method returns true only for DialogResult.OK.
    /// </summary>
    public bool ShowSettingsDialog(Control owner)
    {
        _linkGridForm = new InformationLinkGridForm();
        return ShowAsChildForm(_linkGridForm, owner, this) == DialogResult.OK;
    }

    public void CloseDialog()
    {
        // This does nothing if no dialog has been shown yet or the form was already released by
        // disposal.
        if (_linkGridForm == null)
        {
            return;
        }
        _linkGridForm.Close();
    }

    #endregion

    #region Dispose Methods

    /// <summary>
    /// The form is released only on explicit disposal. The field is then cleared so a later
    /// CloseDialog returns early, and only after that does the base cleanup run.
    /// </summary>
    protected override void ReleaseManagedResources(bool disposing)
    {
        if (disposing && _linkGridForm != null)
        {
            _linkGridForm.Dispose();
            _linkGridForm = null;
        }
        base.ReleaseManagedResources(disposing);
    }

    #endregion
}
