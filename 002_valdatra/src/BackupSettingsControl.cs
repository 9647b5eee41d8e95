/*
 * Shows and edits the backup settings of an AgendaBackupModule taken from BaseObject.
 * LoadFromObject fills the controls from the module, adds a toolbar button for a manual backup,
 * and changes labels and visible parts depending on whether the SQL server connects as LocalDB.
 * SaveToObject checks the inputs, writes them back, calls Save, then runs PerformBackups and
 * stores the backup time when it succeeds. The checkbox handlers call UpdateControlStates so that
 * each input is enabled only with its checkbox, and Dispose removes the handlers that
 * InitializeComponent and LoadFromObject attach.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.Xpo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

using valdatra;
using System.IO;

/// <summary>
/// UI editace konfigurace
/// </summary>
internal sealed class BackupSettingsControl : BaseEditForm
{
  /// <summary>
  /// Created in LoadFromObject rather than in InitializeComponent, so it stays null until the
  /// object is loaded; Dispose checks for null before removing its Click handler.
  /// </summary>
  private ToolStripButton spustitBackup;
  private System.ComponentModel.IContainer components;
  private GuardedTabControl xtraTabControl;
  private TabPage xtraTabPageBackup;
  private Label sqlServerLocalPath2LB;
  private IconTextField dataSourceLB;
  private CheckBox copyBackupCheckBox;
  private IconTextField destinationPathLabel;
  private GroupBox groupBox1;
  private Button sqlServerAgendaFileNameBT;
  private TextBox sqlServerAgendaFileNameTE;
  private Button sqlServerLocalPathBT;
  private TextBox textBox2;
  private Label copyBackupPath2LB;
  private FilePathBox sqlServerPathBE;
  private Label copyBackupPathLB;
  private FilePathBox copyBackupPathBE;
  private IconTextField sqlServerAgendaLabel;
  private Panel destinationPathPanel;
  private CheckBox useBackupAgendaCB;
  private TextBox sqlServerSystemFileNameTE;
  private Button sqlServerSystemFileNameBT;
  private CheckBox useBackupSystemCB;
  private CheckBox useBackupAgendaZalohaVyzvaCB;
  private Label label3;
  private Label lastBackupLabel;
  private DecimalTextBox useBackupAgendaZalohaVyzvaCHE;
  private LabelControl label2;
  private IconTextField noBackupWarningGB;
  private LabelControl backupDatabasesNoteText;
  private LabelControl noBackupWarningText;
  private FlowLayoutPanel flowLayoutPanel1;
  private Label daysLabel;

  /// <summary>
  /// Read by SaveToObject in two places: it adds "Spustil uživatel." to the save error text, and it
  /// decides whether PerformBackups runs. It starts true, and both ResetState and SpustitBackup set
  /// it back to true.
  /// </summary>
  private bool manualConfirm = true;

  /// <summary>
  /// Konstruktor
  /// </summary>
  public BackupSettingsControl()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Uses an "as" cast, so it is null when BaseObject is some other type, and every member access
  /// through it would then throw NullReferenceException.
  /// </summary>
  private AgendaBackupModule BackupConfig
  {
    get { return BaseObject as AgendaBackupModule; }
  }

  /// <summary>
  /// Načtení konfigurace do komponent
  /// </summary>
  protected override void LoadFromObject()
  {
    base.LoadFromObject();

    titleLabel.Text = "Nastavení Zálohování";

    // The button is right-aligned on the inherited toolStrip, and clicking it goes through
    // SpustitBackup into SaveToObject.
    spustitBackup = new ToolStripButton();
    spustitBackup.Text = "Spustit zálohu ruční";
    spustitBackup.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
    spustitBackup.Alignment = ToolStripItemAlignment.Right;
    spustitBackup.AutoToolTip = false;      
    spustitBackup.Image = ImageResources.GetBitmapResource18();
    spustitBackup.Click += new EventHandler(SpustitBackup_Click);
    toolStrip.Items.Add(spustitBackup);
    
    Label lastBackupText = label3;
    // DatabaseSettings.MinDate stands for "no backup yet" and shows as empty text. Any other date
    // is shown as day.month.year hours:minutes, followed by a period.
    lastBackupText.Text = 
      (BackupConfig.DatumPosledniZalohy == SettingsContainer.DatabaseSettings.MinDate ? "" :
        BackupConfig.DatumPosledniZalohy.ToString("dd.MM.yyyy HH:mm") + ".");

    useBackupAgendaZalohaVyzvaCB.Checked = BackupConfig.ZalohaVyzva;
    // The box accepts 0 to 999 with no decimal digits, and SaveToObject reads it back with an int
    // cast.
    useBackupAgendaZalohaVyzvaCHE.SetValue(BackupConfig.ZalohaVyzvaPocetDnu);
    textBox2.Text = BackupConfig.SQLServerLocalPath;
    useBackupAgendaCB.Checked = BackupConfig.BackupAgenda;
    sqlServerAgendaFileNameTE.Text = BackupConfig.SQLServerAgendaFileName;
    useBackupSystemCB.Checked = BackupConfig.BackupSystem;
    sqlServerSystemFileNameTE.Text = BackupConfig.SQLServerSystemFileName;
    copyBackupCheckBox.Checked = BackupConfig.CopyBackup;
    sqlServerPathBE.SetPath(BackupConfig.SQLServerUNCLocalPath);
    copyBackupPathBE.SetPath(BackupConfig.DestinationPath);

    // LocalDB means the program picks a local folder itself. Any other connect type means the
    // folder is on the server, so the labels and the browse button text change to match.
    bool isLocalServerIsDbDirection = BackupConfig.BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.LocalDB;
    dataSourceLB.SetText(isLocalServerIsDbDirection ? "Složka pro uložení zálohy" : "Složka pro zálohu na serveru");
    sqlServerLocalPath2LB.Text = isLocalServerIsDbDirection ? "Složka, kam provede program prostřednictvím SQL ukládání zálohy" : "Složka na serveru, která je přístupná pro SQL server";
    sqlServerLocalPathBT.Text = isLocalServerIsDbDirection ? "Cesta..." : "Složka...";

    destinationPathPanel.Visible = !isLocalServerIsDbDirection;
    noBackupWarningText.Visible = !isLocalServerIsDbDirection;

    // The copy option is hidden for LocalDB, so it is also unchecked here. SaveToObject reads the
    // checkbox, which means CopyBackup is saved as false.
    if (isLocalServerIsDbDirection)
      copyBackupCheckBox.Checked = false;

    AssignToGroupComponents(this.Controls);
    DoNotUseSaveQuestionDialogBeforeClose = true;
  }

  /// <summary>
  /// Úprava Dekódování konfigurace z obrazovky a přidání vlastní logiky komponent
  /// </summary>
  /// <returns>true pokud je vše v pořádku</returns>
  protected override bool SaveToObject()
  {
    // result stays false until every check has passed. Each check shows its own message and
    // returns before any value is written to BackupConfig.
    bool result = false;

    if (!base.SaveToObject()) return result;

    bool isLocalServerIsDbDirection = BackupConfig.BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.LocalDB;

    // At least one database must be selected. For example, agenda unchecked and system unchecked
    // gives an error, while agenda checked alone continues.
    if (!useBackupAgendaCB.Checked && !useBackupSystemCB.Checked)
    {
      BackupConfig.BaseApplication.MessageBoxError("Není nastavena zálohovací procedura! Není zaškrtnuto žádná databáze pro zálohování!");
      return result;
    }

    if (string.IsNullOrEmpty(textBox2.Text))
    {
      BackupConfig.BaseApplication.MessageBoxInformation("Indikace cesty místa ukládání zálohy je prázdná");
      return result;
    }

    // A file name is required only for the databases that are checked; an empty name next to an
    // unchecked box is accepted.
    if (useBackupAgendaCB.Checked && string.IsNullOrEmpty(sqlServerAgendaFileNameTE.Text))
    {
      BackupConfig.BaseApplication.MessageBoxInformation("Cesta a název zálohy agendy je prázdná");
      return result;
    }

    if (useBackupSystemCB.Checked && string.IsNullOrEmpty(sqlServerSystemFileNameTE.Text))
    {
      BackupConfig.BaseApplication.MessageBoxInformation("Cesta a název zálohy systémové databáze je prázdná");
      return result;
    }

    // The folder is tested on this machine only for LocalDB. For a server connection the path
    // belongs to the server and is not checked here.
    if (isLocalServerIsDbDirection && !Directory.Exists(textBox2.Text))
    {
      BackupConfig.BaseApplication.MessageBoxError(string.Format("Adresář pro zalohu místní DB \"{0}\" neexistuje !", textBox2.Text));
      return result;
    }

    // These values are copied only after all checks have passed.
    BackupConfig.SQLServerLocalPath = textBox2.Text;
    BackupConfig.BackupAgenda = useBackupAgendaCB.Checked;
    BackupConfig.SQLServerAgendaFileName = sqlServerAgendaFileNameTE.Text;
    BackupConfig.BackupSystem = useBackupSystemCB.Checked;
    BackupConfig.SQLServerSystemFileName = sqlServerSystemFileNameTE.Text;
    BackupConfig.CopyBackup = copyBackupCheckBox.Checked;
    BackupConfig.SQLServerUNCLocalPath = sqlServerPathBE.GetPath();
    BackupConfig.DestinationPath = copyBackupPathBE.GetPath();
    BackupConfig.ZalohaVyzva = useBackupAgendaZalohaVyzvaCB.Checked;
    BackupConfig.ZalohaVyzvaPocetDnu = (int)useBackupAgendaZalohaVyzvaCHE.GetValue();

    // If Save fails, no backup is tried, and the error text includes the module's ErrorMessage.
    if (!BackupConfig.Save())
    {
      BackupConfig.BaseApplication.MessageBoxError(
        string.Format("Nelze uložit záznam na správnou cestu!  {0}  {1}",
          BackupConfig.ErrorMessage, (manualConfirm ? "Spustil uživatel." : string.Empty)));

      return result;
    }

    // The backup runs only while manualConfirm is true. SpustitBackup sets it, so the manual
    // backup runs here.
    if (manualConfirm)
    {
      BackupConfig.BaseApplication.MessageBoxInformation(
        "Záloha byla úspěšně spuštěna! Při správné konfiguraci se záloha objeví v adresáři pro zálohování.", false);

      // Because manualConfirm starts true and is only ever set to true in this class, a save that
      // gets this far also starts PerformBackups.
      if (BackupConfig.PerformBackups())
      {
        // The time is stored only after a successful backup and saved with a second Save, so the
        // next LoadFromObject shows it under "Poslední záloha".
        BackupConfig.DatumPosledniZalohy = DateTime.Now;
        BackupConfig.Save();

        BackupConfig.BaseApplication.MessageBoxInformation("Data zálohována");
      }
      else
      {
        // The settings were already saved before this point, so a failed backup returns false even
        // though the configuration is stored.
        BackupConfig.BaseApplication.MessageBoxError(string.Format("Chyba při vytváření zálohy:  {0}", BackupConfig.ErrorMessage));
        return result;
      }
    }

    result = true;

    return result;
  }

  /// <summary>
  /// Na začátku, je manuální zálohování
  /// </summary>
  protected override void ResetState()
  {
    // The flag is reset before base.ResetState runs, so the form starts in manual mode again.
    manualConfirm = true;
    base.ResetState();
  }

  /// <summary>
  /// Vynucené zálohování
  /// </summary>
  private void SpustitBackup_Click(object sender, EventArgs e)
  {
    SpustitBackup();
  }

  /// <summary>
  /// Vynucené zálohování
  /// </summary>
  private void SpustitBackup()
  {
    // This must be set before SaveToObject. The error text and the PerformBackups branch both
    // depend on it.
    manualConfirm = true;

    // Validation, saving and the backup all run inside SaveToObject; the extra message appears
    // only when all of them return true.
    if (SaveToObject())
    {
      BackupConfig.BaseApplication.MessageBoxInformation("Záloha kódu došla !");
    }
  }
  
  /// <summary>
  /// Přidání logiky komponent po změně kontrolního záznamu
  /// </summary>
  protected override void UpdateControlStates()
  {
    // Each input is enabled only while its own checkbox is checked. Both path boxes and their
    // labels follow copyBackupCheckBox.
    sqlServerAgendaFileNameTE.Enabled = useBackupAgendaCB.Checked;
    sqlServerAgendaFileNameBT.Enabled = useBackupAgendaCB.Checked;
    sqlServerSystemFileNameTE.Enabled = useBackupSystemCB.Checked;
    sqlServerSystemFileNameBT.Enabled = useBackupSystemCB.Checked;
    sqlServerPathBE.Enabled = copyBackupCheckBox.Checked;
    copyBackupPath2LB.Enabled = copyBackupCheckBox.Checked;
    copyBackupPathBE.Enabled = copyBackupCheckBox.Checked;
    copyBackupPathLB.Enabled = copyBackupCheckBox.Checked;
    useBackupAgendaZalohaVyzvaCHE.Enabled = useBackupAgendaZalohaVyzvaCB.Checked;
  }

  private void CopyBackupCheckBox_CheckedChanged(object sender, EventArgs e)
  {
    // All four CheckedChanged handlers share this form: they refresh the enabled states only while
    // DropExternalLink is false.
    if (!DropExternalLink) UpdateControlStates();
  }

  /// <summary>
  /// Nastaví nové jméno agendě
  /// </summary>
  private void BrowseAgendaFileNameButton_Click(object sender, EventArgs e)
  {
    // The box is filled from the agenda database name plus ".bak". For example, "Agenda" becomes
    // "Agenda.bak", and whatever was typed before is replaced.
    sqlServerAgendaFileNameTE.Text = BackupConfig.BaseApplication.SQLServer.AgendaDatabaseName;
    sqlServerAgendaFileNameTE.Text += ".bak";
  }

  /// <summary>
  /// Prohlížeč adresáře pro zálohu agenda SQL serveru ve složku na serveru
  /// </summary>
  private void BrowseSqlServePathButton_Click(object sender, EventArgs e)
  {
    // For LocalDB a folder dialog opens on this machine, using the label text as its description,
    // and Cancel leaves the text unchanged. For any other connect type the text is replaced by
    // QueryScalarTextFromServer.
    if (BackupConfig.BaseApplication.SQLServer.ConnectType == ConnectTypeEnum.LocalDB)
    {
      using (System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog())
      {
        fbd.Description = sqlServerLocalPath2LB.Text;

        if (fbd.ShowDialog() == DialogResult.OK)
        {
          textBox2.Text = fbd.SelectedPath;
        }
      }
    }
    else
    {
      textBox2.Text = BackupConfig.QueryScalarTextFromServer();
    }
  }

  /// <summary>
  /// Attached through AddBrowseRequested on sqlServerPathBE; a confirmed choice replaces that box's
  /// path.
  /// </summary>
  private void BrowseCommuficationPathButton_Click(object sender, EventArgs e)
  {
    using (System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog())
    {
      fbd.Description = "Vyberte složku přístupnou pro SQL server";

      if (fbd.ShowDialog() == DialogResult.OK)
      {
        sqlServerPathBE.SetPath(fbd.SelectedPath);
      }
    }
  }

  /// <summary>
  /// Attached through AddBrowseRequested on copyBackupPathBE; a confirmed choice replaces that
  /// box's path.
  /// </summary>
  private void BrowseDestinationPathButton_Click(object sender, EventArgs e)
  {
    using (System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog())
    {
      fbd.Description = "Vyberte složku pro uložení zálohy";

      if (fbd.ShowDialog() == DialogResult.OK)
      {
        copyBackupPathBE.SetPath(fbd.SelectedPath);
      }
    }
  }

  /// <summary>
  /// Nastaví nové jméno systémové databázi
  /// </summary>
  private void BrowseSQLSystemFileNameButton_Click(object sender, EventArgs e)
  {
    // Works like the agenda button, but uses SystemDatabaseName with ".bak" appended.
    sqlServerSystemFileNameTE.Text = BackupConfig.BaseApplication.SQLServer.SystemDatabaseName;
    sqlServerSystemFileNameTE.Text += ".bak";
  }

  private void UseBackupAgendaCB_CheckedChanged(object sender, EventArgs e)
  {
    if (!DropExternalLink) UpdateControlStates();
  }

  private void UseBackupSystemCB_CheckedChanged(object sender, EventArgs e)
  {
    if (!DropExternalLink) UpdateControlStates();
  }

  private void UseBackupAgendaZalohaVyzvaCB_CheckedChanged(object sender, EventArgs e)
  {
    if (!DropExternalLink) UpdateControlStates();
  }

  /// <summary>
  /// Each removal builds a new delegate; this still detaches the handler because C# delegates
  /// compare equal when their target and method match. The handlers are removed, then components is
  /// disposed, then the base class.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      if (copyBackupPathBE != null)
        copyBackupPathBE.RemoveBrowseRequested(new EventHandler(BrowseDestinationPathButton_Click));
      if (sqlServerPathBE != null)
        sqlServerPathBE.RemoveBrowseRequested(new EventHandler(BrowseCommuficationPathButton_Click));
      if (copyBackupCheckBox != null)
        copyBackupCheckBox.CheckedChanged -= new EventHandler(CopyBackupCheckBox_CheckedChanged);
      if (useBackupAgendaCB != null)
        useBackupAgendaCB.CheckedChanged -= new EventHandler(UseBackupAgendaCB_CheckedChanged);
      if (useBackupSystemCB != null)
        useBackupSystemCB.CheckedChanged -= new EventHandler(UseBackupSystemCB_CheckedChanged);
      if (sqlServerAgendaFileNameBT != null)
        sqlServerAgendaFileNameBT.Click -= new EventHandler(BrowseAgendaFileNameButton_Click);
      if (sqlServerSystemFileNameBT != null)
        sqlServerSystemFileNameBT.Click -= new EventHandler(BrowseSQLSystemFileNameButton_Click);
      if (sqlServerLocalPathBT != null)
        sqlServerLocalPathBT.Click -= new EventHandler(BrowseSqlServePathButton_Click);
      if (useBackupAgendaZalohaVyzvaCB != null)
        useBackupAgendaZalohaVyzvaCB.CheckedChanged -= new EventHandler(UseBackupAgendaZalohaVyzvaCB_CheckedChanged);
      if (spustitBackup != null)
        spustitBackup.Click -= new EventHandler(SpustitBackup_Click);
    }

    if (disposing && components != null)
    {
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the layout and attaches every handler except the toolbar button's. The tab header is
  /// only 1 pixel high and selection is turned off, and the day counter is limited to 0 to 999.
  /// </summary>
  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupSettingsControl));
    this.xtraTabControl = new GuardedTabControl();
    this.xtraTabPageBackup = new TabPage();
    this.flowLayoutPanel1 = new FlowLayoutPanel();
    this.useBackupAgendaZalohaVyzvaCB = new CheckBox();
    this.useBackupAgendaZalohaVyzvaCHE = new DecimalTextBox();
    this.daysLabel = new Label();
    this.lastBackupLabel = new Label();
    this.label3 = new Label();
    this.noBackupWarningGB = new IconTextField();
    this.label2 = new LabelControl();
    this.destinationPathPanel = new Panel();
    this.noBackupWarningText = new LabelControl();
    this.destinationPathLabel = new IconTextField();
    this.copyBackupCheckBox = new CheckBox();
    this.sqlServerPathBE = new FilePathBox();
    this.copyBackupPath2LB = new Label();
    this.copyBackupPathBE = new FilePathBox();
    this.copyBackupPathLB = new Label();
    this.sqlServerAgendaLabel = new IconTextField();
    this.groupBox1 = new GroupBox();
    this.backupDatabasesNoteText = new LabelControl();
    this.sqlServerSystemFileNameTE = new TextBox();
    this.sqlServerSystemFileNameBT = new Button();
    this.useBackupSystemCB = new CheckBox();
    this.useBackupAgendaCB = new CheckBox();
    this.sqlServerAgendaFileNameTE = new TextBox();
    this.sqlServerAgendaFileNameBT = new Button();
    this.sqlServerLocalPathBT = new Button();
    this.textBox2 = new TextBox();
    this.sqlServerLocalPath2LB = new Label();
    this.dataSourceLB = new IconTextField();
    this.xtraTabControl.SuspendLayout();
    this.xtraTabPageBackup.SuspendLayout();
    this.flowLayoutPanel1.SuspendLayout();
    this.destinationPathPanel.SuspendLayout();
    this.groupBox1.SuspendLayout();
    this.SuspendLayout();
    // 
    // xtraTabControl
    // 
    this.xtraTabControl.Controls.Add(this.xtraTabPageBackup);
    this.xtraTabControl.Dock = DockStyle.Fill;
    this.xtraTabControl.ItemSize = new Size(74, 1);
    this.xtraTabControl.Location = new Point(0, 25);
    this.xtraTabControl.Name = "xtraTabControl";
    this.xtraTabControl.SetSelectedIndex(0);
    this.xtraTabControl.SetSelectionEnabled(false);
    this.xtraTabControl.Size = new Size(878, 605);
    this.xtraTabControl.TabIndex = 3;
    // 
    // xtraTabPageBackup
    // 
    this.xtraTabPageBackup.BackColor = SystemColors.Control;
    this.xtraTabPageBackup.Controls.Add(this.flowLayoutPanel1);
    this.xtraTabPageBackup.Controls.Add(this.noBackupWarningGB);
    this.xtraTabPageBackup.Controls.Add(this.label2);
    this.xtraTabPageBackup.Controls.Add(this.destinationPathPanel);
    this.xtraTabPageBackup.Controls.Add(this.sqlServerAgendaLabel);
    this.xtraTabPageBackup.Controls.Add(this.groupBox1);
    this.xtraTabPageBackup.Controls.Add(this.sqlServerLocalPathBT);
    this.xtraTabPageBackup.Controls.Add(this.textBox2);
    this.xtraTabPageBackup.Controls.Add(this.sqlServerLocalPath2LB);
    this.xtraTabPageBackup.Controls.Add(this.dataSourceLB);
    this.xtraTabPageBackup.Location = new Point(4, 5);
    this.xtraTabPageBackup.Name = "xtraTabPageBackup";
    this.xtraTabPageBackup.Padding = new Padding(3);
    this.xtraTabPageBackup.Size = new Size(870, 596);
    this.xtraTabPageBackup.TabIndex = 0;
    this.xtraTabPageBackup.Text = "Zálohování";
    // 
    // flowLayoutPanel1
    // 
    this.flowLayoutPanel1.Controls.Add(this.useBackupAgendaZalohaVyzvaCB);
    this.flowLayoutPanel1.Controls.Add(this.useBackupAgendaZalohaVyzvaCHE);
    this.flowLayoutPanel1.Controls.Add(this.daysLabel);
    this.flowLayoutPanel1.Controls.Add(this.lastBackupLabel);
    this.flowLayoutPanel1.Controls.Add(this.label3);
    this.flowLayoutPanel1.Location = new Point(14, 552);
    this.flowLayoutPanel1.Name = "flowLayoutPanel1";
    this.flowLayoutPanel1.Size = new Size(834, 24);
    this.flowLayoutPanel1.TabIndex = 115;
    // 
    // useBackupAgendaZalohaVyzvaCB
    // 
    this.useBackupAgendaZalohaVyzvaCB.AutoSize = true;
    this.useBackupAgendaZalohaVyzvaCB.Location = new Point(0, 0);
    this.useBackupAgendaZalohaVyzvaCB.Margin = new Padding(0);
    this.useBackupAgendaZalohaVyzvaCB.Name = "useBackupAgendaZalohaVyzvaCB";
    this.useBackupAgendaZalohaVyzvaCB.Padding = new Padding(0, 2, 0, 0);
    this.useBackupAgendaZalohaVyzvaCB.Size = new Size(259, 21);
    this.useBackupAgendaZalohaVyzvaCB.TabIndex = 107;
    this.useBackupAgendaZalohaVyzvaCB.Text = "Upozornit na chybějící zálohu po uplynutí";
    this.useBackupAgendaZalohaVyzvaCB.UseVisualStyleBackColor = true;
    this.useBackupAgendaZalohaVyzvaCB.CheckedChanged += new EventHandler(this.UseBackupAgendaZalohaVyzvaCB_CheckedChanged);
    // 
    // useBackupAgendaZalohaVyzvaCHE
    // 
    this.useBackupAgendaZalohaVyzvaCHE.SetIsFormatted(true);
    this.useBackupAgendaZalohaVyzvaCHE.SetDecimalDigits(0);
    this.useBackupAgendaZalohaVyzvaCHE.SetDecimalSeparator(",");
    this.useBackupAgendaZalohaVyzvaCHE.SetGroupSeparator(" ");
    this.useBackupAgendaZalohaVyzvaCHE.SetValue(new decimal(new int[] { 0, 0, 0, 0 }));
    this.useBackupAgendaZalohaVyzvaCHE.Location = new Point(259, 0);
    this.useBackupAgendaZalohaVyzvaCHE.Margin = new Padding(0);
    this.useBackupAgendaZalohaVyzvaCHE.SetMaxValue("999");
    this.useBackupAgendaZalohaVyzvaCHE.SetMinValue("0");
    this.useBackupAgendaZalohaVyzvaCHE.Name = "useBackupAgendaZalohaVyzvaCHE";
    this.useBackupAgendaZalohaVyzvaCHE.ApplyValue(new decimal(new int[] { 0, 0, 0, 0 }));
    this.useBackupAgendaZalohaVyzvaCHE.Size = new Size(33, 23);
    this.useBackupAgendaZalohaVyzvaCHE.TabIndex = 110;
    this.useBackupAgendaZalohaVyzvaCHE.Text = "0";
    this.useBackupAgendaZalohaVyzvaCHE.TextAlign = HorizontalAlignment.Right;
    // 
    // daysLabel
    // 
    this.daysLabel.AutoSize = true;
    this.daysLabel.Location = new Point(292, 0);
    this.daysLabel.Margin = new Padding(0);
    this.daysLabel.Name = "daysLabel";
    this.daysLabel.Padding = new Padding(0, 3, 0, 0);
    this.daysLabel.Size = new Size(168, 18);
    this.daysLabel.TabIndex = 116;
    this.daysLabel.Text = "dnů od poslední zálohy";
    // 
    // lastBackupLabel
    // 
    this.lastBackupLabel.AutoSize = true;
    this.lastBackupLabel.ForeColor = SystemColors.ControlText;
    this.lastBackupLabel.Location = new Point(490, 0);
    this.lastBackupLabel.Margin = new Padding(30, 0, 0, 0);
    this.lastBackupLabel.Name = "lastBackupLabel";
    this.lastBackupLabel.Padding = new Padding(0, 3, 0, 0);
    this.lastBackupLabel.Size = new Size(131, 18);
    this.lastBackupLabel.TabIndex = 111;
    this.lastBackupLabel.Text = "Poslední záloha:";
    // 
    // label3
    // 
    this.label3.AutoSize = true;
    this.label3.Location = new Point(621, 0);
    this.label3.Margin = new Padding(0);
    this.label3.Name = "label3";
    this.label3.Padding = new Padding(0, 3, 0, 0);
    this.label3.Size = new Size(15, 18);
    this.label3.TabIndex = 112;
    this.label3.Text = "-";
    // 
    // noBackupWarningGB
    // 
    this.noBackupWarningGB.SetText("Upozornění na chybějící zálohu");
    this.noBackupWarningGB.Location = new Point(7, 526);
    this.noBackupWarningGB.Name = "noBackupWarningGB";
    this.noBackupWarningGB.Size = new Size(855, 21);
    this.noBackupWarningGB.TabIndex = 114;
    this.noBackupWarningGB.TabStop = false;
    // 
    // label2
    // 
    this.label2.AllowHtmlString = true;
    this.label2.Appearance.Font = new Font("Segoe UI", 9f);
    this.label2.Appearance.ForeColor = Color.Black;
    this.label2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.label2.AutoSizeMode = LabelAutoSizeMode.None;
    this.label2.Location = new Point(14, 28);
    this.label2.Name = "label2";
    this.label2.Size = new Size(846, 75);
    this.label2.TabIndex = 113;
    this.label2.Text = resources.GetString("label2.Text");
    // 
    // destinationPathPanel
    // 
    this.destinationPathPanel.Controls.Add(this.noBackupWarningText);
    this.destinationPathPanel.Controls.Add(this.destinationPathLabel);
    this.destinationPathPanel.Controls.Add(this.copyBackupCheckBox);
    this.destinationPathPanel.Controls.Add(this.sqlServerPathBE);
    this.destinationPathPanel.Controls.Add(this.copyBackupPath2LB);
    this.destinationPathPanel.Controls.Add(this.copyBackupPathBE);
    this.destinationPathPanel.Controls.Add(this.copyBackupPathLB);
    this.destinationPathPanel.Location = new Point(3, 344);
    this.destinationPathPanel.Name = "destinationPathPanel";
    this.destinationPathPanel.Size = new Size(862, 178);
    this.destinationPathPanel.TabIndex = 107;
    // 
    // noBackupWarningText
    // 
    this.noBackupWarningText.AllowHtmlString = true;
    this.noBackupWarningText.Appearance.Font = new Font("Segoe UI", 9f);
    this.noBackupWarningText.Appearance.ForeColor = Color.Black;
    this.noBackupWarningText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.noBackupWarningText.AutoSizeMode = LabelAutoSizeMode.None;
    this.noBackupWarningText.Location = new Point(24, 127);
    this.noBackupWarningText.Name = "noBackupWarningText";
    this.noBackupWarningText.Size = new Size(829, 45);
    this.noBackupWarningText.TabIndex = 115;
    this.noBackupWarningText.Text = resources.GetString("noBackupWarningText.Text");
    // 
    // destinationPathLabel
    // 
    this.destinationPathLabel.SetText("Kopie zálohy do složky");
    this.destinationPathLabel.Location = new Point(3, 3);
    this.destinationPathLabel.Name = "destinationPathLabel";
    this.destinationPathLabel.Size = new Size(855, 21);
    this.destinationPathLabel.TabIndex = 38;
    this.destinationPathLabel.TabStop = false;
    // 
    // copyBackupCheckBox
    // 
    this.copyBackupCheckBox.AutoSize = true;
    this.copyBackupCheckBox.Location = new Point(24, 43);
    this.copyBackupCheckBox.Name = "copyBackupCheckBox";
    this.copyBackupCheckBox.Size = new Size(201, 19);
    this.copyBackupCheckBox.TabIndex = 39;
    this.copyBackupCheckBox.Text = "Kopírovat zálohu do jiné složky";
    this.copyBackupCheckBox.UseVisualStyleBackColor = true;
    this.copyBackupCheckBox.CheckedChanged += new EventHandler(this.CopyBackupCheckBox_CheckedChanged);
    // 
    // sqlServerPathBE
    // 
    this.sqlServerPathBE.SetPath(string.Empty);
    this.sqlServerPathBE.SetReadOnly(false);
    this.sqlServerPathBE.Font = new Font("Segoe UI", 9f);
    this.sqlServerPathBE.Location = new Point(260, 43);
    this.sqlServerPathBE.MaximumSize = new Size(2333, 23);
    this.sqlServerPathBE.SetMaxLength(0);
    this.sqlServerPathBE.Name = "sqlServerPathBE";
    this.sqlServerPathBE.SetBrowseEnabled(true);
    this.sqlServerPathBE.SetButtonImage((Image)resources.GetObject("sqlServerPathBE.ButtonImage"));
    this.sqlServerPathBE.Size = new Size(598, 23);
    this.sqlServerPathBE.TabIndex = 40;
    this.sqlServerPathBE.SetToolTipText(null);
    this.sqlServerPathBE.AddBrowseRequested(new EventHandler(this.BrowseCommuficationPathButton_Click));
    // 
    // copyBackupPath2LB
    // 
    this.copyBackupPath2LB.AutoSize = true;
    this.copyBackupPath2LB.Location = new Point(260, 25);
    this.copyBackupPath2LB.Name = "copyBackupPath2LB";
    this.copyBackupPath2LB.Size = new Size(447, 15);
    this.copyBackupPath2LB.TabIndex = 41;
    this.copyBackupPath2LB.Text = "Sdílená složka, do které SQL server uloží zálohu před jejím zkopírováním";
    // 
    // copyBackupPathBE
    // 
    this.copyBackupPathBE.SetPath(string.Empty);
    this.copyBackupPathBE.SetReadOnly(false);
    this.copyBackupPathBE.Font = new Font("Segoe UI", 9f);
    this.copyBackupPathBE.Location = new Point(260, 88);
    this.copyBackupPathBE.MaximumSize = new Size(2333, 23);
    this.copyBackupPathBE.SetMaxLength(0);
    this.copyBackupPathBE.Name = "copyBackupPathBE";
    this.copyBackupPathBE.SetBrowseEnabled(true);
    this.copyBackupPathBE.SetButtonImage((Image)resources.GetObject("copyBackupPathBE.ButtonImage"));
    this.copyBackupPathBE.Size = new Size(598, 23);
    this.copyBackupPathBE.TabIndex = 42;
    this.copyBackupPathBE.SetToolTipText(null);
    this.copyBackupPathBE.AddBrowseRequested(new EventHandler(this.BrowseDestinationPathButton_Click));
    // 
    // copyBackupPathLB
    // 
    this.copyBackupPathLB.AutoSize = true;
    this.copyBackupPathLB.Location = new Point(260, 70);
    this.copyBackupPathLB.Name = "copyBackupPathLB";
    this.copyBackupPathLB.Size = new Size(154, 15);
    this.copyBackupPathLB.TabIndex = 43;
    this.copyBackupPathLB.Text = "Vyberte složku pro uložení zálohy";
    // 
    // sqlServerAgendaLabel
    // 
    this.sqlServerAgendaLabel.SetText("Zálohování databází");
    this.sqlServerAgendaLabel.Location = new Point(7, 7);
    this.sqlServerAgendaLabel.Name = "sqlServerAgendaLabel";
    this.sqlServerAgendaLabel.Size = new Size(855, 21);
    this.sqlServerAgendaLabel.TabIndex = 105;
    // 
    // groupBox1
    // 
    this.groupBox1.Controls.Add(this.backupDatabasesNoteText);
    this.groupBox1.Controls.Add(this.sqlServerSystemFileNameTE);
    this.groupBox1.Controls.Add(this.sqlServerSystemFileNameBT);
    this.groupBox1.Controls.Add(this.useBackupSystemCB);
    this.groupBox1.Controls.Add(this.useBackupAgendaCB);
    this.groupBox1.Controls.Add(this.sqlServerAgendaFileNameTE);
    this.groupBox1.Controls.Add(this.sqlServerAgendaFileNameBT);
    this.groupBox1.Location = new Point(14, 187);
    this.groupBox1.Name = "groupBox1";
    this.groupBox1.Size = new Size(848, 143);
    this.groupBox1.TabIndex = 37;
    this.groupBox1.TabStop = false;
    this.groupBox1.Text = "Databáze pro zálohování";
    // 
    // backupDatabasesNoteText
    // 
    this.backupDatabasesNoteText.AllowHtmlString = true;
    this.backupDatabasesNoteText.Appearance.Font = new Font("Segoe UI", 9f);
    this.backupDatabasesNoteText.Appearance.ForeColor = Color.Black;
    this.backupDatabasesNoteText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
    this.backupDatabasesNoteText.AutoSizeMode = LabelAutoSizeMode.None;
    this.backupDatabasesNoteText.Location = new Point(14, 90);
    this.backupDatabasesNoteText.Name = "backupDatabasesNoteText";
    this.backupDatabasesNoteText.Size = new Size(829, 45);
    this.backupDatabasesNoteText.TabIndex = 114;
    this.backupDatabasesNoteText.Text = resources.GetString("backupDatabasesNoteText.Text");
    // 
    // sqlServerSystemFileNameTE
    // 
    this.sqlServerSystemFileNameTE.Location = new Point(331, 48);
    this.sqlServerSystemFileNameTE.Name = "sqlServerSystemFileNameTE";
    this.sqlServerSystemFileNameTE.Size = new Size(250, 23);
    this.sqlServerSystemFileNameTE.TabIndex = 38;
    // 
    // sqlServerSystemFileNameBT
    // 
    this.sqlServerSystemFileNameBT.Location = new Point(583, 47);
    this.sqlServerSystemFileNameBT.Name = "sqlServerSystemFileNameBT";
    this.sqlServerSystemFileNameBT.Size = new Size(66, 25);
    this.sqlServerSystemFileNameBT.TabIndex = 39;
    this.sqlServerSystemFileNameBT.Text = "Složka...";
    this.sqlServerSystemFileNameBT.UseVisualStyleBackColor = true;
    this.sqlServerSystemFileNameBT.Click += new EventHandler(this.BrowseSQLSystemFileNameButton_Click);
    // 
    // useBackupSystemCB
    // 
    this.useBackupSystemCB.AutoSize = true;
    this.useBackupSystemCB.Location = new Point(14, 51);
    this.useBackupSystemCB.Name = "useBackupSystemCB";
    this.useBackupSystemCB.Size = new Size(291, 19);
    this.useBackupSystemCB.TabIndex = 37;
    this.useBackupSystemCB.Text = "Zálohovat systémovou databázi do souboru";
    this.useBackupSystemCB.UseVisualStyleBackColor = true;
    this.useBackupSystemCB.CheckedChanged += new EventHandler(this.UseBackupSystemCB_CheckedChanged);
    // 
    // useBackupAgendaCB
    // 
    this.useBackupAgendaCB.AutoSize = true;
    this.useBackupAgendaCB.Location = new Point(14, 22);
    this.useBackupAgendaCB.Name = "useBackupAgendaCB";
    this.useBackupAgendaCB.Size = new Size(265, 19);
    this.useBackupAgendaCB.TabIndex = 2;
    this.useBackupAgendaCB.Text = "Zálohovat databázi agendy do souboru";
    this.useBackupAgendaCB.UseVisualStyleBackColor = true;
    this.useBackupAgendaCB.CheckedChanged += new EventHandler(this.UseBackupAgendaCB_CheckedChanged);
    // 
    // sqlServerAgendaFileNameTE
    // 
    this.sqlServerAgendaFileNameTE.Location = new Point(331, 20);
    this.sqlServerAgendaFileNameTE.Name = "sqlServerAgendaFileNameTE";
    this.sqlServerAgendaFileNameTE.Size = new Size(250, 23);
    this.sqlServerAgendaFileNameTE.TabIndex = 35;
    // 
    // sqlServerAgendaFileNameBT
    // 
    this.sqlServerAgendaFileNameBT.Location = new Point(583, 18);
    this.sqlServerAgendaFileNameBT.Name = "sqlServerAgendaFileNameBT";
    this.sqlServerAgendaFileNameBT.Size = new Size(66, 25);
    this.sqlServerAgendaFileNameBT.TabIndex = 36;
    this.sqlServerAgendaFileNameBT.Text = "Složka...";
    this.sqlServerAgendaFileNameBT.UseVisualStyleBackColor = true;
    this.sqlServerAgendaFileNameBT.Click += new EventHandler(this.BrowseAgendaFileNameButton_Click);
    // 
    // sqlServerLocalPathBT
    // 
    this.sqlServerLocalPathBT.Location = new Point(771, 153);
    this.sqlServerLocalPathBT.Name = "sqlServerLocalPathBT";
    this.sqlServerLocalPathBT.Size = new Size(91, 25);
    this.sqlServerLocalPathBT.TabIndex = 33;
    this.sqlServerLocalPathBT.Text = "-";
    this.sqlServerLocalPathBT.UseVisualStyleBackColor = true;
    this.sqlServerLocalPathBT.Click += new EventHandler(this.BrowseSqlServePathButton_Click);
    // 
    // textBox2
    // 
    this.textBox2.Location = new Point(14, 155);
    this.textBox2.Name = "textBox2";
    this.textBox2.Size = new Size(755, 23);
    this.textBox2.TabIndex = 32;
    // 
    // sqlServerLocalPath2LB
    // 
    this.sqlServerLocalPath2LB.AutoSize = true;
    this.sqlServerLocalPath2LB.Location = new Point(14, 137);
    this.sqlServerLocalPath2LB.Name = "sqlServerLocalPath2LB";
    this.sqlServerLocalPath2LB.Size = new Size(15, 15);
    this.sqlServerLocalPath2LB.TabIndex = 31;
    this.sqlServerLocalPath2LB.Text = "-";
    // 
    // dataSourceLB
    // 
    this.dataSourceLB.SetText("-");
    this.dataSourceLB.Location = new Point(7, 115);
    this.dataSourceLB.Name = "dataSourceLB";
    this.dataSourceLB.Size = new Size(855, 21);
    this.dataSourceLB.TabIndex = 1;
    this.dataSourceLB.TabStop = false;
    // 
    // BackupSettingsControl
    // 
    this.AutoScaleDimensions = new SizeF(7f, 15f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.ClientSize = new Size(878, 630);
    this.Controls.Add(this.xtraTabControl);
    this.Name = "BackupSettingsControl";
    this.Text = "BackupSettingsControl";
    this.Controls.SetChildIndex(this.xtraTabControl, 0);
    this.xtraTabControl.ResumeLayout(false);
    this.xtraTabPageBackup.ResumeLayout(false);
    this.xtraTabPageBackup.PerformLayout();
    this.flowLayoutPanel1.ResumeLayout(false);
    this.flowLayoutPanel1.PerformLayout();
    this.destinationPathPanel.ResumeLayout(false);
    this.destinationPathPanel.PerformLayout();
    this.groupBox1.ResumeLayout(false);
    this.groupBox1.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
