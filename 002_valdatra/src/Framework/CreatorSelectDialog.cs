using valdatra;
using System.Windows.Forms;

/// <summary>
/// Multi-select picker of users (the users whose documents a user may see), the users' counterpart
/// of ObjectSelector: the ticked users come in and go out as the SelectedIDs list of the base class,
/// and ReadOnlySelectForm picks them from the user list.
/// </summary>
internal sealed class CreatorSelectDialog : IdListSelector
{
    public CreatorSelectDialog(MainApplication application, string tableName, DBObjectLocationEnum location, string displayColumn, string selectedIDs)
    {
        this.BaseApplication = application;
        base.ObjectTableName = tableName;
        base.ObjectLocation = location;
        base.DefaultNameField = displayColumn;
        this.SelectedIDs = selectedIDs;
    }

    public bool ShowSelectionDialog()
    {
        this.LoadSelection();
        using (ReadOnlySelectForm form = new ReadOnlySelectForm())
        {
            form.BaseObject = this;
            return form.ShowDialog() == DialogResult.OK;
        }
    }
}
