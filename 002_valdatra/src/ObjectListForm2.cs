/*
 * Implements an IdListSelector with a given table, location, default name field, initial selected
 * ids and a related ObjectListForm. ShowChooser loads the current selection and shows a
 * SheetSelectionEditor bound to this object.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using valdatra;

internal sealed class ObjectListForm2 : IdListSelector
{
    private ObjectListForm currentBaseList;

    public ObjectListForm2(MainApplication application, string objectTableName, DBObjectLocationEnum objectLocation, string defaultNameField, string selectedIds, ObjectListForm baseList)
    {
        BaseApplication = application;
        ObjectTableName = objectTableName;
        ObjectLocation = objectLocation;
        DefaultNameField = defaultNameField;
        SelectedIDs = selectedIds;
        CurrentBaseList = baseList;
    }

    public ObjectListForm CurrentBaseList
    {
        get { return currentBaseList; }
        set { currentBaseList = value; }
    }

    public bool ShowChooser()
    {
        bool result = false;

        // Loads the selection before the editor opens, so the editor starts from the ids passed to
        // the constructor.
        LoadSelection();

        using (SheetSelectionEditor editor = new SheetSelectionEditor())
        {
            editor.BaseObject = this;
            // Reports true only on OK, while any other dialog result gives false.
            if (editor.ShowDialog() == DialogResult.OK)
                result = true;
        }

        return result;
    }

    protected override void DisposeManaged(bool disposing)
    {
        base.DisposeManaged(disposing);
    }
}
