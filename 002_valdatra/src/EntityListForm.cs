/*
 * Lists records that are edited through ImportDefinitionCard, on top of the grid and actions of
 * BaseDetailForm. Each card is built from the AgendaBrowser behind BaseObject: its application,
 * its entity name and its embedded-XML-definition mode. Add, edit and copy each call the base
 * method first, then open a card. When the card reports success, the grid is reloaded and the
 * card's ID is selected. Delete goes through the chosen IDs one card at a time and stops at the
 * first failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

internal sealed partial class EntityListForm : BaseDetailForm
{
    /// <summary>
    /// If the base setup fails, nothing is added and false is passed up. Otherwise the button
    /// captions are set, two columns are added and the grid is sorted ascending on the first
    /// column.
    /// </summary>
    protected override Boolean ConfigureGrid()
    {
        if (base.ConfigureGrid() == false) return false;
        
        this.FirstActionButton.Text = StringResources.Get(-1775858187);
        this.SaveButton.Text = StringResources.Get(-1775858238);
        this.groupGridController.AddColumn(StringResources.Get(-1775815170), StringResources.Get(-1775859137), true, 300);
        this.groupGridController.AddColumn(StringResources.Get(-1775806987), StringResources.Get(-1775860511), true, 150);
        this.SetSortColumn(StringResources.Get(-1775815170), DevExpress.Data.ColumnSortOrder.Ascending);
        return true;
    }
    
    protected override void AddRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        
        base.AddRecord();
        
        // Edit() is called with no ID, so the card starts a new record. The ID it returns after a
        // save is selected in the refreshed grid.
        using(ImportDefinitionCard card = new ImportDefinitionCard(((AgendaBrowser)BaseObject).BaseApplication, ((AgendaBrowser)BaseObject).EntityName,((AgendaBrowser)BaseObject).OnlyEmbeddedXMLDefMode))
        {
            if(card.Edit() == true) this.RefreshAndSelect(card.ID);
        }

        this.Cursor = Cursors.Default;
    }
    
    protected override void EditRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        
        base.EditRecord();

        using(ImportDefinitionCard card = new ImportDefinitionCard(((AgendaBrowser)BaseObject).BaseApplication, ((AgendaBrowser)BaseObject).EntityName,((AgendaBrowser)BaseObject).OnlyEmbeddedXMLDefMode))
        {
            // The record to edit is the row currently selected in the main grid.
            if(card.Edit(BaseObject.GetMainGridSelectedId()) == true) this.RefreshAndSelect(card.ID);
        }

        this.Cursor = Cursors.Default;
    }
    
    protected override void CopyRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        
        base.CopyRecord();

        using(ImportDefinitionCard card = new ImportDefinitionCard(((AgendaBrowser)BaseObject).BaseApplication, ((AgendaBrowser)BaseObject).EntityName,((AgendaBrowser)BaseObject).OnlyEmbeddedXMLDefMode))
        {
            // Create takes the selected row's ID as its starting point. The grid then selects the
            // ID of the new record, not the source row.
            if(card.Create(BaseObject.GetMainGridSelectedId()) == true) this.RefreshAndSelect(card.ID);
        }

        this.Cursor = Cursors.Default;
    }
    
    protected override bool PrepareDelete()
    {
        bool result = false;
        this.Cursor = Cursors.WaitCursor;
        if(base.PrepareDelete() == false) 
        {
            this.Cursor = Cursors.Default;
            return result;
        }

        return result;
    }
    
    /// <summary>
    /// Returns true only when every ID is deleted. processed becomes true after each successful
    /// delete. For example, with IDs A, B and C where B fails: A is deleted, processed is true, C
    /// is never tried, the error is shown and the result is false. If the base call fails, the
    /// method returns false at once and processed keeps the value the base set.
    /// </summary>
    protected override Boolean DeleteSelected(List<Guid> ids, out Boolean processed)
    {
        Boolean result = false;
        processed = false;
        if (base.DeleteSelected(ids, out processed) == false) return result;
        
        Boolean failed = false;
        string errorMessage = string.Empty;
        // With an empty list the loop does nothing, so the result is true and processed keeps the
        // value from the base call.
        foreach (Guid id in ids)
        {
            using (ImportDefinitionCard card = new ImportDefinitionCard(((AgendaBrowser)BaseObject).BaseApplication, ((AgendaBrowser)BaseObject).EntityName,((AgendaBrowser)BaseObject).OnlyEmbeddedXMLDefMode))
            {
                if (card.Delete(id, false) == false)
                {
                    failed = true;
                    errorMessage = card.ErrorMessage;
                    break;
                }
            }
            processed = true;
        }

        // Only the message from the failing card is shown, inserted into a resource format string.
        if (failed)
        {
            ((AgendaBrowser)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.Get(-1775798614), errorMessage));
        }
        else
        {
            result = true;
        }

        return result;
    }
    
}
