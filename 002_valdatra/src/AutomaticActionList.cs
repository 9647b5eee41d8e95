/*
 * A read-only, multi-select list form for ActionRecord objects stored in the agenda. Its caption
 * and object name come from string resources. The constructor switches off groups, sheets, legend,
 * the filter and access rights, and narrows the list with up to two prefilters. Open hosts the
 * list in a new AddressInfoTab and succeeds only if that dialog returns OK; Dispose releases the
 * tab.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using valdatra;

internal sealed class AutomaticActionList : ObjectListForm
{
  private string infoText;

  public AutomaticActionList(MainApplication NewBaseApplication, string AgendaCode, Guid AgendaID)
  {
    this.BaseApplication = NewBaseApplication;
    this.ListObjectName = StringResources.GetString(-1775808447);
    this.ListObjectLocation = DBObjectLocationEnum.Agenda;
    this.PersistentObjectType = typeof (ActionRecord);
    this.SupportGroupsAndSheets = false;
    this.AllowLegenda = false;
    this.AllowFilter = false;
    this.AllowGlobalFind = true;
    this.AllowMultiselect = true;
    this.ModuleCaption = StringResources.GetString(-1775808496);
    this.HasAccessRights = false;
    this.SupportDetails = true;
    this.ForceShowDetailMode = true;
    this.ShowFormAsSelectReadOnly = true;
    this.HideOKButton = true;
    // Each prefilter is added only when its value is given: an empty or null code skips the first,
    // and Guid.Empty returns early, skipping the second.
    if (!string.IsNullOrEmpty(AgendaCode))
      this.PreFilterExpressionList.Add(string.Format(StringResources.GetString(-1775808498), AgendaCode));
    if (!(AgendaID != Guid.Empty))
      return;
    this.PreFilterExpressionList.Add(string.Format(StringResources.GetString(-1775808281), AgendaID.ToString()));
  }

  public string InfoText
  {
    get
    {
      return this.infoText;
    }
    set
    {
      this.infoText = value;
    }
  }

  public bool ShowSelector()
  {
    return this.Open(null);
  }

  /// <summary>
  /// If base.Open fails, no tab is created and false is returned.
  /// </summary>
  public override bool Open(Control ObjectsControl)
  {
    if (!base.Open(ObjectsControl))
      return false;
    this.parentForm = new AddressInfoTab();
    return this.ShowObjectForm(this.parentForm as AddressInfoTab, ObjectsControl, this) == DialogResult.OK;
  }

  protected override void SetupPredefinedPreFilters()
  {
    base.SetupPredefinedPreFilters();
    this.RealTimeFilterExpressionList.Clear();
  }

  protected override void LoadGlobalFindFields()
  {
    base.LoadGlobalFindFields();
  }

  /// <summary>
  /// The tab is disposed only when DisposeData is true, and the field is cleared so a second call
  /// skips it.
  /// </summary>
  protected override void Dispose(bool DisposeData)
  {
    if (DisposeData && this.parentForm != null)
    {
      this.parentForm.Dispose();
      this.parentForm = null;
    }
    base.Dispose(DisposeData);
  }
}
