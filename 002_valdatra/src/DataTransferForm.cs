/*
 * Provides the list form for automatic action records and adds profile export and import, batch
 * file creation and log import to the base form's filter drop-down. ConfigureGrid builds those
 * menu items and wires their Click handlers, and Dispose unhooks them. The add, edit, copy and
 * delete overrides each use a short-lived AutomaticActionRecord that is disposed in a finally
 * block. AutomaticJobProfile moves profiles to and from files, and DescribeProfile renders a
 * profile as text for confirmation and information messages. Batch creation requires a profile
 * file whose SettingsId matches the current agenda.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using valdatra;

internal sealed class DataTransferForm : BaseDetailForm
{
  private System.ComponentModel.IContainer components;
  private ToolStripMenuItem miProfile = new ToolStripMenuItem();
  private ToolStripMenuItem miExportProfile = new ToolStripMenuItem();
  private ToolStripMenuItem miImportProfile = new ToolStripMenuItem();
  private ToolStripMenuItem miCreateBatch = new ToolStripMenuItem();
  private ToolStripMenuItem miJob = new ToolStripMenuItem();
  private ToolStripMenuItem miImportLogs = new ToolStripMenuItem();

  #region === Constructors ===

  public DataTransferForm()
    : base()
  {
    InitializeComponent();
  }

  #endregion

  /// <summary>
  /// This property only works while BaseObject is a FreeTextListView. For any other type the
  /// as-cast yields null and reading BaseApplication throws.
  /// </summary>
  private MainApplication OwnerApplication
  {
    get
    {
      return (this.BaseObject as FreeTextListView).BaseApplication;
    }
  }

  #region === Protected methods ===

  /// <summary>
  /// The custom menu is appended only after the base grid setup succeeds. Its order is: separator,
  /// a Profile submenu with export and import, another separator, then batch creation and log
  /// import.
  /// </summary>
  protected override bool ConfigureGrid()
  {
    bool ret = false;

    if (!base.ConfigureGrid())
    {
      return ret;
    }

    this.FirstActionButton.Text = StringResources.GetString(-1775811064);
    this.SaveButton.Text = StringResources.GetString(-1775810863);
    this.ExportButton.Visible = true;
    this.ExportButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

    ToolStripSeparator separator = new ToolStripSeparator();
    this.FilterDropDownButton.DropDown.Items.Add(separator);

    this.miProfile.Text = StringResources.GetString(-1775810896);
    this.FilterDropDownButton.DropDown.Items.Add(this.miProfile);

    this.miExportProfile.Text = StringResources.GetString(-1775810898);
    this.miExportProfile.Click += new EventHandler(miExportProfile_Click);
    this.miProfile.DropDown.Items.Add(this.miExportProfile);

    this.miImportProfile.Text = StringResources.GetString(-1775810199);
    this.miImportProfile.Click += new EventHandler(miImportProfile_Click);
    this.miProfile.DropDown.Items.Add(this.miImportProfile);

    separator = new ToolStripSeparator();
    this.FilterDropDownButton.DropDown.Items.Add(separator);

    this.miCreateBatch.Text = StringResources.GetString(-1775810253);
    this.miCreateBatch.Click += new EventHandler(miCreateBatch_Click);
    this.FilterDropDownButton.DropDown.Items.Add(this.miCreateBatch);

    this.miImportLogs.Text = StringResources.GetString(-1775810084);
    this.miImportLogs.Click += new EventHandler(miImportLogs_Click);
    this.FilterDropDownButton.DropDown.Items.Add(this.miImportLogs);

    #region === Nastaveni vzhledu dle typu spravovaneho formulare ===

    // Two visible columns are configured, 300 and 150 pixels wide. The first column also serves as
    // the ascending sort key set below.
    this.groupGridController.SetColumn(StringResources.GetString(-1775815170), StringResources.GetString(-1775810153), true, 300);
    this.groupGridController.SetColumn(StringResources.GetString(-1775806987), StringResources.GetString(-1775806091), true, 150);

    this.SetSortColumn(StringResources.GetString(-1775815170), DevExpress.Data.ColumnSortOrder.Ascending);

    #endregion

    ret = true;
    return ret;
  }

  /// <summary>
  /// The grid is refreshed and the new row selected only when the record editor reports success. A
  /// cancelled dialog leaves the grid as it was.
  /// </summary>
  protected override void AddRecord()
  {
    this.Cursor = Cursors.WaitCursor;

    base.AddRecord();

    AutomaticActionRecord record = new AutomaticActionRecord(this.OwnerApplication);
    try
    {
      if (record.Edit())
      {
        RefreshAndSelect(record.Id);
      }
    }
    finally
    {
      record.Dispose();
    }

    this.Cursor = Cursors.Default;
  }

  protected override void EditRecord()
  {
    this.Cursor = Cursors.WaitCursor;

    base.EditRecord();

    AutomaticActionRecord record = new AutomaticActionRecord(this.OwnerApplication);
    try
    {
      // The currently selected grid row is the record opened for editing.
      if (record.Edit(this.BaseObject.GetMainGridSelectedId()))
      {
        RefreshAndSelect(record.Id);
      }
    }
    finally
    {
      record.Dispose();
    }

    this.Cursor = Cursors.Default;
  }

  protected override void CopyRecord()
  {
    this.Cursor = Cursors.WaitCursor;

    base.CopyRecord();

    AutomaticActionRecord record = new AutomaticActionRecord(this.OwnerApplication);
    try
    {
      // Create is called with the selected row's ID, so that row is the source of the copy. The
      // new record's Id is then used to select the copy.
      if (record.Create(this.BaseObject.GetMainGridSelectedId()))
      {
        RefreshAndSelect(record.Id);
      }
    }
    finally
    {
      record.Dispose();
    }

    this.Cursor = Cursors.Default;
  }

  /// <summary>
  /// Returns false on every path; when the base check passes it has already reset the wait cursor.
  /// </summary>
  protected override bool PrepareDelete()
  {
    bool ret = false;

    this.Cursor = Cursors.WaitCursor;

    if (!base.PrepareDelete())
    {
      this.Cursor = Cursors.Default;
      return ret;
    }

    return ret;
  }

  /// <summary>
  /// Deletes the IDs in the order given and stops at the first failure. The remaining IDs are not
  /// attempted, and the failing record's ErrorMessage is shown. Example: for IDs A, B and C where B
  /// fails, A is processed, Dialog becomes true, C is never tried, and the method returns false.
  /// </summary>
  protected override bool DeleteSelected(List<Guid> IDs, out bool Dialog)
  {
    bool ret = false;

    Dialog = false;

    if (!base.DeleteSelected(IDs, out Dialog))
    {
      return ret;
    }

    AutomaticActionRecord record;
    bool blokujiciChyba = false;
    string message = string.Empty;

    foreach (Guid ID in IDs)
    {
      record = new AutomaticActionRecord(this.OwnerApplication);
      try
      {
        if (!record.Delete(ID, false))
        {
          blokujiciChyba = true;
          message = record.ErrorMessage;
          break;
        }
        // Dialog becomes true once at least one record has been deleted, even if a later one
        // fails.
        Dialog = true;
      }
      finally
      {
        record.Dispose();
      }
    }

    if (blokujiciChyba)
    {
      this.OwnerApplication.ShowErrorMessage(String.Format("Formulář nemůže být smazán, protože: {0}", message));
    }
    else
    {
      ret = true;
    }
    return ret;
  }

  /// <summary>
  /// Batch creation is enabled exactly when the Save button is enabled.
  /// </summary>
  protected override void UpdateMenuState()
  {
    base.UpdateMenuState();

    this.miCreateBatch.Enabled = this.SaveButton.Enabled;
    this.miJob.Enabled = this.SaveButton.Enabled;
  }

  protected override void ShowFormHelp()
  {
    base.ShowFormHelp();

    Help.ShowHelp(this, this.OwnerApplication.ProgramHelpFile, StringResources.GetString(-1775810172));
  }

  /// <summary>
  /// Removing a new EventHandler works because delegates built from the same target and method
  /// compare equal. This detaches the handlers that ConfigureGrid attached.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      if (this.miExportProfile != null)
      {
        this.miExportProfile.Click -= new EventHandler(this.miExportProfile_Click);
      }
      if (this.miImportProfile != null)
      {
        this.miImportProfile.Click -= new EventHandler(this.miImportProfile_Click);
      }
      if (this.miCreateBatch != null)
      {
        this.miCreateBatch.Click -= new EventHandler(this.miCreateBatch_Click);
      }
      if (this.miImportLogs != null)
      {
        this.miImportLogs.Click -= new EventHandler(this.miImportLogs_Click);
      }
    }
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #endregion

  #region === Form events ===

  private void miExportProfile_Click(object sender, EventArgs e)
  {
    ExportProfile();
  }

  /// <summary>
  /// Copies settings from the current agenda, the current user and the SQL server connection into a
  /// new profile. The profile is described and confirmed before anything is written. Cancelling
  /// either the confirmation or the save dialog resets the cursor and writes no file.
  /// </summary>
  private void ExportProfile()
  {
    this.Cursor = Cursors.WaitCursor;

    AutomaticJobProfile profile = new AutomaticJobProfile(this.OwnerApplication);
    profile.SettingsId = this.OwnerApplication.CurrentAgenda.ID;
    profile.ServerName = this.OwnerApplication.CurrentAgenda.Name;
    profile.DatabaseName = this.OwnerApplication.CurrentUser.LoginName;
    profile.UserName = this.OwnerApplication.CurrentUser.LoginPwdPlainText;
    profile.Authentication = this.OwnerApplication.SQLServer.Authentication;
    profile.InstanceName = this.OwnerApplication.SQLServer.AuthPwd;
    profile.FilePath = this.OwnerApplication.SQLServer.AuthUserName;
    profile.CommandTimeout = this.OwnerApplication.SQLServer.CommandTimeout;
    profile.ConnectionTimeout = this.OwnerApplication.SQLServer.ConnectionTimeout;
    profile.ConnectType = this.OwnerApplication.SQLServer.ConnectType;
    profile.LocalDbVersion = this.OwnerApplication.SQLServer.LocalDBVersion;
    profile.Password = this.OwnerApplication.SQLServer.ServerName;

    if (this.OwnerApplication.ShowMessage(DescribeProfile(profile, string.Empty), StringResources.GetString(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
    {
      this.Cursor = Cursors.Default;
      return;
    }

    // The suggested file name is built from the agenda's database name and the login name, then
    // lowercased before it is offered in the dialog.
    string fileName = string.Format(StringResources.GetString(-1775810464), this.OwnerApplication.CurrentAgenda.DatabaseName, this.OwnerApplication.CurrentUser.LoginName).ToLower();
    using (SaveFileDialog dialog = new SaveFileDialog())
    {
      dialog.Title = StringResources.GetString(-1775810465);
      dialog.Filter = StringResources.GetString(-1775810530);
      dialog.DefaultExt = StringResources.GetString(-1775810419);
      dialog.FileName = fileName;
      dialog.OverwritePrompt = true;
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        this.Cursor = Cursors.Default;
        return;
      }
      fileName = dialog.FileName;
    }

    // On failure, the profile's ErrorMessage is shown in place of the success message.
    if (profile.SaveToFile(fileName))
    {
      this.OwnerApplication.ShowInfoMessage(string.Format(StringResources.GetString(-1775809677), fileName));
    }
    else
    {
      this.OwnerApplication.ShowErrorMessage(profile.ErrorMessage);
    }

    this.Cursor = Cursors.Default;
  }

  private void miImportProfile_Click(object sender, EventArgs e)
  {
    ImportProfile();
  }

  /// <summary>
  /// Loads the chosen file only to display its description. The loaded profile is a local variable
  /// and is not kept or applied anywhere.
  /// </summary>
  private void ImportProfile()
  {
    this.Cursor = Cursors.WaitCursor;

    string fileName = string.Empty;
    using (OpenFileDialog dialog = new OpenFileDialog())
    {
      dialog.Title = StringResources.GetString(-1775809780);
      dialog.Filter = StringResources.GetString(-1775810530);
      dialog.DefaultExt = StringResources.GetString(-1775810419);
      dialog.CheckFileExists = true;
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        this.Cursor = Cursors.Default;
        return;
      }
      fileName = dialog.FileName;
    }

    AutomaticJobProfile profile = new AutomaticJobProfile(this.OwnerApplication);
    if (profile.LoadFromFile(fileName))
    {
      this.OwnerApplication.ShowInfoMessage(DescribeProfile(profile, fileName));
    }
    else
    {
      this.OwnerApplication.ShowErrorMessage(profile.ErrorMessage);
    }

    this.Cursor = Cursors.Default;
  }

  /// <summary>
  /// An empty fileName produces the export wording, and a non-empty one the import wording plus a
  /// line naming the file. The agenda line uses the current agenda's name when SettingsId matches
  /// it, and the profile's ServerName otherwise. LocalDB gets one connection label and every other
  /// type the other label. Only the Server type adds further connection lines, and only SQL Server
  /// authentication adds the last one.
  /// </summary>
  private string DescribeProfile(AutomaticJobProfile profile, string fileName)
  {
    StringBuilder text = new StringBuilder(StringResources.GetString(-1775809585));
    text.AppendLine();
    text.AppendLine();
    text.AppendLine(StringResources.GetString(-1775809932));
    text.AppendLine();

    if (string.IsNullOrEmpty(fileName))
    {
      text.AppendLine(StringResources.GetString(-1775809128));
      text.AppendLine();
    }
    else
    {
      text.AppendLine(StringResources.GetString(-1775809517));
      text.AppendLine();
      text.AppendLine(string.Format(StringResources.GetString(-1775809285), fileName));
    }

    string agenda = string.Empty;
    if (profile.SettingsId == this.OwnerApplication.CurrentAgenda.ID)
    {
      agenda = string.Format(StringResources.GetString(-1775809366), this.OwnerApplication.CurrentAgenda.Name);
    }
    else
    {
      agenda = string.Format(StringResources.GetString(-1775808683), profile.ServerName);
    }

    text.AppendLine(string.Format(StringResources.GetString(-1775808524), agenda));
    text.AppendLine(string.Format(StringResources.GetString(-1775808587), profile.DatabaseName));
    text.AppendLine(string.Format(StringResources.GetString(-1775808922), profile.ConnectType == ConnectTypeEnum.LocalDB ? StringResources.GetString(-1775809021) : StringResources.GetString(-1775809005)));

    if (profile.ConnectType == ConnectTypeEnum.Server)
    {
      text.AppendLine(string.Format(StringResources.GetString(-1775808779), profile.Password));
      text.AppendLine(string.Format(StringResources.GetString(-1775808787), profile.Authentication == SQLSrvAuthentication.Windows ? StringResources.GetString(-1775808832) : StringResources.GetString(-1775813905)));
      if (profile.Authentication == SQLSrvAuthentication.SQLServer)
      {
        text.AppendLine(string.Format(StringResources.GetString(-1775808846), profile.FilePath));
      }
    }

    return text.ToString();
  }

  private void miCreateBatch_Click(object sender, EventArgs e)
  {
    CreateBatchFile();
  }

  /// <summary>
  /// Asks for confirmation first, before the wait cursor is set. Then it loads a profile file
  /// chosen by the user and shows its description. A profile from another agenda is rejected before
  /// the batch file save dialog opens.
  /// </summary>
  private void CreateBatchFile()
  {
    StringBuilder text = new StringBuilder(StringResources.GetString(-1775808851));
    text.AppendLine();
    text.AppendLine();
    text.AppendLine(StringResources.GetString(-1775783576));
    text.AppendLine();
    // The focused grid object is cast to CodeListItem, and its Nazev and Kod are shown in the
    // confirmation text.
    text.AppendLine(string.Format(StringResources.GetString(-1775783798), ((CodeListItem)this.groupGridController.GetFocusedObject()).Nazev, ((CodeListItem)this.groupGridController.GetFocusedObject()).Kod));
    text.AppendLine();
    text.AppendLine(StringResources.GetString(-1775782919));

    if (this.OwnerApplication.ShowMessage(text.ToString(), StringResources.GetString(-1775814564), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
    {
      return;
    }

    this.Cursor = Cursors.WaitCursor;

    string fileName = string.Empty;
    using (OpenFileDialog dialog = new OpenFileDialog())
    {
      dialog.Title = StringResources.GetString(-1775809780);
      dialog.Filter = StringResources.GetString(-1775810530);
      dialog.DefaultExt = StringResources.GetString(-1775810419);
      dialog.CheckFileExists = true;
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        this.Cursor = Cursors.Default;
        return;
      }
      fileName = dialog.FileName;
    }

    AutomaticJobProfile profile = new AutomaticJobProfile(this.OwnerApplication);
    if (!profile.LoadFromFile(fileName))
    {
      this.OwnerApplication.ShowErrorMessage(profile.ErrorMessage);
      this.Cursor = Cursors.Default;
      return;
    }
    this.OwnerApplication.ShowInfoMessage(DescribeProfile(profile, fileName));

    // The profile's SettingsId must equal the current agenda's ID. A profile exported from another
    // agenda stops here with an error and no batch file is written.
    if (profile.SettingsId != this.OwnerApplication.CurrentAgenda.ID)
    {
      this.OwnerApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775782562)));
      this.Cursor = Cursors.Default;
      return;
    }

    using (SaveFileDialog dialog = new SaveFileDialog())
    {
      dialog.Filter = StringResources.GetString(-1775782802);
      dialog.DefaultExt = StringResources.GetString(-1775782661);
      // The default batch file name combines the agenda's database name and the focused item's
      // Kod, lowercased.
      dialog.FileName = string.Format(StringResources.GetString(-1775782687), this.OwnerApplication.CurrentAgenda.DatabaseName, ((CodeListItem)this.groupGridController.GetFocusedObject()).Kod).ToLower();
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        // The StringBuilder is reused for the file body: a header line followed by the program
        // path, the chosen profile file path and the focused item's Kod.
        text = new StringBuilder(StringResources.GetString(-1775782717));
        text.AppendLine();
        text.Append(string.Format(StringResources.GetString(-1775782733), this.OwnerApplication.ProgramPath));
        text.Append(string.Format(StringResources.GetString(-1775782740), fileName));
        text.Append(string.Format(StringResources.GetString(-1775782753), ((CodeListItem)this.groupGridController.GetFocusedObject()).Kod));

        try
        {
          // The file is written with Windows code page 1250. Any write exception is shown as an
          // error instead of propagating.
          File.WriteAllText(dialog.FileName, text.ToString(), Encoding.GetEncoding(1250));
          this.OwnerApplication.ShowInfoMessage(string.Format(StringResources.GetString(-1775782770), dialog.FileName));
        }
        catch (Exception ex)
        {
          this.OwnerApplication.ShowErrorMessage(ex.Message);
        }
      }
    }

    this.Cursor = Cursors.Default;
  }

  private void miImportLogs_Click(object sender, EventArgs e)
  {
    ImportLogs();
  }

  /// <summary>
  /// The LogImport object is disposed in the finally block even if the import throws. The wait
  /// cursor is reset only when the import returns normally.
  /// </summary>
  private void ImportLogs()
  {
    this.Cursor = Cursors.WaitCursor;

    LogImport logImport = new LogImport(this.OwnerApplication);
    try
    {
      logImport.ConfigureAndImport(StringResources.GetString(-1775782107), this.OwnerApplication.AutomaticLogsPath, StringResources.GetString(-1775782137));
    }
    finally
    {
      logImport.Dispose();
    }

    this.Cursor = Cursors.Default;
  }

  #endregion

  /// <summary>
  /// The container created here is the one Dispose releases.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Text = StringResources.GetString(-1775782133);
  }
}
