/*
 * Shows a list of ImportDefinition objects from the Agenda location as a modal dialog. The list is
 * narrowed by a pre-filter built from an entity name and a mode flag, both given to the
 * constructor. Grouping, legend and filter are switched off, and global find and multiselect are
 * switched on. Open runs the base setup first, then hosts the list in a new EntityListForm.
 * Dispose releases that form.
 */
using System.Windows.Forms;

internal sealed class AgendaBrowser : ObjectListForm
{
  private string _entityName;
  private bool _onlyEmbeddedXMLDefMode;
  public AgendaBrowser(MainApplication iApplication, string setEntityName, bool setOnlyEmbeddedXMLDefMode)
  {
    BaseApplication = iApplication;
    ListObjectName = StringResources.GetString(-1775858078);
    ListObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
    PersistentObjectType = typeof(ImportDefinition);
    SupportGroupsAndSheets = false;
    AllowLegenda = false;
    AllowFilter = false;
    AllowGlobalFind = true;
    AllowMultiselect = true;
    ModuleCaption = StringResources.GetString(-1775842296);
    HasAccessRights = true;
    ParentAccessRightsObjectName = setEntityName;
    EntityName = setEntityName;
    OnlyEmbeddedXMLDefMode = setOnlyEmbeddedXMLDefMode;
    // The filter text is formatted from the entity name and one of two resource strings, picked by
    // OnlyEmbeddedXMLDefMode. The property is assigned just above, so the pick follows the
    // constructor argument.
    PreFilterExpressionList.Add(string.Format(StringResources.GetString(-1775842067), setEntityName, OnlyEmbeddedXMLDefMode ? StringResources.GetString(-1775814339) : StringResources.GetString(-1775816315)));
  }
  #region Public Properties
  public string EntityName { get => _entityName; set => _entityName = value; }
  public bool OnlyEmbeddedXMLDefMode {     
    get => _onlyEmbeddedXMLDefMode;
    set => _onlyEmbeddedXMLDefMode = value;
  }
  #endregion
  #region Metody
  public bool OpenDialog()
  {
    return Open(null);
  }
  #endregion
  #region Handlers a metody vázané na formulář
  public override bool Open(Control iOwner)
  {
    if (!base.Open(iOwner))
    {
      return false;
    }
    parentForm = new EntityListForm();
    // Returns true only when the dialog closes with OK; Cancel or any other result gives false.
    return ShowObjectForm(parentForm as EntityListForm, iOwner, this) == System.Windows.Forms.DialogResult.OK;
  }
  protected override void SetupPredefinedPreFilters()
  {
    base.SetupPredefinedPreFilters();
    // The real-time filter expressions are emptied after the base setup, while the pre-filter
    // expressions added in the constructor are left as they are.
    RealTimeFilterExpressionList.Clear();
  }
  protected override void LoadGlobalFindFields()
  {
    base.LoadGlobalFindFields();
  }
  protected override void Dispose(bool disposing)
  {
    // parentForm is only created once base.Open succeeds, so it can still be null here.
    if (disposing && this.parentForm != null)
    {
      this.parentForm.Dispose();
      this.parentForm = null;
    }
    base.Dispose(disposing);
  }
  #endregion
}
