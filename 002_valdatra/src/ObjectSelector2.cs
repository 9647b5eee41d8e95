/*
 * Configures an IdListSelector with a table, its location, a default name field and a string of
 * selected IDs. ShowObjectSelector then loads the selection and shows MultiSelectForm modally,
 * with this object as BaseObject.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo.DB;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;

/// <summary>
/// Výběr záznamů podle seznamu identifikátorů
/// </summary>
internal sealed class ObjectSelector2 : IdListSelector
{
    /// <summary>
    /// Konstruktor pro vytvoření objektu
    /// </summary>
    public ObjectSelector2(MainApplication prBaseApplication, String prObjectTableName, valdatra.DBObjectLocationEnum prObjectLocation, String prDefaultNameField, String prSelectedIDs)
    {
        this.BaseApplication = prBaseApplication;
        this.ObjectTableName = prObjectTableName;
        this.ObjectLocation = prObjectLocation;
        this.DefaultNameField = prDefaultNameField;
        this.SelectedIDs = prSelectedIDs;
    }

    public Boolean ShowObjectSelector()
    {
        Boolean lcResult = false;

        // The selection is loaded before the form opens, and the result is true only on OK.
        this.LoadSelection();

        using (MultiSelectForm tmpForm = new MultiSelectForm())
        {
            tmpForm.BaseObject = this;
            if (tmpForm.ShowDialog() == DialogResult.OK)
            {
                lcResult = true;
            }
        }

        return lcResult;
    }

    protected override void DisposeManaged(Boolean Disposing)
    {
        // Adds nothing of its own and leaves disposal to the base.
        base.DisposeManaged(Disposing);
    }
}
