/*
 * Presents a dashboard of administration functions: InitializeComponent lays out fifteen MenuTile
 * buttons in a scrollable area under a two-stripe header and wires each TileClick to a handler
 * here. On Load, InitializeModule hooks the parent's resize and enables tiles from the current
 * user's access rights. Each handler either asks the ModuleHost2 in BaseObject to open a module by
 * its ProgramModuleEnum value, or builds a helper object on the shared BaseApplication, runs its
 * Edit under a wait cursor and disposes it. BaseObject must be assigned before the form loads, and
 * Dispose removes the handlers again.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using valdatra;

/// <summary>
/// Tiles are 385 by 61 pixels in three columns at x 14, 411 and 808, and five rows at y 28, 97,
/// 167, 236 and 305, so the 1205 by 548 client area holds them all without scrolling at design
/// size.
/// </summary>
internal sealed class MainForm2 : Form {

  /// <summary>
  /// Disposed in Dispose only when it is not null.
  /// </summary>
  private System.ComponentModel.IContainer _DisposableComponents;
  private DevExpress.XtraEditors.XtraScrollableControl scrollableControl;
  /// <summary>
  /// Each tile field is created in InitializeComponent, and its TileClick is wired there and
  /// unwired in Dispose.
  /// </summary>
  private MenuTile usersTile;
  private System.Windows.Forms.Panel headerPanel;
  private System.Windows.Forms.Panel headerStripePanel;
  private MenuTile agendasTile;
  private MenuTile firmTile;
  private MenuTile sharedFolderTile;
  private MenuTile globalSettingsTile;
  private MenuTile numberSeriesTile;
  private MenuTile exchangeRatesTile;
  private MenuTile bankAccountsTile;
  private MenuTile backupTile;
  private MenuTile backupRestoreTile;
  private MenuTile ordersTile;
  private MenuTile communicationAddressesTile;
  private MenuTile agendaExchangeTile;
  private MenuTile gdprTile;
  private MenuTile automaticTasksTile;
  /// <summary>
  /// Host that every handler goes through, either for OpenModule or for its BaseApplication;
  /// InitializeModule dereferences it on Load, so it must be set before the form is shown.
  /// </summary>
  private ModuleHost2 _BaseObject;

  /// <summary>
  /// Konstruktor
  /// </summary>
  public MainForm2() {
    // Builds the controls and subscribes the Load handler; BaseObject is still unset at this
    // point.
    InitializeComponent();
  }

  /// <summary>
  /// Objekt třídy, ke které toto pracovní okno náleží
  /// </summary>
  public ModuleHost2 BaseObject {
    get {return _BaseObject;}
    set {_BaseObject = value;}
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Seznam uživatelů
  /// </summary>
  private void UsersTile_Click(Object sender, EventArgs e) {
    OpenUserList();
  }

  /// <summary>
  /// Metoda pro zobrazení Seznamu uživatelů
  /// </summary>
  private void OpenUserList() {
    // The host opens the module; this form only passes which one.
    BaseObject.OpenModule(ProgramModuleEnum.SeznamUzivatelu);
  }

  /// <summary>
  /// Metoda pro nastavení rozměru modulu - po načtení
  /// </summary>
  private void MainForm2_Load(Object sender, EventArgs e) {
    // Runs on Load rather than in the constructor because it needs BaseObject and Parent, which
    // are assigned after construction.
    InitializeModule();
  }

  /// <summary>
  /// Metoda pro nastavení rozměru modulu a dostupnosti tlačítek - po načtení
  /// </summary>
  private void InitializeModule() {
    // A form shown without a parent gets no resize hook; Dispose unhooks through Parent again, so
    // the hook is only removed if the same parent is still set then.
    if (Parent != null)
      Parent.SizeChanged += new EventHandler(Parent_SizeChanged);
    // The users tile is enabled only when IsAdministrator is true; each other tile is enabled for
    // any access right other than None. The communication addresses and agenda exchange tiles are
    // not gated here.
    usersTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.IsAdministrator == false);
    firmTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.Firma_AR == AccessRightsEnum.None);
    agendasTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.Agenda_AR == AccessRightsEnum.None);
    sharedFolderTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.SdilenaSlozka_AR == AccessRightsEnum.None);
    globalSettingsTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.GlobalniNastaveni_AR == AccessRightsEnum.None);
    numberSeriesTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.CiselnaRada_AR == AccessRightsEnum.None);
    exchangeRatesTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.KurzovniListek_AR == AccessRightsEnum.None);
    bankAccountsTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.BankovniUcet_AR == AccessRightsEnum.None);
    ordersTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.Zakazka_AR == AccessRightsEnum.None);
    backupTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.Zaloha_AR == AccessRightsEnum.None);
    backupRestoreTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.ObnovaZalohy_AR == AccessRightsEnum.None);
    gdprTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.GDPRWorker_AR == AccessRightsEnum.None);
    automaticTasksTile.Enabled = !(BaseObject.BaseApplication.CurrentUser.Automatic_AR == AccessRightsEnum.None);
  }

  /// <summary>
  /// Metoda pro nastavení rozměru modulu - po změně rozměru rodiče
  /// </summary>
  private void Parent_SizeChanged(Object sender, EventArgs e) {
    // Resetting to Normal before docking lets Fill take effect, so the form keeps covering the
    // parent after every resize.
    WindowState = FormWindowState.Normal;
    Dock = DockStyle.Fill;
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Seznam agend
  /// </summary>
  private void AgendasTile_Click(Object sender, EventArgs e) {
    OpenAgendaList();
  }

  /// <summary>
  /// Metoda pro otevření přehledu agend
  /// </summary>
  private void OpenAgendaList() {
    BaseObject.OpenModule(ProgramModuleEnum.SeznamAgend);
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Zvolit firmu
  /// </summary>
  private void FirmTile_Click(Object sender, EventArgs e) {
    SelectFirm();
  }

  /// <summary>
  /// Metoda pro výběr firmy
  /// </summary>
  private void SelectFirm() {
    // The wait cursor is shown while Edit runs modally and is reset after it.
    Cursor = Cursors.WaitCursor;
    Agenda Firma = new Agenda(BaseObject.BaseApplication);
    // Only a true result from Edit makes the new Agenda the application's current firm and
    // refreshes the main form; on false the old firm stays.
    if (Firma.Edit(Firma.NextAgendaId())) {
      BaseObject.BaseApplication.CurrentFirma = Firma;
      BaseObject.BaseApplication.RefreshMainFormVisualItems();
    }
    Cursor = Cursors.Default;
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Správa souborů
  /// </summary>
  private void SharedFolderTile_Click(Object sender, EventArgs e) {
    OpenFileManagement();
  }

  /// <summary>
  /// Metoda pro zobrazení správy souborů
  /// </summary>
  private void OpenFileManagement() {
    // The finally block guarantees Dispose, but the cursor reset after it runs only when Edit
    // does not throw.
    Cursor = Cursors.WaitCursor;
    DocumentSettingsObject InnerBaseObject = new DocumentSettingsObject(BaseObject.BaseApplication);
    try {
      // The Edit result is ignored; nothing on the application changes, and the object is disposed
      // either way.
      InnerBaseObject.Edit(InnerBaseObject.GetNewId());
    } finally {
      InnerBaseObject.Dispose();
    }
    Cursor = Cursors.Default;
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Globální nastavení
  /// </summary>
  private void GlobalSettingsTile_Click(Object sender, EventArgs e) {
    EditGlobalSettings();
  }

  /// <summary>
  /// Metoda pro úpravu globálního nastavení
  /// </summary>
  private void EditGlobalSettings() {
    Cursor = Cursors.WaitCursor;
    SalesDefaultsSettings InnerBaseObject = new SalesDefaultsSettings(BaseObject.BaseApplication);
    // On success the old settings are disposed before the new object replaces them, and on cancel
    // the new object is disposed instead, so the application is left holding one settings instance
    // in both cases.
    if (InnerBaseObject.Edit(InnerBaseObject.NextGuidFromDb())) {
      BaseObject.BaseApplication.CurrentGlobalniNastaveni.Dispose();
      BaseObject.BaseApplication.CurrentGlobalniNastaveni = InnerBaseObject;
    } else
      InnerBaseObject.Dispose();
    Cursor = Cursors.Default;
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Číselné řady
  /// </summary>
  private void NumberSeriesTile_Click(Object sender, EventArgs e) {
    OpenNumberSeriesList();
  }

  /// <summary>
  /// Metoda pro zobrazení seznamu číselných řad
  /// </summary>
  private void OpenNumberSeriesList() {
    BaseObject.OpenModule(ProgramModuleEnum.SeznamCiselnychRad);
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Kurzovní lístek 
  /// </summary>
  private void ExchangeRatesTile_Click(Object sender, EventArgs e) {
    OpenExchangeRates();
  }

  /// <summary>
  /// Metoda pro zobrazení seznamu kurzovních lístků 
  /// </summary>
  private void OpenExchangeRates() {
    BaseObject.OpenModule(ProgramModuleEnum.KurzovniListek);
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Bankovní účty
  /// </summary>
  private void BankAccountsTile_Click(Object sender, EventArgs e) {
    OpenBankAccounts();
  }

  /// <summary>
  /// Metoda pro zobrazení seznamu bankovních účtů
  /// </summary>
  private void OpenBankAccounts() {
    BaseObject.OpenModule(ProgramModuleEnum.BankovniUcty);
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka zálohy
  /// </summary>
  private void BackupTile_Click(Object sender, EventArgs e) {
    OpenBackup();
  }

  /// <summary>
  /// Metoda pro zobrazení zálohy agendy
  /// </summary>
  private void OpenBackup() {
    Cursor = Cursors.WaitCursor;
    AgendaBackupModule InnerBaseObject = new AgendaBackupModule(BaseObject.BaseApplication);
    try {
      // Edit is passed the id from GetAgendaId, and its result is not used.
      InnerBaseObject.Edit(InnerBaseObject.GetAgendaId());
    } finally {
      InnerBaseObject.Dispose();
    }
    Cursor = Cursors.Default;
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka obnovy zálohy
  /// </summary>
  private void BackupRestoreTile_Click(Object sender, EventArgs e) {
    RestoreBackup();
  }

  /// <summary>
  /// Metoda pro obnovu zálohy, po úspěšném dokončení ukončí program
  /// </summary>
  private void RestoreBackup() {
    Cursor = Cursors.WaitCursor;
    ExitConfirmation InnerBaseObject = new ExitConfirmation(BaseObject.BaseApplication);
    try {
      // ProgramEnd is called inside the try, so it runs before the finally disposes the
      // confirmation object.
      if (InnerBaseObject.Edit(InnerBaseObject.GetAgendaGuid()))
        BaseObject.BaseApplication.ProgramEnd();
    } finally {
      InnerBaseObject.Dispose();
    }
    Cursor = Cursors.Default;
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Zakázky
  /// </summary>
  private void OrdersTile_Click(Object sender, EventArgs e) {
    OpenOrders();
  }

  /// <summary>
  /// Metoda pro zobrazení seznamu zakázek
  /// </summary>
  private void OpenOrders() {
    BaseObject.OpenModule(ProgramModuleEnum.Zakazky);
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Vazby komunikačních adres
  /// </summary>
  private void CommunicationAddressesTile_Click(Object sender, EventArgs e) {
    EditCommunicationAddresses();
  }

  /// <summary>
  /// Metoda pro úpravu vazeb komunikačních adres
  /// </summary>
  private void EditCommunicationAddresses() {
    Cursor = Cursors.WaitCursor;
    AgendaObjectEditor InnerBaseObject = new AgendaObjectEditor(BaseObject.BaseApplication);
    try {
      // Unlike the other helpers, this one is edited as an inner object with no id argument.
      InnerBaseObject.EditAsInnerObject();
    } finally {
      InnerBaseObject.Dispose();
    }
    Cursor = Cursors.Default;
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Naplnění číslování schránek
  /// </summary>
  private void AgendaExchangeTile_Click(Object sender, EventArgs e) {
    OpenAgendaExchange();
  }

  /// <summary>
  /// Metoda pro otevření objektu výměny agendy jako vnitřního objektu
  /// </summary>
  private void OpenAgendaExchange() {
    // Declared outside the try, but read only inside it.
    AgendaExchangeObject[] Rows = null;
    Cursor = Cursors.WaitCursor;
    AgendaExchangeObject InnerBaseObject = new AgendaExchangeObject(BaseObject.BaseApplication);
    try {
      // IsInnerObject must be set before the data row is built and Open is called. The object is
      // wrapped in a one-element array so that CreateDataRow receives it as its only row.
      InnerBaseObject.IsInnerObject = true;
      AgendaExchangeObject[] LocalRows = new AgendaExchangeObject[]{
        InnerBaseObject
      };
      Rows = LocalRows;
      InnerBaseObject.InnerObjectDataRow = InnerBaseObject.CreateDataRow(Rows);
      // The object edits itself by its own Id, which it already holds after construction, rather
      // than an id looked up from the database.
      InnerBaseObject.Edit(InnerBaseObject.Id);
    } finally {
      InnerBaseObject.Dispose();
    }
    Cursor = Cursors.Default;
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka GDPR
  /// </summary>
  private void GdprTile_Click(Object sender, EventArgs e) {
    OpenGdprExport();
  }

  /// <summary>
  /// Metoda pro otevření exportu GDPR jako vnitřního objektu
  /// </summary>
  private void OpenGdprExport() {
    GdprExport[] Rows = null;
    Cursor = Cursors.WaitCursor;
    GdprExport InnerBaseObject = new GdprExport(BaseObject.BaseApplication);
    try {
      // Same inner-object sequence as the agenda exchange: flag first, then a single-row array,
      // then the data row, then Edit with the object's own Id.
      InnerBaseObject.IsInnerObject = true;
      GdprExport[] LocalRows = new GdprExport[]{
        InnerBaseObject
      };
      Rows = LocalRows;
      InnerBaseObject.InnerObjectDataRow = InnerBaseObject.CreateDataRow(Rows);
      // As with the agenda exchange, the Edit result is discarded and Dispose in finally runs
      // whether Edit returns or throws.
      InnerBaseObject.Edit(InnerBaseObject.Id);
    } finally {
      InnerBaseObject.Dispose();
    }
    Cursor = Cursors.Default;
  }

  /// <summary>
  /// Metoda vyvolaná na click tlačítka Automatické úlohy
  /// </summary>
  private void AutomaticTasksTile_Click(Object sender, EventArgs e) {
    OpenAutomaticTasks();
  }

  /// <summary>
  /// Metoda pro zobrazení seznamu automatických úloh
  /// </summary>
  private void OpenAutomaticTasks() {
    // Same pattern as the other list tiles: the host opens the module by enum value.
    BaseObject.OpenModule(ProgramModuleEnum.AutomatickeAkce);
  }

  /// <summary>
  /// Metoda Dispose pro uvolnění prostředků
  /// </summary>
  protected override void Dispose(Boolean Disposing) {
    // When Disposing is false the call comes from finalization, so no handlers are touched and
    // only the base class runs.
    if (Disposing) {
      // Removing with a new delegate instance works because delegate equality compares target and
      // method; the null checks keep Dispose from throwing when a tile field is null.
      if (usersTile != null)
        usersTile.TileClick -= new EventHandler(UsersTile_Click);
      if (firmTile != null)
        firmTile.TileClick -= new EventHandler(FirmTile_Click);
      if (agendasTile != null)
        agendasTile.TileClick -= new EventHandler(AgendasTile_Click);
      if (sharedFolderTile != null)
        sharedFolderTile.TileClick -= new EventHandler(SharedFolderTile_Click);
      if (globalSettingsTile != null)
        globalSettingsTile.TileClick -= new EventHandler(GlobalSettingsTile_Click);
      if (numberSeriesTile != null)
        numberSeriesTile.TileClick -= new EventHandler(NumberSeriesTile_Click);
      if (exchangeRatesTile != null)
        exchangeRatesTile.TileClick -= new EventHandler(ExchangeRatesTile_Click);
      if (bankAccountsTile != null)
        bankAccountsTile.TileClick -= new EventHandler(BankAccountsTile_Click);
      if (ordersTile != null)
        ordersTile.TileClick -= new EventHandler(OrdersTile_Click);
      if (backupTile != null)
        backupTile.TileClick -= new EventHandler(BackupTile_Click);
      if (backupRestoreTile != null)
        backupRestoreTile.TileClick -= new EventHandler(BackupRestoreTile_Click);
      if (communicationAddressesTile != null)
        communicationAddressesTile.TileClick -= new EventHandler(CommunicationAddressesTile_Click);
      if (agendaExchangeTile != null)
        agendaExchangeTile.TileClick -= new EventHandler(AgendaExchangeTile_Click);
      if (gdprTile != null)
        gdprTile.TileClick -= new EventHandler(GdprTile_Click);
      if (automaticTasksTile != null)
        automaticTasksTile.TileClick -= new EventHandler(AutomaticTasksTile_Click);
      // Load is removed along with the tile handlers, so the form holds no subscriptions of its
      // own after disposal.
      Load -= new EventHandler(MainForm2_Load);
      // Parent may already be null by now, in which case the resize handler stays on the old
      // parent.
      if (Parent != null)
        Parent.SizeChanged -= new EventHandler(Parent_SizeChanged);
    }
    // Disposes the container before base.Dispose releases the child controls and the window
    // handle.
    if (Disposing && _DisposableComponents != null)
      _DisposableComponents.Dispose();
    // Always called last, also on the finalizer path, so the base Form releases its resources in
    // both cases.
    base.Dispose(Disposing);
  }

  /// <summary>
  /// Metoda InitializeComponent
  /// </summary>
  private void InitializeComponent() {
    System.ComponentModel.ComponentResourceManager LocalResources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
    scrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
    automaticTasksTile = new MenuTile();
    gdprTile = new MenuTile();
    agendaExchangeTile = new MenuTile();
    communicationAddressesTile = new MenuTile();
    ordersTile = new MenuTile();
    backupRestoreTile = new MenuTile();
    backupTile = new MenuTile();
    bankAccountsTile = new MenuTile();
    exchangeRatesTile = new MenuTile();
    numberSeriesTile = new MenuTile();
    globalSettingsTile = new MenuTile();
    sharedFolderTile = new MenuTile();
    agendasTile = new MenuTile();
    firmTile = new MenuTile();
    headerPanel = new System.Windows.Forms.Panel();
    headerStripePanel = new System.Windows.Forms.Panel();
    usersTile = new MenuTile();
    scrollableControl.SuspendLayout();
    headerPanel.SuspendLayout();
    SuspendLayout();
    scrollableControl.Controls.Add(automaticTasksTile);
    scrollableControl.Controls.Add(gdprTile);
    scrollableControl.Controls.Add(agendaExchangeTile);
    scrollableControl.Controls.Add(communicationAddressesTile);
    scrollableControl.Controls.Add(ordersTile);
    scrollableControl.Controls.Add(backupRestoreTile);
    scrollableControl.Controls.Add(backupTile);
    scrollableControl.Controls.Add(bankAccountsTile);
    scrollableControl.Controls.Add(exchangeRatesTile);
    scrollableControl.Controls.Add(numberSeriesTile);
    scrollableControl.Controls.Add(globalSettingsTile);
    scrollableControl.Controls.Add(sharedFolderTile);
    scrollableControl.Controls.Add(agendasTile);
    scrollableControl.Controls.Add(firmTile);
    scrollableControl.Controls.Add(headerPanel);
    scrollableControl.Controls.Add(usersTile);
    scrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
    scrollableControl.Location = new System.Drawing.Point(0, 0);
    scrollableControl.Name = "NtjktmpLgdt";
    scrollableControl.Size = new System.Drawing.Size(1205, 548);
    scrollableControl.TabIndex = 0;
    automaticTasksTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    automaticTasksTile.TextColor = System.Drawing.Color.White;
    automaticTasksTile.HasButtonOptionBehaviour = true;
    automaticTasksTile.DisabledColor = System.Drawing.Color.Gray;
    automaticTasksTile.DisabledTextColor = System.Drawing.Color.Black;
    automaticTasksTile.DescriptionText = "";
    automaticTasksTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    automaticTasksTile.Location = new System.Drawing.Point(14, 305);
    automaticTasksTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LbqwLgbs.MarginImage")));
    automaticTasksTile.Name = "LbqwLgbs";
    automaticTasksTile.Size = new System.Drawing.Size(385, 61);
    automaticTasksTile.TabIndex = 15;
    automaticTasksTile.HoverColor = System.Drawing.Color.SteelBlue;
    automaticTasksTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    automaticTasksTile.ButtonText = "Automatické úlohy";
    automaticTasksTile.TileClick += new System.EventHandler(AutomaticTasksTile_Click);
    gdprTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    gdprTile.TextColor = System.Drawing.Color.White;
    gdprTile.HasButtonOptionBehaviour = true;
    gdprTile.DisabledColor = System.Drawing.Color.Gray;
    gdprTile.DisabledTextColor = System.Drawing.Color.Black;
    gdprTile.DescriptionText = "";
    gdprTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    gdprTile.Location = new System.Drawing.Point(411, 305);
    gdprTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LdsfNbmv.MarginImage")));
    gdprTile.Name = "LdsfNbmv";
    gdprTile.Size = new System.Drawing.Size(385, 61);
    gdprTile.TabIndex = 14;
    gdprTile.HoverColor = System.Drawing.Color.SteelBlue;
    gdprTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    gdprTile.ButtonText = "Archiv souborů";
    gdprTile.TileClick += new System.EventHandler(GdprTile_Click);
    agendaExchangeTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    agendaExchangeTile.TextColor = System.Drawing.Color.White;
    agendaExchangeTile.HasButtonOptionBehaviour = true;
    agendaExchangeTile.DisabledColor = System.Drawing.Color.Gray;
    agendaExchangeTile.DisabledTextColor = System.Drawing.Color.Black;
    agendaExchangeTile.DescriptionText = "";
    agendaExchangeTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    agendaExchangeTile.Location = new System.Drawing.Point(808, 236);
    agendaExchangeTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LbpnLbas.MarginImage")));
    agendaExchangeTile.Name = "LbpnLbas";
    agendaExchangeTile.Size = new System.Drawing.Size(385, 61);
    agendaExchangeTile.TabIndex = 13;
    agendaExchangeTile.HoverColor = System.Drawing.Color.SteelBlue;
    agendaExchangeTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    agendaExchangeTile.ButtonText = "Naplnění číslování schránek";
    agendaExchangeTile.TileClick += new System.EventHandler(AgendaExchangeTile_Click);
    communicationAddressesTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    communicationAddressesTile.TextColor = System.Drawing.Color.White;
    communicationAddressesTile.HasButtonOptionBehaviour = true;
    communicationAddressesTile.DisabledColor = System.Drawing.Color.Gray;
    communicationAddressesTile.DisabledTextColor = System.Drawing.Color.Black;
    communicationAddressesTile.DescriptionText = "";
    communicationAddressesTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    communicationAddressesTile.Location = new System.Drawing.Point(808, 305);
    communicationAddressesTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("GdwhlcLaad.MarginImage")));
    communicationAddressesTile.Name = "GdwhlcLaad";
    communicationAddressesTile.Size = new System.Drawing.Size(385, 61);
    communicationAddressesTile.TabIndex = 12;
    communicationAddressesTile.HoverColor = System.Drawing.Color.SteelBlue;
    communicationAddressesTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    communicationAddressesTile.ButtonText = "Vazby komunikačních adres";
    communicationAddressesTile.TileClick += new System.EventHandler(CommunicationAddressesTile_Click);
    ordersTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    ordersTile.TextColor = System.Drawing.Color.White;
    ordersTile.HasButtonOptionBehaviour = true;
    ordersTile.DisabledColor = System.Drawing.Color.Gray;
    ordersTile.DisabledTextColor = System.Drawing.Color.Black;
    ordersTile.DescriptionText = "";
    ordersTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    ordersTile.Location = new System.Drawing.Point(808, 167);
    ordersTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LlifnpqLqsn.MarginImage")));
    ordersTile.Name = "LlifnpqLqsn";
    ordersTile.Size = new System.Drawing.Size(385, 61);
    ordersTile.TabIndex = 11;
    ordersTile.HoverColor = System.Drawing.Color.SteelBlue;
    ordersTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    ordersTile.ButtonText = "Zakázky";
    ordersTile.TileClick += new System.EventHandler(OrdersTile_Click);
    backupRestoreTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    backupRestoreTile.TextColor = System.Drawing.Color.White;
    backupRestoreTile.HasButtonOptionBehaviour = true;
    backupRestoreTile.DisabledColor = System.Drawing.Color.Gray;
    backupRestoreTile.DisabledTextColor = System.Drawing.Color.Black;
    backupRestoreTile.DescriptionText = "";
    backupRestoreTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    backupRestoreTile.Location = new System.Drawing.Point(411, 236);
    backupRestoreTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LwwLhvl.MarginImage")));
    backupRestoreTile.Name = "LwwLhvl";
    backupRestoreTile.Size = new System.Drawing.Size(385, 61);
    backupRestoreTile.TabIndex = 10;
    backupRestoreTile.HoverColor = System.Drawing.Color.SteelBlue;
    backupRestoreTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    backupRestoreTile.ButtonText = "Archiv souborů";
    backupRestoreTile.TileClick += new System.EventHandler(BackupRestoreTile_Click);
    backupTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    backupTile.TextColor = System.Drawing.Color.White;
    backupTile.HasButtonOptionBehaviour = true;
    backupTile.DisabledColor = System.Drawing.Color.Gray;
    backupTile.DisabledTextColor = System.Drawing.Color.Black;
    backupTile.DescriptionText = "";
    backupTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    backupTile.Location = new System.Drawing.Point(14, 236);
    backupTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LcszLsfa.MarginImage")));
    backupTile.Name = "LcszLsfa";
    backupTile.Size = new System.Drawing.Size(385, 61);
    backupTile.TabIndex = 9;
    backupTile.HoverColor = System.Drawing.Color.SteelBlue;
    backupTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    backupTile.ButtonText = "Archiv souborů";
    backupTile.TileClick += new System.EventHandler(BackupTile_Click);
    bankAccountsTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    bankAccountsTile.TextColor = System.Drawing.Color.White;
    bankAccountsTile.HasButtonOptionBehaviour = true;
    bankAccountsTile.DisabledColor = System.Drawing.Color.Gray;
    bankAccountsTile.DisabledTextColor = System.Drawing.Color.Black;
    bankAccountsTile.DescriptionText = "";
    bankAccountsTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    bankAccountsTile.Location = new System.Drawing.Point(411, 167);
    bankAccountsTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LhvcLmcj.MarginImage")));
    bankAccountsTile.Name = "LhvcLmcj";
    bankAccountsTile.Size = new System.Drawing.Size(385, 61);
    bankAccountsTile.TabIndex = 8;
    bankAccountsTile.HoverColor = System.Drawing.Color.SteelBlue;
    bankAccountsTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    bankAccountsTile.ButtonText = "Bankovní účty";
    bankAccountsTile.TileClick += new System.EventHandler(BankAccountsTile_Click);
    exchangeRatesTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    exchangeRatesTile.TextColor = System.Drawing.Color.White;
    exchangeRatesTile.HasButtonOptionBehaviour = true;
    exchangeRatesTile.DisabledColor = System.Drawing.Color.Gray;
    exchangeRatesTile.DisabledTextColor = System.Drawing.Color.Black;
    exchangeRatesTile.DescriptionText = "";
    exchangeRatesTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    exchangeRatesTile.Location = new System.Drawing.Point(14, 167);
    exchangeRatesTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LbmclLnbn.MarginImage")));
    exchangeRatesTile.Name = "LbmclLnbn";
    exchangeRatesTile.Size = new System.Drawing.Size(385, 61);
    exchangeRatesTile.TabIndex = 7;
    exchangeRatesTile.HoverColor = System.Drawing.Color.SteelBlue;
    exchangeRatesTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    exchangeRatesTile.ButtonText = "Kurzovní lístek";
    exchangeRatesTile.TileClick += new System.EventHandler(ExchangeRatesTile_Click);
    numberSeriesTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    numberSeriesTile.TextColor = System.Drawing.Color.White;
    numberSeriesTile.HasButtonOptionBehaviour = true;
    numberSeriesTile.DisabledColor = System.Drawing.Color.Gray;
    numberSeriesTile.DisabledTextColor = System.Drawing.Color.Black;
    numberSeriesTile.DescriptionText = "";
    numberSeriesTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    numberSeriesTile.Location = new System.Drawing.Point(808, 97);
    numberSeriesTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LedwkLwng.MarginImage")));
    numberSeriesTile.Name = "LedwkLwng";
    numberSeriesTile.Size = new System.Drawing.Size(385, 61);
    numberSeriesTile.TabIndex = 6;
    numberSeriesTile.HoverColor = System.Drawing.Color.SteelBlue;
    numberSeriesTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    numberSeriesTile.ButtonText = "Číselné řady";
    numberSeriesTile.TileClick += new System.EventHandler(NumberSeriesTile_Click);
    globalSettingsTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    globalSettingsTile.TextColor = System.Drawing.Color.White;
    globalSettingsTile.HasButtonOptionBehaviour = true;
    globalSettingsTile.DisabledColor = System.Drawing.Color.Gray;
    globalSettingsTile.DisabledTextColor = System.Drawing.Color.Black;
    globalSettingsTile.DescriptionText = "";
    globalSettingsTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    globalSettingsTile.Location = new System.Drawing.Point(411, 97);
    globalSettingsTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LvpmLmkv.MarginImage")));
    globalSettingsTile.Name = "LvpmLmkv";
    globalSettingsTile.Size = new System.Drawing.Size(385, 61);
    globalSettingsTile.TabIndex = 5;
    globalSettingsTile.HoverColor = System.Drawing.Color.SteelBlue;
    globalSettingsTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    globalSettingsTile.ButtonText = "Globální nastavení";
    globalSettingsTile.TileClick += new System.EventHandler(GlobalSettingsTile_Click);
    sharedFolderTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    sharedFolderTile.TextColor = System.Drawing.Color.White;
    sharedFolderTile.HasButtonOptionBehaviour = true;
    sharedFolderTile.DisabledColor = System.Drawing.Color.Gray;
    sharedFolderTile.DisabledTextColor = System.Drawing.Color.Black;
    sharedFolderTile.DescriptionText = "";
    sharedFolderTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    sharedFolderTile.Location = new System.Drawing.Point(14, 97);
    sharedFolderTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LewsLtal.MarginImage")));
    sharedFolderTile.Name = "LewsLtal";
    sharedFolderTile.Size = new System.Drawing.Size(385, 61);
    sharedFolderTile.TabIndex = 4;
    sharedFolderTile.HoverColor = System.Drawing.Color.SteelBlue;
    sharedFolderTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    sharedFolderTile.ButtonText = "Správa souborů";
    sharedFolderTile.TileClick += new System.EventHandler(SharedFolderTile_Click);
    agendasTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    agendasTile.TextColor = System.Drawing.Color.White;
    agendasTile.HasButtonOptionBehaviour = true;
    agendasTile.DisabledColor = System.Drawing.Color.Gray;
    agendasTile.DisabledTextColor = System.Drawing.Color.Black;
    agendasTile.DescriptionText = "";
    agendasTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    agendasTile.Location = new System.Drawing.Point(808, 28);
    agendasTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LuqmhaLdpg.MarginImage")));
    agendasTile.Name = "LuqmhaLdpg";
    agendasTile.Size = new System.Drawing.Size(385, 61);
    agendasTile.TabIndex = 3;
    agendasTile.HoverColor = System.Drawing.Color.SteelBlue;
    agendasTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    agendasTile.ButtonText = "Seznam agend";
    agendasTile.TileClick += new System.EventHandler(AgendasTile_Click);
    firmTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    firmTile.TextColor = System.Drawing.Color.White;
    firmTile.HasButtonOptionBehaviour = true;
    firmTile.DisabledColor = System.Drawing.Color.Gray;
    firmTile.DisabledTextColor = System.Drawing.Color.Black;
    firmTile.DescriptionText = "";
    firmTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    firmTile.Location = new System.Drawing.Point(411, 28);
    firmTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("LnfraLqje.MarginImage")));
    firmTile.Name = "LnfraLqje";
    firmTile.Size = new System.Drawing.Size(385, 61);
    firmTile.TabIndex = 2;
    firmTile.HoverColor = System.Drawing.Color.SteelBlue;
    firmTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    firmTile.ButtonText = "Zvolit firmu";
    firmTile.TileClick += new System.EventHandler(FirmTile_Click);
    headerPanel.BackColor = System.Drawing.Color.SteelBlue;
    headerPanel.Controls.Add(headerStripePanel);
    headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
    headerPanel.Location = new System.Drawing.Point(0, 0);
    headerPanel.Name = "MPnavlCTns";
    headerPanel.Size = new System.Drawing.Size(1205, 16);
    headerPanel.TabIndex = 1;
    headerStripePanel.BackColor = System.Drawing.Color.FromArgb(102, 153, 196);
    headerStripePanel.Dock = System.Windows.Forms.DockStyle.Top;
    headerStripePanel.Location = new System.Drawing.Point(0, 0);
    headerStripePanel.Name = "NfndkLfcd";
    headerStripePanel.Size = new System.Drawing.Size(1205, 8);
    headerStripePanel.TabIndex = 0;
    usersTile.DefaultColor = System.Drawing.Color.FromArgb(255, 145, 91);
    usersTile.TextColor = System.Drawing.Color.White;
    usersTile.HasButtonOptionBehaviour = true;
    usersTile.DisabledColor = System.Drawing.Color.Gray;
    usersTile.DisabledTextColor = System.Drawing.Color.Black;
    usersTile.DescriptionText = "";
    usersTile.Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    usersTile.Location = new System.Drawing.Point(14, 28);
    usersTile.MarginImage = ((System.Drawing.Image)(LocalResources.GetObject("MujklLmwhe.MarginImage")));
    usersTile.Name = "MujklLmwhe";
    usersTile.Size = new System.Drawing.Size(385, 61);
    usersTile.TabIndex = 0;
    usersTile.HoverColor = System.Drawing.Color.SteelBlue;
    usersTile.ClickColor = System.Drawing.Color.FromArgb(45, 84, 117);
    usersTile.ButtonText = "Seznam uživatelů";
    usersTile.TileClick += new System.EventHandler(UsersTile_Click);
    AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    BackColor = System.Drawing.Color.White;
    ClientSize = new System.Drawing.Size(1205, 548);
    Controls.Add(scrollableControl);
    Font = new System.Drawing.Font("Segoe UI (Vlastní)", 9F);
    Icon = ((System.Drawing.Icon)(LocalResources.GetObject("$this.Icon")));
    Name = "ModulNastenky";
    ShowInTaskbar = false;
    Text = "ModulNastenky";
    Load += new System.EventHandler(MainForm2_Load);
    scrollableControl.ResumeLayout(false);
    headerPanel.ResumeLayout(false);
    ResumeLayout(false);
  }
}
