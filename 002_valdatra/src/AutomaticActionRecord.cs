/*
 * A business object for one automatic action, stored in the agenda database. Name, code, note, the
 * AutomaticData text and the diff-export timestamp are the persisted columns. The other action
 * settings live only in memory and travel inside AutomaticData as INI text. LoadRecord and
 * Initialize unpack that text into the properties through ReadAutomaticData, and Save packs the
 * properties back through WriteAutomaticData before writing the row. Edit, Create and Delete load
 * the record first and report load failures through ErrorMessage. Create and both Edit methods
 * then open the modal edit form, while Delete removes the row. The remaining helpers run queries
 * for editor pick-lists and for stamping the last diff-export run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

using valdatra;

internal sealed class AutomaticActionRecord : BusinessObject
{
  private string nazev;
  private string code;
  private string note;
  /// <summary>
  /// Holds the INI text that is the only persisted form of ActionType and every property declared
  /// after it.
  /// </summary>
  private string automaticData;
  private DateTime diffExportLastRunDateTime;
  private bool useDiffExport;
  private AutomaticActionTypeEnum actionType;
  private string actionObjectName;
  private string actionID;
  private string actionPluginConfigShortcut;
  private bool useFilter;
  private string filterSettingsXMLString;
  private bool useSheetFilter;
  private string sheetFilterIDs;
  private bool sheetFilterNegace;
  private bool useGroupFilter;
  private string groupFilterIDs;
  private bool groupFilterNegace;

  /// <summary>
  /// Initialize(false) assigns the next free code and sets the unpersisted settings from the
  /// still-empty AutomaticData, so they start at ReadAutomaticData's defaults.
  /// </summary>
  public AutomaticActionRecord(MainApplication NewBaseApplication)
  {
    this.BaseApplication = NewBaseApplication;
    this.ObjectLocation = DBObjectLocationEnum.Agenda;
    this.ObjectName = StringResources.GetString(-1775806981);
    this.ModuleCaption = StringResources.GetString(-1775806997);
    this.HasAccessRights = false;
    this.Initialize(false);
  }

  [LengthField(100)]
  [Persisted]
  public string Nazev
  {
    get
    {
      return this.nazev;
    }
    set
    {
      this.nazev = value;
    }
  }

  [Persisted]
  [LengthField(10)]
  public string Code
  {
    get
    {
      return this.code;
    }
    set
    {
      this.code = value;
    }
  }

  [Persisted]
  [LengthField(0)]
  public string Note
  {
    get
    {
      return this.note;
    }
    set
    {
      this.note = value;
    }
  }

  [LengthField(0)]
  [Persisted]
  public string AutomaticData
  {
    get
    {
      return this.automaticData;
    }
    set
    {
      this.automaticData = value;
    }
  }

  [Persisted]
  public DateTime DiffExportLastRunDateTime
  {
    get
    {
      return this.diffExportLastRunDateTime;
    }
    set
    {
      this.diffExportLastRunDateTime = value;
    }
  }

  [Persisted]
  public bool UseDiffExport
  {
    get
    {
      return this.useDiffExport;
    }
    set
    {
      this.useDiffExport = value;
    }
  }

  /// <summary>
  /// This property and all those below it carry no [Persisted] attribute; they reach the database
  /// only when WriteAutomaticData copies them into AutomaticData during Save.
  /// </summary>
  public AutomaticActionTypeEnum ActionType
  {
    get
    {
      return this.actionType;
    }
    set
    {
      this.actionType = value;
    }
  }

  public string ActionObjectName
  {
    get
    {
      return this.actionObjectName;
    }
    set
    {
      this.actionObjectName = value;
    }
  }

  public string ActionID
  {
    get
    {
      return this.actionID;
    }
    set
    {
      this.actionID = value;
    }
  }

  public string ActionPluginConfigShortcut
  {
    get
    {
      return this.actionPluginConfigShortcut;
    }
    set
    {
      this.actionPluginConfigShortcut = value;
    }
  }

  public bool UseFilter
  {
    get
    {
      return this.useFilter;
    }
    set
    {
      this.useFilter = value;
    }
  }

  public string FilterSettingsXMLString
  {
    get
    {
      return this.filterSettingsXMLString;
    }
    set
    {
      this.filterSettingsXMLString = value;
    }
  }

  public bool UseSheetFilter
  {
    get
    {
      return this.useSheetFilter;
    }
    set
    {
      this.useSheetFilter = value;
    }
  }

  public string SheetFilterIDs
  {
    get
    {
      return this.sheetFilterIDs;
    }
    set
    {
      this.sheetFilterIDs = value;
    }
  }

  public bool SheetFilterNegace
  {
    get
    {
      return this.sheetFilterNegace;
    }
    set
    {
      this.sheetFilterNegace = value;
    }
  }

  public bool UseGroupFilter
  {
    get
    {
      return this.useGroupFilter;
    }
    set
    {
      this.useGroupFilter = value;
    }
  }

  public string GroupFilterIDs
  {
    get
    {
      return this.groupFilterIDs;
    }
    set
    {
      this.groupFilterIDs = value;
    }
  }

  public bool GroupFilterNegace
  {
    get
    {
      return this.groupFilterNegace;
    }
    set
    {
      this.groupFilterNegace = value;
    }
  }

  public override bool Edit()
  {
    if (!base.Edit())
      return false;
    return this.ShowEditForm();
  }

  public override bool Edit(Guid NewID)
  {
    if (!base.Edit(NewID))
      return false;
    if (!this.LoadRecord(NewID))
    {
      this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return false;
    }
    else
      return this.ShowEditForm();
  }

  /// <summary>
  /// Copies a record by loading the source row, then marking it new. Initialize(true) gives the
  /// copy a fresh code and re-reads the action settings from whatever AutomaticData holds after
  /// base initialization.
  /// </summary>
  public override bool Create(Guid IDToCopy)
  {
    if (!base.Create(IDToCopy))
      return false;
    if (!this.LoadRecord(IDToCopy))
    {
      this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return false;
    }
    else
    {
      // IsNew is set before Initialize runs, so the record is already treated as new while
      // initializing.
      this.IsNew = true;
      if (!this.Initialize(true))
      {
        this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
        return false;
      }
      else
        return this.ShowEditForm();
    }
  }

  /// <summary>
  /// LoadObject fills only the persisted fields; ReadAutomaticData must follow, or the action
  /// settings would keep their previous values. The parameter is named SkladID but is the record's
  /// ID.
  /// </summary>
  public override bool LoadRecord(Guid SkladID)
  {
    if (!base.LoadRecord(SkladID))
      return false;
    if (!this.LoadObject(SkladID, this))
      return false;
    this.ReadAutomaticData();
    return true;
  }

  public override bool Save()
  {
    // WriteAutomaticData has to run first so that AutomaticData matches the current properties
    // before base.Save and SaveObject write the row. The chain stops at the first step that
    // returns false.
    if (!this.WriteAutomaticData() || !base.Save() || !this.SaveObject(this))
      return false;
    return true;
  }

  /// <summary>
  /// The record is loaded before deleting; if that fails, the error is shown and DeleteObject is
  /// not called.
  /// </summary>
  public override bool Delete(Guid NewID, bool GetInfo)
  {
    if (!base.Delete(NewID, GetInfo))
      return false;
    if (!this.LoadRecord(NewID))
    {
      this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return false;
    }
    else
      return this.DeleteObject(NewID, this);
  }

  /// <summary>
  /// ReleaseLock runs after the dialog closes whether or not it returned OK; only an OK result
  /// makes this return true.
  /// </summary>
  public override bool ShowEditForm()
  {
    if (!base.ShowEditForm())
      return false;
    bool result = false;
    using (AutomaticActionEditForm editForm = new AutomaticActionEditForm())
    {
      editForm.BaseObject = this;
      if (editForm.ShowDialog() == DialogResult.OK)
        result = true;
    }
    this.ReleaseLock();
    return result;
  }

  /// <summary>
  /// Builds a pick-list for the given action type. Export and Import each use their own query and
  /// take value and caption from two different columns. The three plugin types share one query and
  /// use a single column for both parts. Any other enum value yields an empty list.
  /// </summary>
  public List<NamedValue> LoadListItems(AutomaticActionTypeEnum ActionTypeEnum, string AutomaticID)
  {
    List<NamedValue> list = new List<NamedValue>();
    switch (ActionTypeEnum)
    {
      case AutomaticActionTypeEnum.Export:
        foreach (DataRow row in SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775807028), AutomaticID), this.GetConnection(), this.transaction, new object[0]).Rows)
          list.Add(new NamedValue(row[StringResources.GetString(-1775816048)].ToString(), row[StringResources.GetString(-1775815170)].ToString()));
        break;
      case AutomaticActionTypeEnum.Import:
        foreach (DataRow row in SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775807383), AutomaticID), this.GetConnection(), this.transaction, new object[0]).Rows)
          list.Add(new NamedValue(row[StringResources.GetString(-1775816048)].ToString(), row[StringResources.GetString(-1775815170)].ToString()));
        break;
      case AutomaticActionTypeEnum.PluginExport:
      case AutomaticActionTypeEnum.PluginImport:
      case AutomaticActionTypeEnum.PluginUniversal:
        // The plugin type becomes the first format argument: PluginExport gives 0, PluginImport 1
        // and PluginUniversal 2, with AutomaticID as the second.
        int num = 0;
        switch (ActionTypeEnum)
        {
          case AutomaticActionTypeEnum.PluginExport:
            num = 0;
            break;
          case AutomaticActionTypeEnum.PluginImport:
            num = 1;
            break;
          case AutomaticActionTypeEnum.PluginUniversal:
            num = 2;
            break;
        }
        foreach (DataRow row in SettingsContainer.DatabaseSettings.GetDataTable(string.Format(StringResources.GetString(-1775807255), num.ToString(), AutomaticID), this.GetConnection(), this.transaction, new object[0]).Rows)
          list.Add(new NamedValue(row[StringResources.GetString(-1775806613)].ToString(), row[StringResources.GetString(-1775806613)].ToString()));
        break;
    }
    return list;
  }

  /// <summary>
  /// The list always starts with an entry that has an empty value and a resource caption. The
  /// scalar result is split on ';' and empty pieces are skipped, so "A;;B" adds A and B. A null
  /// result leaves only the first entry.
  /// </summary>
  public List<NamedValue> LoadValueListItems(string ActionObjectName)
  {
    List<NamedValue> list = new List<NamedValue>();
    list.Add(new NamedValue(string.Empty, StringResources.GetString(-1775806632)));
    object obj = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.GetString(-1775806645), ActionObjectName), this.GetConnection(), this.transaction, new object[0]);
    if (obj != null)
    {
      foreach (string str in obj.ToString().Split(new char[1] { ';' }))
      {
        if (!string.IsNullOrEmpty(str))
          list.Add(new NamedValue(str, str));
      }
    }
    return list;
  }

  /// <summary>
  /// Writes the timestamp for this record's Id straight through a new command on the agenda
  /// connection. The command is not given this.transaction, and the in-memory
  /// DiffExportLastRunDateTime is left as is. An exception is caught, its message is formatted into
  /// ErrorMessage, and false is returned.
  /// </summary>
  public bool UpdateDiffExportLastRun(DateTime DiffExportLastRunDateTime)
  {
    bool flag = false;
    using (SqlCommand sqlCommand = this.BaseApplication.SQLServer.AgendaConnection.CreateCommand())
    {
      sqlCommand.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
      sqlCommand.Parameters.Clear();
      sqlCommand.CommandText = StringResources.GetString(-1775806469);
      sqlCommand.Parameters.AddWithValue(StringResources.GetString(-1775806586), DiffExportLastRunDateTime);
      sqlCommand.Parameters.AddWithValue(StringResources.GetString(-1775806873), Id);
      try
      {
        sqlCommand.ExecuteNonQuery();
        flag = true;
      }
      catch (Exception ex)
      {
        this.ErrorMessage = string.Format(StringResources.GetString(-1775806867), ex.Message);
      }
    }
    return flag;
  }

  /// <summary>
  /// The result of base.Initialize is ignored and true is always returned. The code comes from
  /// GetNextCode for this object name, and the settings are then unpacked from the current
  /// AutomaticData.
  /// </summary>
  protected override bool Initialize(bool IsCopyFrom)
  {
    base.Initialize(IsCopyFrom);
    this.Code = this.GetNextCode(this.ObjectName, StringResources.GetString(-1775806987));
    this.ReadAutomaticData();
    return true;
  }

  /// <summary>
  /// The checks run in this order: licence, then a non-empty name, then a non-empty code, then a
  /// unique code. The first failure sets or leaves ErrorMessage and stops. The last argument of the
  /// code checks is true whenever CardActionWithForm is not None.
  /// </summary>
  protected override bool Validate()
  {
    if (!base.Validate())
      return false;
    string lic;
    if (!this.BaseApplication.LicenceInfo.CheckLicence(StringResources.GetString(-1775806766), out lic, this.transaction))
    {
      this.ErrorMessage = lic;
      return false;
    }
    else if (string.IsNullOrEmpty(this.Nazev))
    {
      this.ErrorMessage = StringResources.GetString(-1775806782);
      return false;
    }
    else if (!this.CheckEmptyValue(StringResources.GetString(-1775806091), this.Code, RecordCheckTypeEnum.DoNotAllow, this.CardActionWithForm != CardActionWithFormEnum.None))
      return false;
    else if (!this.CheckDuplicateValue(StringResources.GetString(-1775806987), StringResources.GetString(-1775806091), this.Code, StringResources.GetString(-1775815170), RecordCheckTypeEnum.DoNotAllow, this.CardActionWithForm != CardActionWithFormEnum.None))
      return false;
    else
      return true;
  }

  /// <summary>
  /// Parses AutomaticData as INI text and reads every key from a single section. A missing key
  /// falls back to its default: 0 for the type, empty strings, false for flags, and a resource
  /// string for the object name. It always returns true.
  /// </summary>
  private bool ReadAutomaticData()
  {
    IniFile stringForSettings = new IniFile(this.AutomaticData, false);
    string str = StringResources.GetString(-1775806108);
    // The stored integer is cast to the enum without a range check, so an absent key gives the
    // enum value 0.
    this.ActionType = (AutomaticActionTypeEnum) stringForSettings.ReadValue(str, StringResources.GetString(-1775806101), 0);
    this.ActionObjectName = stringForSettings.ReadValue(str, StringResources.GetString(-1775806120), StringResources.GetString(-1775827665));
    this.ActionID = stringForSettings.ReadValue(str, StringResources.GetString(-1775806157), string.Empty);
    this.ActionPluginConfigShortcut = stringForSettings.ReadValue(str, StringResources.GetString(-1775806174), string.Empty);
    this.UseFilter = stringForSettings.ReadValue(str, StringResources.GetString(-1775806205), false);
    this.FilterSettingsXMLString = stringForSettings.ReadValue(str, StringResources.GetString(-1775805965), string.Empty);
    this.UseSheetFilter = stringForSettings.ReadValue(str, StringResources.GetString(-1775805995), false);
    this.SheetFilterIDs = stringForSettings.ReadValue(str, StringResources.GetString(-1775806002), string.Empty);
    this.SheetFilterNegace = stringForSettings.ReadValue(str, StringResources.GetString(-1775806021), false);
    this.UseGroupFilter = stringForSettings.ReadValue(str, StringResources.GetString(-1775806061), false);
    this.GroupFilterIDs = stringForSettings.ReadValue(str, StringResources.GetString(-1775806068), string.Empty);
    this.GroupFilterNegace = stringForSettings.ReadValue(str, StringResources.GetString(-1775806343), false);
    stringForSettings.Close();
    stringForSettings = null;
    return true;
  }

  /// <summary>
  /// Starts from empty INI text, so only the keys written here survive into AutomaticData. The
  /// section and key names must stay identical to those in ReadAutomaticData, or saved settings
  /// would read back as defaults.
  /// </summary>
  private bool WriteAutomaticData()
  {
    IniFile stringForSettings = new IniFile(string.Empty, false);
    string str = StringResources.GetString(-1775806108);
    // The enum is stored as its integer value, which ReadAutomaticData casts back.
    stringForSettings.WriteValue(str, StringResources.GetString(-1775806101), (int) this.ActionType, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775806120), this.ActionObjectName, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775806157), this.ActionID, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775806174), this.ActionPluginConfigShortcut, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775806205), this.UseFilter, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775805965), this.FilterSettingsXMLString, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775805995), this.UseSheetFilter, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775806002), this.SheetFilterIDs, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775806021), this.SheetFilterNegace, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775806061), this.UseGroupFilter, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775806068), this.GroupFilterIDs, false);
    stringForSettings.WriteValue(str, StringResources.GetString(-1775806343), this.GroupFilterNegace, false);
    stringForSettings.Save();
    // AutomaticData is replaced with the generated text before the INI object is closed.
    this.AutomaticData = stringForSettings.GetText();
    stringForSettings.Close();
    stringForSettings = null;
    return true;
  }

  protected override void ReleaseResources(bool IsSimpleDelete)
  {
    base.ReleaseResources(IsSimpleDelete);
  }
}
