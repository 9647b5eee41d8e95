/*
 * Record-list dialog whose apply step opens a SheetSelector for the current list of the owning
 * ObjectListForm2. When the user confirms, it binds exactly the one chosen sheet ID. The last
 * chosen ID is kept in _selectedID and passed back as the preselection next time.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

internal sealed class SheetSelectionEditor : RecordListDialog {
   public SheetSelectionEditor() {
      _Construct();
   }

   /// <summary>
   /// A wait cursor is shown while the base apply and the selector dialog run, and the cursor is
   /// set back to the default afterwards.
   /// </summary>
   protected override void ApplyChanges() {
      this.Cursor = Cursors.WaitCursor;
      base.ApplyChanges();

      using (SheetSelector filterDSClass = new SheetSelector(((ObjectListForm2)BaseObject).CurrentBaseList, ((ObjectListForm2)BaseObject).BaseApplication) {
         //Nazev okna a popisek
         InfoText = StringResources.GetString(-1776109987),
         SelectSheetCaption = string.Empty,
         SelectCaption = StringResources.GetString(-1776109878),
         SelectedSheetID = _selectedID,
         HideGroup = true
      }) {
         // When the selector is cancelled, neither the bound list nor _selectedID changes.
         if (filterDSClass.ShowSelectionDialog()) {
            List<Guid> loselIDs = new List<Guid>();
            loselIDs.Add(filterDSClass.SelectedSheetID);
            // The bound list is rebuilt from a one-element list, so a single sheet is bound after
            // each confirmed selection.
            BaseObject.FillBindList(loselIDs);
            _selectedID = filterDSClass.SelectedSheetID;
            UpdateButtons();
         }
      }
      this.Cursor = Cursors.Default;
   }

   protected override void Dispose(bool disposing) {
      if (disposing && components != null) components.Dispose();
      base.Dispose(disposing);
   }


   /// <summary>
   /// Guid.Empty until the first confirmed selection; it is given to the selector as the
   /// preselected sheet.
   /// </summary>
   private Guid _selectedID = Guid.Empty;

   private void _Construct() {
      components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Text = StringResources.GetString(-1776109945);

   }
   private System.ComponentModel.IContainer components;
}
