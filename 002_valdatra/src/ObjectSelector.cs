/*
 * Lets the user pick records from a given table through a MultiSelectForm. The constructor stores
 * the table, location, name field and selected-id string on the base selector, and
 * ShowSelectionDialog loads that selection before showing the form.
 */
using valdatra;
using System.Windows.Forms;

internal sealed class ObjectSelector : IdListSelector
{
    public ObjectSelector(MainApplication application, string tableName, DBObjectLocationEnum location, string nameField, string selectedIds) {
        this.BaseApplication = application;
        base.ObjectTableName = tableName;
        base.ObjectLocation = location;
        base.DefaultNameField = nameField;
        this.SelectedIDs = selectedIds;
    }

    public bool ShowSelectionDialog() {
        bool result = false;
        // LoadSelection runs first, so the form works on the selection built from SelectedIDs.
        this.LoadSelection();
        using (MultiSelectForm form = new MultiSelectForm()) {
            form.BaseObject = this;
            DialogResult dialogResult = form.ShowDialog();
            // Only OK returns true. The using block disposes the form either way.
            if (dialogResult == DialogResult.OK) {
                result = true;
            }
        }
        return result;
    }

    /// <inheritdoc />
    protected override void DisposeManaged(bool disposing) {
        base.DisposeManaged(disposing);
    }
}
