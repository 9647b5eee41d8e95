using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace valdatra
{
  /// <summary>
  /// Formulář seznamu definic.
  /// </summary>
  internal sealed class ImportEditForm : BaseDetailForm
  {
    /// <summary>
    /// Kontejner komponent
    /// </summary>
    private System.ComponentModel.IContainer components;

    #region Konstruktor objektu

    /// <summary>
    /// Konstruktor objektu
    /// </summary>
    public ImportEditForm() : base()
    {
      InitializeComponent();
    }

    #endregion Konstruktor objektu

    #region Nastavení vlastností ovládacích prvků

    /// <summary>
    /// Nastavení vlastností ovládacích prvků
    /// </summary>
    /// <returns>
    /// Ovládací prvky nastaveny
    /// Pokud true, pak lze pokračovat v dalším zpracování.
    /// </returns>
    protected override bool ConfigureGrid()
    {
      bool bReturn = false;
      // The base layout must succeed first; on false the form is left unconfigured and the caller
      // must not continue.
      if (!base.ConfigureGrid())
      {
        return bReturn;
      }

      // Nastavení dalších vlastností ovládacích prvků
      
      FirstActionButton.Text = StringResources.GetString(-1775858187);
      SaveButton.Text = StringResources.GetString(-1775858238);
      
      // The first column's resource string is reused as the default sort key below, so both calls
      // must keep the same string.
      groupGridController.AddColumn(StringResources.GetString(-1775815170), StringResources.GetString(-1775859137), true, 300);
      groupGridController.AddColumn(StringResources.GetString(-1775806987), StringResources.GetString(-1775860511), true, 150);
      
      // This must name a column added above, or the default sort has no column to apply to.
      SetSortColumn(StringResources.GetString(-1775815170), ColumnSortOrder.Ascending);
      bReturn = true;
      return bReturn;
    }

    #endregion Nastavení vlastností ovládacích prvků

    #region Standardní funkce formuláře

    /// <summary>
    /// Přidání nového záznamu
    /// </summary>
    protected override void AddRecord()
    {
      this.Cursor = Cursors.WaitCursor;
      base.AddRecord();
      // Each action gets its own ExportDefinition, and the finally block disposes it even when the
      // card throws.
      ExportDefinition fD = new ExportDefinition((BaseObject as AgendaListModule2).BaseApplication, (BaseObject as AgendaListModule2).EntityName);
      try
      {
        // The grid moves to the new record only when the dialog reports success.
        if (fD.Edit())
        {
          RefreshAndSelect(fD.ID);
        }
      }
      finally
      {
        fD.Dispose();
      }
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Úprava záznamu
    /// </summary>
    protected override void EditRecord()
    {
      this.Cursor = Cursors.WaitCursor;
      base.EditRecord();
      ExportDefinition fD = new ExportDefinition((BaseObject as AgendaListModule2).BaseApplication, (BaseObject as AgendaListModule2).EntityName);
      try
      {
        // Edit(id) edits the record currently selected in the main grid, then reselects it by the
        // resulting ID.
        if (fD.Edit(BaseObject.GetMainGridSelectedId()))
        {
          RefreshAndSelect(fD.ID);
        }
      }
      finally
      {
        fD.Dispose();
      }
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Kopie záznamu
    /// </summary>
    protected override void CopyRecord()
    {
      this.Cursor = Cursors.WaitCursor;
      base.CopyRecord();
      ExportDefinition fD = new ExportDefinition((BaseObject as AgendaListModule2).BaseApplication, (BaseObject as AgendaListModule2).EntityName);
      try
      {
        // Create is given the selected ID so the new record starts from it; the grid then selects the
        // copy's ID.
        if (fD.Create(BaseObject.GetMainGridSelectedId()))
        {
          RefreshAndSelect(fD.ID);
        }
      }
      finally
      {
        fD.Dispose();
      }
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Kontrola před odstraněním záznamu
    /// </summary>
    protected override bool PrepareDelete()
    {
      bool bReturn = false;
      this.Cursor = Cursors.WaitCursor;

      if (!base.PrepareDelete())
      {
        this.Cursor = Cursors.Default;
        return bReturn;
      }

      return bReturn;
    }
    
    /// <summary>
    /// Dialog pro mazání záznamu
    /// </summary>
    /// <param name="ids">Seznam ID k odstranění</param>
    /// <param name="anyDeleted">Příznak, že byl smazán alespoň jeden záznam</param>
    /// <returns>Úspěch</returns>
    protected override bool DeleteSelected(List<Guid> ids, out bool anyDeleted)
    {
      bool bReturn = false;
      anyDeleted = false;
      // When the base step fails, no record is touched and anyDeleted stays false.
      if (!base.DeleteSelected(ids, out anyDeleted))
      {
        return bReturn;
      }
      
      bool failed = false;
      string errorMessage = string.Empty;
      // Deletion stops at the first failure. Records deleted before it stay deleted, so anyDeleted
      // can be true while the method returns false.
      foreach (Guid id in ids)
      {
        // A separate instance per ID is disposed before the next ID is processed.
        ExportDefinition fD = new ExportDefinition((BaseObject as AgendaListModule2).BaseApplication, (BaseObject as AgendaListModule2).EntityName);
        try
        {
          if (!fD.Delete(id, false))
          {
            failed = true;
            errorMessage = fD.ErrorMessage;
            break;
          }
        }
        finally
        {
          fD.Dispose();
        }
        anyDeleted = true;
      }
      // Only the failing record's message is shown, because the loop breaks right after storing
      // it.
      if (failed)
      {
        (BaseObject as AgendaListModule2).BaseApplication.ShowError(string.Format(StringResources.GetString(-1775798614), errorMessage));
      }
      else
      {
        bReturn = true;
      }  
      return bReturn;
    }

    #endregion Standardní funkce formuláře

    /// <summary>
    /// Uvolnění alokovaných prostředků
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Inicializace komponent
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Text = StringResources.GetString(-1775858259);
    }
  }
}
