/// <summary>
/// Wraps a list of fee items that is shown in a PriceLevelItemList child form, and checks each item
/// before it becomes a grid row. CreateRowFromObject refuses an item whose Poplatek_ID equals
/// Parent_ID. It then loads that ID as a PriceListItem and refuses it if its Poplatky or
/// Prislusenstvi collections are non-empty. A refusal sets ErrorMessage and returns null.
/// ShowDialog keeps the form it creates so that CloseDialog can close it and disposal can release
/// it.
/// </summary>
internal sealed class FeeRecordEditor : DataObjectList {
  private PriceLevelItemList itemListForm;
  private System.Guid parentId;
  public FeeRecordEditor(MainApplication @base, object[] @object, System.Guid @parent_id, string @list, valdatra.DBObjectLocationEnum @location) {
    BaseApplication = @base;
    InnerObject = @object;
    Parent_ID = @parent_id;
    ListObjectName = @list;
    ListObjectLocation = @location;
  }
  public System.Guid Parent_ID {
    get { return parentId; }
    set { parentId = value; }
  }
  /// <summary>
  /// Creates a fresh form on every call and returns true only when the child form ends with
  /// DialogResult.OK.
  /// </summary>
  public bool ShowDialog(System.Windows.Forms.Control parent) {
    itemListForm = new PriceLevelItemList();
    return ShowAsChildForm(itemListForm, parent, this) == System.Windows.Forms.DialogResult.OK;
  }
  /// <summary>
  /// Does nothing when ShowDialog has not run, or after disposal has cleared the field.
  /// </summary>
  public void CloseDialog() {
    if (itemListForm != null) {
      itemListForm.Close();
    }
  }
  public override System.Data.DataRow CreateRowFromObject(object @object) {
    System.Data.DataRow @return = null;
    PriceListItem l;
    FeeItem fee = (FeeItem)@object;
    // An item whose Poplatek_ID is the parent record itself is refused before anything is loaded.
    if (Parent_ID == fee.Poplatek_ID) {
      ErrorMessage = StringResources.GetString(-1775888366/*valdatra.Resources.opm.Strings55 + Environment.NewLine + valdatra.Resources.opm.Strings149 + Environment.NewLine + valdatra.Resources.opm.Strings151 + Environment.NewLine + valdatra.Resources.opm.Strings150*/);
      return @return;
    }
    l = new PriceListItem(BaseApplication);
    try {
      // A failed load passes the loaded item's own message through as ErrorMessage.
      if (!l.LoadRecord(fee.Poplatek_ID)) {
        ErrorMessage = l.ErrorMessage;
        return @return;
      }
      if (l.Poplatky.Count > 0) {
        ErrorMessage = StringResources.GetString(-1775887517/*valdatra.Resources.opm.Strings55 + Environment.NewLine + valdatra.Resources.opm.Strings178 + Environment.NewLine + valdatra.Resources.opm.Strings151 + Environment.NewLine + valdatra.Resources.opm.Strings150*/);
        return @return;
      }
      if (l.Prislusenstvi.Count > 0) {
        ErrorMessage = StringResources.GetString(-1775887466/*valdatra.Resources.opm.Strings55 + Environment.NewLine + valdatra.Resources.opm.Strings179 + Environment.NewLine + valdatra.Resources.opm.Strings151 + Environment.NewLine + valdatra.Resources.opm.Strings150*/);
        return @return;
      }
    } finally {
            // Runs on every path, including each early return, so the loaded record is always
            // disposed.
            l.Dispose();
    }
    // The base builds the row only after all three checks have passed.
    System.Data.DataRow row1 = base.CreateRowFromObject(@object);
    @return = row1;
    return @return;
  }
  public override void FillRowFromObject(object @object, System.Data.DataRow row) {
    base.FillRowFromObject(@object, row);
  }
  protected override void ReleaseManagedResources(bool disposing) {
    // The form is released only on an explicit dispose, not when called with disposing false.
    if (disposing && (itemListForm != null)) {
      itemListForm.Dispose();
      itemListForm = null;
    }
    base.ReleaseManagedResources(disposing);
  }
}
