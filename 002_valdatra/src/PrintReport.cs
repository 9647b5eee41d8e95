/*
 * Stores a report definition (name, description, report data, type and flags) as a system-level
 * business object and takes it through the BusinessObject load, create, edit, save and delete
 * cycle, with PrintReportEditForm as the dialog. It can also move a single report to and from an
 * XML file. CreateTable defines the column layout, SaveToXml fills one row from this object and
 * writes it with its schema, and LoadFromXml reads a file back and copies five of those columns
 * onto this object. SectionCaption is the only property without the Persisted attribute.
 */
using System;
using System.Data;
using System.Windows.Forms;
using valdatra;
using DBObjectLocationEnum = valdatra.DBObjectLocationEnum;
using PrintReportTypeEnum = valdatra.PrintReportTypeEnum;

internal sealed class PrintReport : BusinessObject
{
  private bool mIsUser;
  private string mReportName;
  private string mReportDescription;
  private string mReportData;
  private PrintReportTypeEnum mReportType;
  private string mReportFlags;
  private string mSectionCaption;

  [Persisted]
  public bool IsUser
  {
    get
    {
      return this.mIsUser;
    }
    set
    {
      this.mIsUser = value;
    }
  }

  [Persisted]
  [LengthField(100)]
  public string ReportName
  {
    get
    {
      return this.mReportName;
    }
    set
    {
      this.mReportName = value;
    }
  }

  [Persisted]
  [LengthField(0)]
  public string ReportDescription
  {
    get
    {
      return this.mReportDescription;
    }
    set
    {
      this.mReportDescription = value;
    }
  }

  [LengthField(0)]
  [Persisted]
  public string ReportData
  {
    get
    {
      return this.mReportData;
    }
    set
    {
      this.mReportData = value;
    }
  }

  [Persisted]
  public PrintReportTypeEnum ReportType
  {
    get
    {
      return this.mReportType;
    }
    set
    {
      this.mReportType = value;
    }
  }

  [LengthField(0)]
  [Persisted]
  public string ReportFlags
  {
    get
    {
      return this.mReportFlags;
    }
    set
    {
      this.mReportFlags = value;
    }
  }

  public string SectionCaption
  {
    get
    {
      return this.mSectionCaption;
    }
    set
    {
      this.mSectionCaption = value;
    }
  }

  /// <summary>
  /// Initializes without a lock, which also sets IsUser to true for every newly constructed object.
  /// </summary>
  public PrintReport(MainApplication pBaseApplication)
  {
    this.BaseApplication = pBaseApplication;
    this.ObjectLocation = DBObjectLocationEnum.System;
    this.ObjectName = StringResources.GetString(-1775842171);
    this.ModuleCaption = StringResources.GetString(-1775841424);
    this.HasAccessRights = false;
    this.Initialize(false);
  }

  public override bool Edit()
  {
    bool flag = false;
    if (!base.Edit())
      return flag;
    flag = this.ShowEditForm();
    return flag;
  }

  public override bool Edit(Guid pID)
  {
    bool flag = false;
    if (!base.Edit(pID))
      return flag;
    if (!this.LoadRecord(pID))
    {
      this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return flag;
    }
    flag = this.ShowEditForm();
    return flag;
  }

  /// <summary>
  /// Loads the source record first; on failure the error is shown and no dialog opens. IsNew is
  /// then set, and Initialize(true) forces IsUser back to true whatever the loaded record held.
  /// </summary>
  public override bool Create(Guid pID)
  {
    bool flag = false;
    if (!base.Create(pID))
      return flag;
    if (!this.LoadRecord(pID))
    {
      this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return flag;
    }
    this.IsNew = true;
    this.Initialize(true);
    flag = this.ShowEditForm();
    return flag;
  }

  /// <summary>
  /// Adds nothing beyond the base load and LoadObject. Unlike the VAT-rate object, it keeps no
  /// snapshot of the loaded values.
  /// </summary>
  public override bool LoadRecord(Guid pID)
  {
    bool flag = false;
    if (!base.LoadRecord(pID))
      return flag;
    if (!this.LoadObject(pID, this))
      return flag;
    flag = true;
    return flag;
  }

  public override bool Save()
  {
    bool flag = false;
    if (!base.Save())
      return flag;
    if (!this.SaveObject(this))
      return flag;
    flag = true;
    return flag;
  }

  /// <summary>
  /// Loads the record before DeleteObject, so a record that can't be loaded shows an error and
  /// nothing is deleted.
  /// </summary>
  public override bool Delete(Guid pID, bool pLockRecord)
  {
    bool flag = false;
    if (!base.Delete(pID, pLockRecord))
      return flag;
    if (!this.LoadRecord(pID))
    {
      this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
      return flag;
    }
    flag = this.DeleteObject(pID, this);
    return flag;
  }

  /// <summary>
  /// The lock is released after the dialog closes, whether or not the user confirmed. Only OK
  /// returns true.
  /// </summary>
  public override bool ShowEditForm()
  {
    bool flag = false;
    if (!base.ShowEditForm())
      return flag;
    using (PrintReportEditForm form = new PrintReportEditForm())
    {
      form.BaseObject = this;
      if (form.ShowDialog() == DialogResult.OK)
        flag = true;
    }
    this.ReleaseLock();
    return flag;
  }

  /// <summary>
  /// Writes exactly one row with XmlWriteMode.WriteSchema, so the file carries the column types
  /// that LoadFromXml needs to read ReportType back as an int. A write failure stores the exception
  /// message in ErrorMessage and returns false.
  /// </summary>
  public bool SaveToXml(string pFileName)
  {
    bool flag = false;
    DataTable dataTable = PrintReport.CreateTable();
    DataRow row = dataTable.NewRow();
    row[StringResources.GetString(-1775816048)] = this.Id;
    row[StringResources.GetString(-1775841457)] = this.IsUser;
    row[StringResources.GetString(-1775841488)] = this.ReportName;
    row[StringResources.GetString(-1775841503)] = this.ReportDescription;
    row[StringResources.GetString(-1775841511)] = this.ReportData;
    row[StringResources.GetString(-1775841290)] = this.ReportType;
    row[StringResources.GetString(-1775780115)] = this.CreateUser_ID;
    row[StringResources.GetString(-1775801966)] = this.CreateUser_Jmeno;
    row[StringResources.GetString(-1775799348)] = this.LastModifyDate;
    row[StringResources.GetString(-1775780135)] = this.UserLock;
    row[StringResources.GetString(-1775841305)] = this.ReportFlags;
    dataTable.Rows.Add(row);
    try
    {
      dataTable.WriteXml(pFileName, XmlWriteMode.WriteSchema);
    }
    catch (Exception ex)
    {
      this.ErrorMessage = ex.Message;
      flag = false;
      return flag;
    }
    flag = true;
    return flag;
  }

  /// <summary>
  /// Reading fills an untyped DataTable, and the schema embedded in the file supplies the column
  /// names and types. A read failure puts the exception message in ErrorMessage and returns false,
  /// leaving the object unchanged.
  /// </summary>
  public bool LoadFromXml(string pFileName)
  {
    bool flag = false;
    DataTable dataTable = new DataTable();
    try
    {
      dataTable.ReadXml(pFileName);
    }
    catch (Exception ex)
    {
      this.ErrorMessage = ex.Message;
      flag = false;
      return flag;
    }
    // Needs all five copied columns and exactly one row. A file with two rows fails here with a
    // resource message, and none of the properties change.
    if (!dataTable.Columns.Contains(StringResources.GetString(-1775841488)) || !dataTable.Columns.Contains(StringResources.GetString(-1775841503)) || !dataTable.Columns.Contains(StringResources.GetString(-1775841511)) || !dataTable.Columns.Contains(StringResources.GetString(-1775841290)) || !dataTable.Columns.Contains(StringResources.GetString(-1775841305)) || dataTable.Rows.Count != 1)
    {
      this.ErrorMessage = StringResources.GetString(-1775841323);
      flag = false;
    }
    else
    {
      this.ReportName = dataTable.Rows[0][StringResources.GetString(-1775841488)].ToString();
      this.ReportDescription = dataTable.Rows[0][StringResources.GetString(-1775841503)].ToString();
      this.ReportData = dataTable.Rows[0][StringResources.GetString(-1775841511)].ToString();
      // The cell is unboxed straight to the enum, which relies on the column holding an int, as
      // the schema from SaveToXml declares.
      this.ReportType = (PrintReportTypeEnum) dataTable.Rows[0][StringResources.GetString(-1775841290)];
      this.ReportFlags = dataTable.Rows[0][StringResources.GetString(-1775841305)].ToString();
      // An imported report always counts as a user report, whatever IsUser value the file holds.
      // The Id, creator, modify date and lock columns in the file are ignored.
      this.IsUser = true;
      flag = true;
    }
    return flag;
  }

  /// <summary>
  /// Static, so the layout is available without an instance. The table name uses the same resource
  /// key as ObjectName, and ReportType is stored as its integer value.
  /// </summary>
  public static DataTable CreateTable()
  {
    DataTable dataTable = new DataTable(StringResources.GetString(-1775842171));
    dataTable.Columns.Add(StringResources.GetString(-1775816048), typeof (Guid));
    dataTable.Columns.Add(StringResources.GetString(-1775841457), typeof (bool));
    dataTable.Columns.Add(StringResources.GetString(-1775841488), typeof (string));
    dataTable.Columns.Add(StringResources.GetString(-1775841503), typeof (string));
    dataTable.Columns.Add(StringResources.GetString(-1775841511), typeof (string));
    dataTable.Columns.Add(StringResources.GetString(-1775841290), typeof (int));
    dataTable.Columns.Add(StringResources.GetString(-1775780115), typeof (Guid));
    dataTable.Columns.Add(StringResources.GetString(-1775801966), typeof (string));
    dataTable.Columns.Add(StringResources.GetString(-1775799348), typeof (DateTime));
    dataTable.Columns.Add(StringResources.GetString(-1775780135), typeof (bool));
    dataTable.Columns.Add(StringResources.GetString(-1775841305), typeof (string));
    return dataTable;
  }

  /// <summary>
  /// Every initialization sets IsUser to true, including the copy made in Create.
  /// </summary>
  protected override bool Initialize(bool pAcquireLock)
  {
    base.Initialize(pAcquireLock);
    this.IsUser = true;
    return true;
  }

  /// <summary>
  /// Rejects a null or empty ReportName. A name made only of spaces passes.
  /// </summary>
  protected override bool Validate()
  {
    bool flag = false;
    if (!base.Validate())
      return flag;
    if (string.IsNullOrEmpty(this.ReportName))
    {
      this.ErrorMessage = StringResources.GetString(-1775841352);
      return flag;
    }
    flag = true;
    return flag;
  }

  protected override void ReleaseResources(bool pLooseLockOK)
  {
    base.ReleaseResources(pLooseLockOK);
  }
}
