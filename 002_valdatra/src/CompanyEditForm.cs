/*
 * Edits one AddressRecord held in BaseObject, in a form derived from BaseEditForm. LoadFromObject
 * copies the record's properties into the designer controls and builds the runtime parts: the
 * steps drop-down, and the contacts, documents, images, categories and history tabs. The comment
 * and GDPR tabs are added empty, and their editors are created the first time each tab is
 * selected. SaveToObject copies the controls back, pushes each child editor's list into the
 * record, and calls Save, stopping at the first failure. While the separate-branch check box is
 * clear, edits to the seat fields are mirrored into the branch fields, and a company lookup keyed
 * by ICO can fill the seat fields. Dispose unhooks every handler before it disposes the runtime
 * pages and editors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Formulář pro správu kontaktů.
/// </summary>
internal sealed class CompanyEditForm : BaseEditForm
{
	/// <summary>
	/// The tab pages and editors declared from here through KomentarUC are not created by
	/// InitializeComponent. LoadFromObject builds them, or TabControl1_Selected builds them later,
	/// so Dispose checks each one for null.
	/// </summary>
	private System.Windows.Forms.TabPage KontaktyTabPage;
	private System.Windows.Forms.TabPage IdentifikacniUdajePage;
	private System.Windows.Forms.TabPage ObrazkyPage;
	private System.Windows.Forms.TabPage TagyPage;
	private System.Windows.Forms.TabPage HistorieZmenPage;
	private TextLoaderControl SeznamZaznamuHistorieUC;
	private AddressContactModule SeznamKontaktuUC;
	private ParentLinkedListEditor SeznamDokumentuUC;
	private CardFormHost SeznamObrazkuUC;
	private EntityEditor SeznamKategoriiUC;
	private System.Windows.Forms.TabPage KomentarPage;
	/// <summary>
	/// KomentarUC stays null until the comment tab is first selected, and TabControl1_Selected uses
	/// that null as its "not built yet" test.
	/// </summary>
	private RelatedDocumentsEditor KomentarUC;
	private System.Windows.Forms.TabPage GlobalAttributesPage;
	/// <summary>
	/// GlobalniDuvodNumber stays null until the GDPR tab is first selected. SaveToObject skips the
	/// GDPR export while it is null, so DuvodGDPRSet keeps the value it was loaded with.
	/// </summary>
	private ValidityPeriodEditor GlobalniDuvodNumber;
	/// <summary>
	/// These two tool strip items are created in LoadFromObject and added to the inherited
	/// ToolStripBar, not by the designer code.
	/// </summary>
	private System.Windows.Forms.ToolStripDropDownButton KrokyButton;
	private System.Windows.Forms.ToolStripMenuItem SpustitKrokyMenuItem;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label LabelSidlo_Stat;
	private System.Windows.Forms.TextBox TextBoxSidlo_Stat;
	private System.Windows.Forms.Label LabelSidlo_Misto;
	private System.Windows.Forms.TextBox TextBoxSidlo_Misto;
	private System.Windows.Forms.TextBox TextBoxSidlo_PSC;
	private System.Windows.Forms.Label LabelSidlo_PSC;
	private System.Windows.Forms.Label LabelSidlo_Ulice;
	private System.Windows.Forms.TextBox TextBoxSidlo_Ulice;
	private System.Windows.Forms.TextBox TextBoxNazev;
	private System.Windows.Forms.Label LabelNazev;
	private IconTextField IconTextFieldNadpis;
	private System.Windows.Forms.Label LabelICO;
	private System.Windows.Forms.TextBox TextBoxZprava;
	private System.Windows.Forms.Label LabelZprava;
	private System.Windows.Forms.TextBox TextBoxDIC;
	private System.Windows.Forms.Label LabelDIC;
	private System.Windows.Forms.Label LabelFax;
	private System.Windows.Forms.TextBox TextBoxFax;
	private System.Windows.Forms.TextBox TextBoxTelefon;
	private System.Windows.Forms.Label LabelTelefon;
	private System.Windows.Forms.Label LabelEmail;
	private System.Windows.Forms.Label LabelWWW;
	private System.Windows.Forms.Label LabelKodAdresy;
	private EntityPicker VyberCenovehoOdstupnehoUrovnaIDTextBox;
	private System.Windows.Forms.Label LabelCenovaHladina;
	private TextBox TextBoxPoznamka;
	private IconTextField IconTextFieldPoznamka;
	private FilePathBox TextBoxEmail;
	private FilePathBox TextBoxWWW;
	private System.Windows.Forms.TabControl TabControl1;
	private EntityPicker VyberAdresnihoKoduUC;
	private CompanyLookupControl HledaniAdresyWUC;
	private System.Windows.Forms.CheckBox CheckBoxOdlisnaProvozovna;
	private GuardedTabControl TabControl2;
	private System.Windows.Forms.TabPage SidloPage;
	private System.Windows.Forms.TabPage ProvozovnaPage;
	private System.Windows.Forms.Label LabelPracoviste_Nazev;
	private System.Windows.Forms.TextBox TextBoxPracoviste_Nazev;
	private System.Windows.Forms.TextBox TextBoxPracoviste_Ulice;
	private System.Windows.Forms.Label LabelPracoviste_Ulice;
	private System.Windows.Forms.Label LabelPracoviste_PSC;
	private System.Windows.Forms.TextBox TextBoxPracoviste_PSC;
	private System.Windows.Forms.TextBox TextBoxPracoviste_Misto;
	private System.Windows.Forms.Label LabelPracoviste_Misto;
	private System.Windows.Forms.TextBox TextBoxPracoviste_Stat;
	private System.Windows.Forms.Label LabelPracoviste_Stat;
	private System.Windows.Forms.CheckBox CheckBoxFyzickaOsoba;
	private System.Windows.Forms.TextBox TextBoxICO;
	private System.Windows.Forms.Button HledatTlacitko;
	private TableLayoutPanel TableLayoutPoznamka;
	private System.Windows.Forms.TableLayoutPanel TableLayoutPanelObecne;
	private TableLayoutPanel TableLayoutRight;
	private TableLayoutPanel TableLayoutIdentifikátor;
	private FlowLayoutPanel FlowLayoutButtonsKrokyHledat;
	private TableLayoutPanel TableLayoutLeft;
	private TableLayoutPanel TableLayoutPraceviste;

	/// <summary>
	/// Only the designer controls exist after construction. The record data and all runtime tabs
	/// arrive later, when the base class calls LoadFromObject.
	/// </summary>
	public CompanyEditForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The order matters here: base loading first, then tool strip items, scalar fields, child tabs
	/// and lookup set-up. InitControls runs last, after every runtime page is in the control tree.
	/// Every property read casts BaseObject with "as", so a BaseObject that is not an AddressRecord
	/// fails with a NullReferenceException at the first read.
	/// </summary>
	protected override void LoadFromObject()
	{
		base.LoadFromObject();

		// The branch tab starts hidden and is shown only through UpdateControlStates. That method is
		// not called here, so a record that already has a separate branch opens with the tab
		// hidden until the check box changes.
		TabControl2.TabPages.Remove(ProvozovnaPage);
		ToolStripCaption.Text = StringResources.GetString(-1775816877);
		ToolStripOtherButton.Visible = true;
		ToolStripOtherButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		// The steps button is right-aligned on the inherited tool strip and shows both its image
		// and its text. Its only menu item starts the steps action in SpustitKrokyMenuItem_Click.
		KrokyButton = new System.Windows.Forms.ToolStripDropDownButton();
		KrokyButton.Text = StringResources.GetString(-1775816912);
		KrokyButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		KrokyButton.AutoToolTip = false;
		KrokyButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		KrokyButton.Image = ImageResources.GetBitmapResource31();
		// The MouseUp handler opens the drop-down explicitly, so the menu appears on release over
		// the button.
		KrokyButton.MouseUp += KrokyButton_MouseUp;
		ToolStripBar.Items.Add(KrokyButton);
		SpustitKrokyMenuItem = new ToolStripMenuItem() { Text = StringResources.GetString(-1775816919) };
		SpustitKrokyMenuItem.Click += SpustitKrokyMenuItem_Click;
		KrokyButton.DropDownItems.Add(SpustitKrokyMenuItem);


		// The seat fields are assigned before the branch fields. If the seat TextChanged handlers
		// did mirror values during loading, the branch assignments that follow would still
		// overwrite them with the record's own branch values.
		TextBoxNazev.Text = (BaseObject as AddressRecord).Nazev;
		TextBoxSidlo_Ulice.Text = (BaseObject as AddressRecord).Ulice;
		TextBoxSidlo_PSC.Text = (BaseObject as AddressRecord).PSC;
		TextBoxSidlo_Misto.Text = (BaseObject as AddressRecord).Misto;
		TextBoxSidlo_Stat.Text = (BaseObject as AddressRecord).Stat;

		// Setting Checked raises CheckedChanged. That handler calls UpdateControlStates only when
		// IsLoadingData is false.
		CheckBoxOdlisnaProvozovna.Checked = (BaseObject as AddressRecord).OdlisnaProvozovna;
		TextBoxPracoviste_Nazev.Text = (BaseObject as AddressRecord).ProvozovnaNazev;
		TextBoxPracoviste_Ulice.Text = (BaseObject as AddressRecord).ProvozovnaUlice;
		TextBoxPracoviste_PSC.Text = (BaseObject as AddressRecord).ProvozovnaPSC;
		TextBoxPracoviste_Misto.Text = (BaseObject as AddressRecord).ProvozovnaMisto;
		TextBoxPracoviste_Stat.Text = (BaseObject as AddressRecord).ProvozovnaStat;

		TextBoxICO.Text = (BaseObject as AddressRecord).ICO;
		TextBoxDIC.Text = (BaseObject as AddressRecord).DIC;
		TextBoxZprava.Text = (BaseObject as AddressRecord).Zprava;
		TextBoxTelefon.Text = (BaseObject as AddressRecord).Telefon;
		TextBoxFax.Text = (BaseObject as AddressRecord).Fax;
		// The e-mail and web fields are FilePathBox controls, so they take their values through
		// SetPath rather than Text. SaveToObject reads them back with GetPath.
		TextBoxEmail.SetPath((BaseObject as AddressRecord).Email);
		TextBoxWWW.SetPath((BaseObject as AddressRecord).WWW);
		CheckBoxFyzickaOsoba.Checked = (BaseObject as AddressRecord).FyzickaOsoba;
		TextBoxPoznamka.Text = (BaseObject as AddressRecord).Poznamka;

		// The address code can only be chosen from a number series, never cleared. The series
		// number is kept in Tag, and SaveToObject casts Tag back to int, so Tag must always hold an
		// int.
		VyberAdresnihoKoduUC.ClearButton.Visible = false;
		VyberAdresnihoKoduUC.SetValue((BaseObject as AddressRecord).KodAdresyRada_ID, (BaseObject as AddressRecord).KodAdresy);
		VyberAdresnihoKoduUC.Tag = (BaseObject as AddressRecord).KodAdresyRada_Cislo;

		// The price-level picker loads its displayed text from the agenda database, using two
		// resource strings and the record's CenHladina_ID.
		VyberCenovehoOdstupnehoUrovnaIDTextBox.LoadFromDatabase((BaseObject as AddressRecord).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), (BaseObject as AddressRecord).CenHladina_ID);

		//Seznam kontaktů
		KontaktyTabPage = new System.Windows.Forms.TabPage(StringResources.GetString(-1775818521));
		TabControl1.TabPages.Add(KontaktyTabPage);
		// Each child list tab follows the same pattern: create a page, add it to TabControl1, then
		// build the editor from a ToArray copy of the record's list, the record ID and
		// ObjectLocation. Next the editor loads, embeds itself in the page, and hooks a handler
		// that sets WasChangeInComponent. The record's own list changes only in SaveToObject,
		// through ListIds or FillCardList.
		SeznamKontaktuUC = new AddressContactModule((BaseObject as AddressRecord).BaseApplication, (BaseObject as AddressRecord).Kontakty.ToArray(), (BaseObject as AddressRecord).ID, StringResources.GetString(-1775817970), (BaseObject as AddressRecord).ObjectLocation);
		SeznamKontaktuUC.LoadTable();
		SeznamKontaktuUC.ShowRegistrationForm(KontaktyTabPage);
		SeznamKontaktuUC.AddChangedHandler(new System.EventHandler(SeznamKontaktuUC_ContentChanged));
		// These detail-name keys are added without a ContainsKey check. The lazily built tabs do
		// check before adding theirs.
		ClassNamesOfDetails.Add(StringResources.GetString(-1775816754), 0);

		//Seznam dokumentů
		IdentifikacniUdajePage = new System.Windows.Forms.TabPage(StringResources.GetString(-1775816795));
		TabControl1.TabPages.Add(IdentifikacniUdajePage);
		SeznamDokumentuUC = new ParentLinkedListEditor((BaseObject as AddressRecord).BaseApplication, (BaseObject as AddressRecord).PripojeneDokumenty.ToArray(), (BaseObject as AddressRecord).ID, StringResources.GetString(-1775817098), (BaseObject as AddressRecord).ObjectLocation);
		SeznamDokumentuUC.LoadTable();
		SeznamDokumentuUC.ShowListEditor(IdentifikacniUdajePage);
		SeznamDokumentuUC.AddChangedHandler(new System.EventHandler(SeznamDokumentuUC_ContentChanged));
		ClassNamesOfDetails.Add(StringResources.GetString(-1775817106), 0);

		//Seznam obrázků
		ObrazkyPage = new System.Windows.Forms.TabPage(StringResources.GetString(-1775817141));
		TabControl1.TabPages.Add(ObrazkyPage);
		// The images editor calls no LoadTable, and it reports changes through its closed event
		// rather than a changed event.
		SeznamObrazkuUC = new CardFormHost((BaseObject as AddressRecord).BaseApplication, (BaseObject as AddressRecord).PripojeneObrazky.ToArray(), (BaseObject as AddressRecord).ID, StringResources.GetString(-1775817155), (BaseObject as AddressRecord).ObjectLocation);
		SeznamObrazkuUC.ShowHostForm(ObrazkyPage);
		SeznamObrazkuUC.AddClosedHandler(new System.EventHandler(SeznamObrazkuUC_ContentChanged));
		ClassNamesOfDetails.Add(StringResources.GetString(-1775817196), 0);

		//Seznam štítků
		TagyPage = new System.Windows.Forms.TabPage(StringResources.GetString(-1775817205));
		TabControl1.TabPages.Add(TagyPage);
		// The categories editor receives Category_IDs directly rather than a copy. SaveToObject
		// and the lookup handler read the result back from SelectedIDs, after calling
		// SaveSelection.
		SeznamKategoriiUC = new EntityEditor((BaseObject as AddressRecord).BaseApplication, (BaseObject as AddressRecord).Category_IDs, (BaseObject as AddressRecord).ObjectName);
		SeznamKategoriiUC.WindowCaption = StringResources.GetString(-1775816965);
		SeznamKategoriiUC.InfoText = StringResources.GetString(-1775817020);
		SeznamKategoriiUC.NonExistentIDWarningMessage = StringResources.GetString(-1775824429);
		SeznamKategoriiUC.ShowEmbedded(TagyPage);
		SeznamKategoriiUC.AddSelectionChangedHandler(new System.EventHandler(SeznamKategoriiUC_ContentChanged));
		ClassNamesOfDetails.Add(StringResources.GetString(-1775824860), 0);

		// The change-history tab shows KomentarText in a plain text box with loading and appending
		// hidden. SaveToObject writes this text back, so any edits made here are stored.
		HistorieZmenPage = new System.Windows.Forms.TabPage(StringResources.GetString(-1775824890));
		TabControl1.TabPages.Add(HistorieZmenPage);
		SeznamZaznamuHistorieUC = new TextLoaderControl();
		SeznamZaznamuHistorieUC.Dock = System.Windows.Forms.DockStyle.Fill;
		SeznamZaznamuHistorieUC.Name = StringResources.GetString(-1775824655);
		SeznamZaznamuHistorieUC.SetLoadHidden(true);
		SeznamZaznamuHistorieUC.SetAppendHidden(true);
		HistorieZmenPage.Controls.Add(SeznamZaznamuHistorieUC);
		SeznamZaznamuHistorieUC.AssignApplication((BaseObject as AddressRecord).BaseApplication);
		SeznamZaznamuHistorieUC.outputBox.Text = (BaseObject as AddressRecord).KomentarText;

		// The comment and GDPR pages start empty. Their editors are built in TabControl1_Selected,
		// so records that are never opened on those tabs skip that loading cost.
		KomentarPage = new System.Windows.Forms.TabPage(StringResources.GetString(-1775824657));
		TabControl1.TabPages.Add(KomentarPage);

		GlobalAttributesPage = new System.Windows.Forms.TabPage(StringResources.GetString(-1775818512));
		TabControl1.TabPages.Add(GlobalAttributesPage);

		// The lookup gets the application and a finished handler. IsExtended comes from the global
		// AdresaPridatKategorieNACE setting, and HledaniAdresyWUC_Finished uses it to decide
		// whether categories are imported.
		HledaniAdresyWUC.Initialize((BaseObject as AddressRecord).BaseApplication);
		HledaniAdresyWUC.AddFinished(new System.EventHandler(HledaniAdresyWUC_Finished));
		HledaniAdresyWUC.IsFound(false);
		HledaniAdresyWUC.IsExtended((BaseObject as AddressRecord).BaseApplication.CurrentGlobalniNastaveni.AdresaPridatKategorieNACE);

		// Any exception from selecting the name box is swallowed, so a focus failure cannot abort
		// the load.
		try
		{
			TextBoxNazev.Select();
		}
		catch{}
				
		InitControls(Controls);
	}

	/// <summary>
	/// This returns false at the first failing step. Fields already written to the record before
	/// that point stay on it. The order is: base check, scalar fields, contacts, documents, images,
	/// categories, GDPR, and then Save.
	/// </summary>
	protected override bool SaveToObject()
	{
		bool isSavedAll = false;
		if (!base.SaveToObject())
			return isSavedAll;

		((AddressRecord)BaseObject).Nazev = TextBoxNazev.Text;
		((AddressRecord)BaseObject).Ulice = TextBoxSidlo_Ulice.Text;
		((AddressRecord)BaseObject).PSC = TextBoxSidlo_PSC.Text;
		((AddressRecord)BaseObject).Misto = TextBoxSidlo_Misto.Text;
		((AddressRecord)BaseObject).Stat = TextBoxSidlo_Stat.Text;
		((AddressRecord)BaseObject).OdlisnaProvozovna = CheckBoxOdlisnaProvozovna.Checked;
		// Branch fields are written only when the check box is set. Otherwise the record keeps
		// whatever branch values it already had.
		if (CheckBoxOdlisnaProvozovna.Checked)
		{
			((AddressRecord)BaseObject).ProvozovnaNazev = TextBoxPracoviste_Nazev.Text;
			((AddressRecord)BaseObject).ProvozovnaUlice = TextBoxPracoviste_Ulice.Text;
			((AddressRecord)BaseObject).ProvozovnaPSC = TextBoxPracoviste_PSC.Text;
			((AddressRecord)BaseObject).ProvozovnaMisto = TextBoxPracoviste_Misto.Text;
			((AddressRecord)BaseObject).ProvozovnaStat = TextBoxPracoviste_Stat.Text;
		}
		((AddressRecord)BaseObject).ICO = TextBoxICO.Text;
		((AddressRecord)BaseObject).DIC = TextBoxDIC.Text;
		((AddressRecord)BaseObject).Zprava = TextBoxZprava.Text;
		((AddressRecord)BaseObject).Telefon = TextBoxTelefon.Text;
		((AddressRecord)BaseObject).Fax = TextBoxFax.Text;
		((AddressRecord)BaseObject).Email = TextBoxEmail.GetPath();
		((AddressRecord)BaseObject).WWW = TextBoxWWW.GetPath();
		((AddressRecord)BaseObject).FyzickaOsoba = CheckBoxFyzickaOsoba.Checked;
		((AddressRecord)BaseObject).Poznamka = TextBoxPoznamka.Text;

		((AddressRecord)BaseObject).KodAdresy = VyberAdresnihoKoduUC.DisplayText();
		((AddressRecord)BaseObject).KodAdresyRada_ID = VyberAdresnihoKoduUC.SelectedId();
		((AddressRecord)BaseObject).KodAdresyRada_Cislo = (int)VyberAdresnihoKoduUC.Tag;
		((AddressRecord)BaseObject).CenHladina_ID = VyberCenovehoOdstupnehoUrovnaIDTextBox.SelectedId();

		((AddressRecord)BaseObject).KomentarText = SeznamZaznamuHistorieUC.outputBox.Text;

		// Each child editor writes its IDs into the record's list and returns false on failure.
		// Its ErrorMessage is then placed into a resource format string and shown before
		// returning.
		if (!SeznamKontaktuUC.ListIds(((AddressRecord)BaseObject).Kontakty))
		{
			((AddressRecord)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775817797), SeznamKontaktuUC.ErrorMessage));
			return isSavedAll;
		}

		if (!SeznamDokumentuUC.ListIds(((AddressRecord)BaseObject).PripojeneDokumenty))
		{
			((AddressRecord)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775824714), SeznamDokumentuUC.ErrorMessage));
			return isSavedAll;
		}

		if (!SeznamObrazkuUC.FillCardList(((AddressRecord)BaseObject).PripojeneObrazky))
		{
			((AddressRecord)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775824109), SeznamObrazkuUC.ErrorMessage));
			return isSavedAll;
		}

		// SaveSelection must run before SelectedIDs is read, so that the editor's current choice
		// is what reaches Category_IDs.
		SeznamKategoriiUC.SaveSelection();
		((AddressRecord)BaseObject).Category_IDs = SeznamKategoriiUC.SelectedIDs;

		if (GlobalniDuvodNumber != null)
		{
			string duvodGDPR;
			// The GDPR editor exports its state as an XML string, which replaces DuvodGDPRSet. On
			// failure the record's Save is never reached.
			if (!GlobalniDuvodNumber.TryExportXml(out duvodGDPR))
			{
				((AddressRecord)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775824272), GlobalniDuvodNumber.ErrorMessage));
				return isSavedAll;
			}
			((AddressRecord)BaseObject).DuvodGDPRSet = duvodGDPR;
		}

		// The record is persisted only here. isSavedAll becomes true only after this Save
		// succeeds.
		if (!((AddressRecord)BaseObject).Save())
		{
			((AddressRecord)BaseObject).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775824133), ((AddressRecord)BaseObject).ErrorMessage));
			return isSavedAll;
		}

		isSavedAll = true;
		return isSavedAll;
	}
	
	protected override void ShowHelp()
	{
		base.ShowHelp();
		// Opens the application's help file at a topic named by a resource string, after the base
		// help handling.
		System.Windows.Forms.Help.ShowHelp(this, (BaseObject as AddressRecord).BaseApplication.ProgramHelpFile, StringResources.GetString(-1775824204));
	}

	private void KrokyButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		KrokyButton.ShowDropDown();
	}

	private void SpustitKrokyMenuItem_Click(object sender, EventArgs e)
	{
		SpustitKrokyMenuItem_Click();
	}

	/// <summary>
	/// A record that is still new is refused with a message. Otherwise a one-element list holding
	/// the record ID is passed to DocumentAddressReport, with Guid.Empty as the third argument, and
	/// the report is always disposed in the finally block.
	/// </summary>
	private void SpustitKrokyMenuItem_Click()
	{
		//Kontrola na existenci v DB
		if ((BaseObject as AddressRecord).IsNew)
		{
			(BaseObject as AddressRecord).BaseApplication.ShowInfoMessage(StringResources.GetString(-1775824221));
			return;
		}
		Cursor = System.Windows.Forms.Cursors.WaitCursor;

		List<Guid> kontakty = new List<Guid>();
		kontakty.Add((BaseObject as AddressRecord).ID);

		DocumentAddressReport krokyForm = new DocumentAddressReport((BaseObject as AddressRecord).BaseApplication, kontakty, Guid.Empty, (BaseObject as AddressRecord).ID);
		try
		{
			krokyForm.SaveAsInnerObject();
		}
		finally
		{
            krokyForm.Dispose();
		}

		Cursor = System.Windows.Forms.Cursors.Default;
	}

	/// <summary>
	/// In SelfOpenKontaktMode the form validates one contact registration, given by
	/// SelfOpenKontakt_ID, right after it is shown. On success it accepts and closes itself, and
	/// otherwise it calls the parameterless OnFormShown.
	/// </summary>
	protected override void OnFormShown(object sender, EventArgs e)
	{
		base.OnFormShown(sender, e);
		if ((BaseObject as AddressRecord).SelfOpenKontaktMode)
		{
			if (SeznamKontaktuUC.ValidateRegistration((BaseObject as AddressRecord).SelfOpenKontakt_ID))
				AcceptAndClose();
			else
				OnFormShown();
		}			
	}

	/// <summary>
	/// The Contains checks make this safe to call repeatedly. Add appends, and TabControl2 holds
	/// only the seat page and the branch page, so the branch page always lands second.
	/// </summary>
	protected override void UpdateControlStates()
	{
		if (CheckBoxOdlisnaProvozovna.Checked)
		{
			if (!TabControl2.TabPages.Contains(ProvozovnaPage))
				TabControl2.TabPages.Add(ProvozovnaPage);
		}
		else
		{
			if (TabControl2.TabPages.Contains(ProvozovnaPage))
				TabControl2.TabPages.Remove(ProvozovnaPage);
		}
	}

	/// <summary>
	/// A plain Enter in the note box or the history box returns without reaching the base handler.
	/// Ctrl+Enter, and keys in any other control, still go to the base.
	/// </summary>
	protected override void HandleKeyDown(object sender, KeyEventArgs e)
	{
		if (TextBoxPoznamka.Focused && !e.Control && e.KeyCode == Keys.Return)
			return;
		if (SeznamZaznamuHistorieUC.outputBox.Focused && !e.Control && e.KeyCode == Keys.Return)
			return;
		base.HandleKeyDown(sender, e);
	}

	private void HledatAdresu()
	{
		// A resource-string separator is removed only from the value sent to the lookup;
		// TextBoxICO itself is left unchanged. If nothing remains, the user is told and focus
		// returns to the ICO box.
		string ico = TextBoxICO.Text.Replace(StringResources.GetString(-1775816299), string.Empty);
		if (string.IsNullOrEmpty(ico))
		{
			(BaseObject as AddressRecord).BaseApplication.ShowInfoMessage(StringResources.GetString(-1775823574));
			TextBoxICO.Select();
			return;
		}
		// The lookup control is shown, and DoEvents lets it paint before the lookup starts. The
		// current name, street, postal code and place go with the ICO, and the result arrives
		// later in HledaniAdresyWUC_Finished.
		HledaniAdresyWUC.Visible = true;
		System.Windows.Forms.Application.DoEvents();
		HledaniAdresyWUC.Payload(TextBoxNazev.Text);
		HledaniAdresyWUC.Endpoint(TextBoxSidlo_Ulice.Text);
		HledaniAdresyWUC.Title(TextBoxSidlo_PSC.Text);
		HledaniAdresyWUC.Category(TextBoxSidlo_Misto.Text);
		HledaniAdresyWUC.CompanyId(ico);
		HledaniAdresyWUC.StartLookup();
	}

	/// <summary>
	/// Only the OK status writes into the seat fields. Those writes raise the seat TextChanged
	/// handlers, so with the branch box clear the same values flow on into the branch fields. Error
	/// shows the lookup's message, CompareOK shows an info message, and None does nothing.
	/// </summary>
	private void HledaniAdresyWUC_Finished(object sender, EventArgs e)
	{
		HledaniAdresyWUC.Visible = false;
		System.Windows.Forms.Application.DoEvents();
		switch (HledaniAdresyWUC.CurrentStatus())
		{
			case AresResponseStatusEnum.OK:
				TextBoxNazev.Text = HledaniAdresyWUC.CompanyName();
				TextBoxSidlo_Ulice.Text = HledaniAdresyWUC.Address();
				TextBoxSidlo_PSC.Text = HledaniAdresyWUC.RegistrationNumber();
				TextBoxSidlo_Misto.Text = HledaniAdresyWUC.Street();
				break;
			case AresResponseStatusEnum.Error:
				(BaseObject as AddressRecord).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775823753), System.Environment.NewLine + System.Environment.NewLine, HledaniAdresyWUC.ErrorMessage));
				break;
			case AresResponseStatusEnum.CompareOK:
				(BaseObject as AddressRecord).BaseApplication.ShowInfoMessage(StringResources.GetString(-1775823828));
				break;
			case AresResponseStatusEnum.None:
				break;
		}

		// Categories are imported only in extended mode and only for OK or CompareOK. The current
		// selection is saved into the record first, so the import works on the user's unsaved
		// choices. The editor is then reloaded from Category_IDs, even when the import fails.
		if (HledaniAdresyWUC.IsExtended() && HledaniAdresyWUC.CurrentStatus() != AresResponseStatusEnum.Error && HledaniAdresyWUC.CurrentStatus() != AresResponseStatusEnum.None)
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
			SeznamKategoriiUC.SaveSelection();
			(BaseObject as AddressRecord).Category_IDs = SeznamKategoriiUC.SelectedIDs;
			if (!(BaseObject as AddressRecord).ImportCategories(HledaniAdresyWUC.Results()))
				(BaseObject as AddressRecord).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775823681), (BaseObject as AddressRecord).ErrorMessage));
			SeznamKategoriiUC.SetSelectedIds((BaseObject as AddressRecord).Category_IDs);
			Cursor = System.Windows.Forms.Cursors.Default;
		}
	}
	
	/// <summary>
	/// All of the child-editor change handlers set WasChangeInComponent, which is the flag the base
	/// form keeps for changes made inside embedded editors.
	/// </summary>
	private void SeznamKontaktuUC_ContentChanged(object sender, System.EventArgs e)
	{
		WasChangeInComponent = true;
	}

	private void SeznamDokumentuUC_ContentChanged(object sender, EventArgs e)
	{
		WasChangeInComponent = true;
	}
	
	private void SeznamObrazkuUC_ContentChanged(object sender, EventArgs e)
	{
		WasChangeInComponent = true;
	}

	private void SeznamKategoriiUC_ContentChanged(object sender, System.EventArgs e)
	{
		WasChangeInComponent = true;
	}

	private void GlobalniDuvodNumber_ContentChanged(object sender, EventArgs e)
	{
		WasChangeInComponent = true;
	}

	/// <summary>
	/// On close, the contact editor's registration form is closed and cancellation is requested
	/// from any lookup still running.
	/// </summary>
	private void CompanyEditForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
	{
		SeznamKontaktuUC.CloseRegistrationForm();
		HledaniAdresyWUC.IsCancelRequested(true);
	}

	/// <summary>
	/// Обработка события, когда выбирается новый адрес.
	/// </summary>
	private void VyberAdresnihoKoduUC_ZobrazitSeznamUC(object sender, System.EventArgs e)
	{
		VyberAdresnihoKoduUC_ZobrazitSeznam();
	}
	
	///<summary>
	///Выбор адреса.
	///</summary>
	private void VyberAdresnihoKoduUC_ZobrazitSeznam()
	{
		AgendaItemListModule adresarRady = new AgendaItemListModule((BaseObject as AddressRecord).BaseApplication);
		try
		{
			adresarRady.PreFilterExpressionList.Add(StringResources.GetString(-1775823074));
			if (adresarRady.RunStandalone())
			{
				NumberSeries rada = new NumberSeries((BaseObject as AddressRecord).BaseApplication);
				try
				{
					if (rada.ChooseAndGetNewCiselnaRadaObjekt(adresarRady.SelectedID))
					{
						if (!rada.BuildFinalNumber())
						{
							(BaseObject as AddressRecord).BaseApplication.ShowErrorMessage(rada.ErrorMessage);
							return;
						}
						VyberAdresnihoKoduUC.SetValue(rada.ID, rada.FinalCiselnaRada);
						VyberAdresnihoKoduUC.Tag = rada.Cislo;
					}
				}
				finally
				{
                    rada.Dispose();
				}
			}
		}
		finally
		{
            adresarRady.Dispose();
		}
	}

	/// <summary>
	/// Obsluha požadavku na výběr cenové hladiny.
	/// </summary>
	private void VyberCenovehoOdstupnehoUrovnaUC_ZobrazitSeznamUC(object sender, EventArgs e)
	{
		VyberCenovehoOdstupnehoUrovnaUC_ZobrazitSeznam();
	}

	/// <summary>
	/// Zpracování události, kdy je potřeba zvolit nový cenový odstupňovací profil v UC.
	/// </summary>
	private void VyberCenovehoOdstupnehoUrovnaUC_ZobrazitSeznam()
	{
		CardSelectionObject form = new CardSelectionObject((BaseObject as AddressRecord).BaseApplication);
		try
		{
			form.AllowMultiselect = false;
			if (form.SelectItem())
				VyberCenovehoOdstupnehoUrovnaIDTextBox.LoadFromDatabase((BaseObject as AddressRecord).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), form.SelectedID);
		}
		finally
		{
            form.Dispose();
		}
	}

	private void VyberCenovehoOdstupnehoUrovnaUC_UpravitUC(object sender, EventArgs e)
	{
		VyberCenovehoOdstupnehoUrovnaUC_Upravit();
	}

	/// <summary>
	/// Úprava zvolené cenové hladiny.
	/// </summary>
	private void VyberCenovehoOdstupnehoUrovnaUC_Upravit()
	{
		PriceLevel hladina = new PriceLevel((BaseObject as AddressRecord).BaseApplication);
		try
		{
			if (hladina.Edit(VyberCenovehoOdstupnehoUrovnaIDTextBox.SelectedId()))
				VyberCenovehoOdstupnehoUrovnaIDTextBox.LoadFromDatabase((BaseObject as AddressRecord).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), hladina.ID);
		}
		finally
		{
            hladina.Dispose();
		}
	}

	private void TextBoxEmail_OdeslatEmail(object sender, EventArgs e)
	{
		OdeslatEmail();
	}

	/// <summary>
	/// An empty or whitespace-only address gets a message and focus. Otherwise a resource format
	/// string wraps the address, and the result is handed to Process.Start.
	/// </summary>
	private void OdeslatEmail()
	{
		if (string.IsNullOrEmpty(TextBoxEmail.GetPath().Trim()))
		{
			(BaseObject as AddressRecord).BaseApplication.ShowInfoMessage(StringResources.GetString(-1775822856));
			TextBoxEmail.Select();
			return;
		}
		Process.Start(string.Format(StringResources.GetString(-1775822887), TextBoxEmail.GetPath()));
	}

	private void TextBoxWWW_OtevritWeb(object sender, EventArgs e)
	{
		OtevritWeb();
	}

	/// <summary>
	/// The prefix test is case-insensitive on the address and matches anywhere in it. With prefix
	/// P, the input "x" becomes P + "x", while any address already containing P is started
	/// unchanged.
	/// </summary>
	private void OtevritWeb()
	{
		if (string.IsNullOrEmpty(TextBoxWWW.GetPath().Trim()))
		{
			(BaseObject as AddressRecord).BaseApplication.ShowInfoMessage(StringResources.GetString(-1775822922));
			TextBoxWWW.Select();
			return;
		}
		string adresa = TextBoxWWW.GetPath();
		if (!adresa.ToLower().Contains(StringResources.GetString(-1775822932)))
			adresa = StringResources.GetString(-1775822932) + adresa;
		Process.Start(adresa);
	}

	/// <summary>
	/// The check is skipped during loading, so the branch tab's visibility is not changed from here
	/// while the form is filling its fields.
	/// </summary>
	private void CheckBoxOdlisnaProvozovna_CheckedChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData)
			UpdateControlStates();
	}

	/// <summary>
	/// Each seat field's TextChanged copies its text into the matching branch field, but only while
	/// the branch box is clear and no data is loading. Clearing the box does not copy anything at
	/// once; the branch fields follow only from the next seat edit.
	/// </summary>
	private void TextBoxNazev_TextChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData && !CheckBoxOdlisnaProvozovna.Checked)
			TextBoxPracoviste_Nazev.Text = TextBoxNazev.Text;
	}

	private void TextBoxSidlo_Ulice_TextChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData && !CheckBoxOdlisnaProvozovna.Checked)
			TextBoxPracoviste_Ulice.Text = TextBoxSidlo_Ulice.Text;
	}

	private void TextBoxSidlo_PSC_TextChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData && !CheckBoxOdlisnaProvozovna.Checked)
			TextBoxPracoviste_PSC.Text = TextBoxSidlo_PSC.Text;
	}

	private void TextBoxSidlo_Misto_TextChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData && !CheckBoxOdlisnaProvozovna.Checked)
			TextBoxPracoviste_Misto.Text = TextBoxSidlo_Misto.Text;
	}

	private void TextBoxSidlo_Stat_TextChanged(object sender, EventArgs e)
	{
		if (!IsLoadingData && !CheckBoxOdlisnaProvozovna.Checked)
			TextBoxPracoviste_Stat.Text = TextBoxSidlo_Stat.Text;
	}

	/// <summary>
	/// Each lazy editor is built once, because the null test fails after the first build. The GDPR
	/// change handler is attached after PridatGlobalAttribute has assigned GlobalniDuvodNumber.
	/// </summary>
	private void TabControl1_Selected(object sender, TabControlEventArgs e)
	{
		if (e.TabPage == KomentarPage && KomentarUC == null)
			PridatKomentar();

		//GDPR
		if (e.TabPage == GlobalAttributesPage && GlobalniDuvodNumber == null)
		{
			PridatGlobalAttribute();
			GlobalniDuvodNumber.AddChangedHandler(new EventHandler(GlobalniDuvodNumber_ContentChanged));
		}
	}

	/// <summary>
	/// The wait cursor is set and DoEvents lets it show before the comment editor loads its table.
	/// The ContainsKey guard keeps the detail-name key from being added twice.
	/// </summary>
	private void PridatKomentar()
	{
		Cursor = System.Windows.Forms.Cursors.WaitCursor;
		System.Windows.Forms.Application.DoEvents();
		KomentarUC = new RelatedDocumentsEditor((BaseObject as AddressRecord).BaseApplication, (BaseObject as AddressRecord).ID, ProgramModuleEnum.Adresar);
		KomentarUC.LoadTable();
		KomentarUC.ShowEditDialog(KomentarPage);
		if (!ClassNamesOfDetails.ContainsKey(StringResources.GetString(-1775822945)))
			ClassNamesOfDetails.Add(StringResources.GetString(-1775822945), 0);
		Cursor = System.Windows.Forms.Cursors.Default;
	}

	/// <summary>
	/// The GDPR editor starts from the record's DuvodGDPRSet string. SaveToObject writes it back
	/// through TryExportXml only once this editor exists.
	/// </summary>
	private void PridatGlobalAttribute()
	{
		Cursor = System.Windows.Forms.Cursors.WaitCursor;
		System.Windows.Forms.Application.DoEvents();
		GlobalniDuvodNumber = new ValidityPeriodEditor((BaseObject as AddressRecord).BaseApplication, (BaseObject as AddressRecord).ID, (BaseObject as AddressRecord).DuvodGDPRSet);
		GlobalniDuvodNumber.LoadTable();
		GlobalniDuvodNumber.EditInDialog(GlobalAttributesPage);
		if (!ClassNamesOfDetails.ContainsKey(StringResources.GetString(-1775823248)))
			ClassNamesOfDetails.Add(StringResources.GetString(-1775823248), 0);
		Cursor = System.Windows.Forms.Cursors.Default;
	}

	private void HledatTlacitko_Click(object sender, EventArgs e)
	{
		HledatAdresu();
	}

	/// <summary>
	/// Handlers are removed before the objects are disposed. Removal through -= with a new delegate
	/// works because delegates compare equal when they share target and method. Each disposed page
	/// or editor is set to null, so a second call skips it, and components and the base class are
	/// disposed last.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (SeznamKontaktuUC != null)
				SeznamKontaktuUC.RemoveChangedHandler(new EventHandler(SeznamKontaktuUC_ContentChanged));
			if (SeznamDokumentuUC != null)
				SeznamDokumentuUC.RemoveChangedHandler(new EventHandler(SeznamDokumentuUC_ContentChanged));
			if (SeznamObrazkuUC != null)
				SeznamObrazkuUC.RemoveClosedHandler(new EventHandler(SeznamObrazkuUC_ContentChanged));
			if (SeznamKategoriiUC != null)
				SeznamKategoriiUC.RemoveSelectionChangedHandler(new EventHandler(SeznamKategoriiUC_ContentChanged));
			if (GlobalniDuvodNumber != null)
				GlobalniDuvodNumber.RemoveChangedHandler(new EventHandler(GlobalniDuvodNumber_ContentChanged));
			if (HledaniAdresyWUC != null)
				HledaniAdresyWUC.RemoveFinished(new EventHandler(HledaniAdresyWUC_Finished));
			if (VyberAdresnihoKoduUC != null)
				VyberAdresnihoKoduUC.RemoveSelectionRequested(new EventHandler(VyberAdresnihoKoduUC_ZobrazitSeznamUC));
			if (TextBoxWWW != null)
				TextBoxWWW.RemoveBrowseRequested(new EventHandler(TextBoxWWW_OtevritWeb));
			if (TextBoxEmail != null)
				TextBoxEmail.RemoveBrowseRequested(new EventHandler(TextBoxEmail_OdeslatEmail));
			if (HledatTlacitko != null)
				HledatTlacitko.Click -= new EventHandler(HledatTlacitko_Click);
			if (VyberCenovehoOdstupnehoUrovnaIDTextBox != null)
				VyberCenovehoOdstupnehoUrovnaIDTextBox.RemoveSelectionRequested(new EventHandler(VyberCenovehoOdstupnehoUrovnaUC_ZobrazitSeznamUC));
			if (VyberCenovehoOdstupnehoUrovnaIDTextBox != null)
				VyberCenovehoOdstupnehoUrovnaIDTextBox.RemoveClearRequested(new EventHandler(VyberCenovehoOdstupnehoUrovnaUC_UpravitUC));
			FormClosed -= new FormClosedEventHandler(CompanyEditForm_FormClosed);
			if (CheckBoxOdlisnaProvozovna != null)
				CheckBoxOdlisnaProvozovna.CheckedChanged -= new EventHandler(CheckBoxOdlisnaProvozovna_CheckedChanged);
			if (TextBoxNazev != null)
				TextBoxNazev.TextChanged -= new EventHandler(TextBoxNazev_TextChanged);
			if (TextBoxSidlo_Ulice != null)
				TextBoxSidlo_Ulice.TextChanged -= new EventHandler(TextBoxSidlo_Ulice_TextChanged);
			if (TextBoxSidlo_PSC != null)
				TextBoxSidlo_PSC.TextChanged -= new EventHandler(TextBoxSidlo_PSC_TextChanged);
			if (TextBoxSidlo_Misto != null)
				TextBoxSidlo_Misto.TextChanged -= new EventHandler(TextBoxSidlo_Misto_TextChanged);
			if (TextBoxSidlo_Stat != null)
				TextBoxSidlo_Stat.TextChanged -= new EventHandler(TextBoxSidlo_Stat_TextChanged);
			if (KrokyButton != null)
				KrokyButton.MouseUp -= new MouseEventHandler(KrokyButton_MouseUp);
			if (SpustitKrokyMenuItem != null)
				SpustitKrokyMenuItem.Click -= new EventHandler(SpustitKrokyMenuItem_Click);
			if (TabControl1 != null)
				TabControl1.Selected -= new TabControlEventHandler(TabControl1_Selected);

			if (KontaktyTabPage != null)
			{
				KontaktyTabPage.Dispose();
				KontaktyTabPage = null;
			}
			if (IdentifikacniUdajePage != null)
			{
				IdentifikacniUdajePage.Dispose();
				IdentifikacniUdajePage = null;
			}
			if (ObrazkyPage != null)
			{
				ObrazkyPage.Dispose();
				ObrazkyPage = null;
			}
			if (TagyPage != null)
			{
				TagyPage.Dispose();
				TagyPage = null;
			}
			if (SeznamZaznamuHistorieUC != null)
			{
				SeznamZaznamuHistorieUC.Dispose();
				SeznamZaznamuHistorieUC = null;
			}
			if (HistorieZmenPage != null)
			{
				HistorieZmenPage.Dispose();
				HistorieZmenPage = null;
			}
			if (KomentarPage != null)
			{
				KomentarPage.Dispose();
				KomentarPage = null;
			}
			if (GlobalAttributesPage != null)
			{
				GlobalAttributesPage.Dispose();
				GlobalAttributesPage = null;
			}
			if (SeznamKontaktuUC != null)
			{
				SeznamKontaktuUC.Dispose();
				SeznamKontaktuUC = null;
			}
			if (SeznamDokumentuUC != null)
			{
				SeznamDokumentuUC.Dispose();
				SeznamDokumentuUC = null;
			}
			if (SeznamObrazkuUC != null)
			{
				SeznamObrazkuUC.Dispose();
				SeznamObrazkuUC = null;
			}
			if (SeznamKategoriiUC != null)
			{
				SeznamKategoriiUC.Dispose();
				SeznamKategoriiUC = null;
			}
			if (KomentarUC != null)
			{
				KomentarUC.Dispose();
				KomentarUC = null;
			}
			if (GlobalniDuvodNumber != null)
			{
				GlobalniDuvodNumber.Dispose();
				GlobalniDuvodNumber = null;
			}
		}
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the designer layout. Every control's Name and Text come from StringResources, and the
	/// designer-side event wiring made here is undone in Dispose. The SuspendLayout and
	/// ResumeLayout pairs batch the layout work until all controls are placed.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyEditForm));
		TextBoxICO = new TextBox();
		HledatTlacitko = new Button();
		CheckBoxFyzickaOsoba = new CheckBox();
		CheckBoxOdlisnaProvozovna = new CheckBox();
		TabControl2 = new GuardedTabControl();
		SidloPage = new TabPage();
		TableLayoutLeft = new TableLayoutPanel();
		TextBoxSidlo_Stat = new TextBox();
		TextBoxSidlo_Misto = new TextBox();
		TextBoxSidlo_PSC = new TextBox();
		LabelSidlo_Misto = new Label();
		TextBoxSidlo_Ulice = new TextBox();
		TextBoxNazev = new TextBox();
		LabelNazev = new Label();
		LabelSidlo_Ulice = new Label();
		LabelSidlo_PSC = new Label();
		LabelSidlo_Stat = new Label();
		ProvozovnaPage = new TabPage();
		TableLayoutPraceviste = new TableLayoutPanel();
		TextBoxPracoviste_Stat = new TextBox();
		TextBoxPracoviste_Misto = new TextBox();
		TextBoxPracoviste_PSC = new TextBox();
		LabelPracoviste_Misto = new Label();
		TextBoxPracoviste_Ulice = new TextBox();
		TextBoxPracoviste_Nazev = new TextBox();
		LabelPracoviste_Nazev = new Label();
		LabelPracoviste_Ulice = new Label();
		LabelPracoviste_PSC = new Label();
		LabelPracoviste_Stat = new Label();
		VyberAdresnihoKoduUC = new EntityPicker();
		TextBoxWWW = new FilePathBox();
		TextBoxEmail = new FilePathBox();
		LabelCenovaHladina = new Label();
		VyberCenovehoOdstupnehoUrovnaIDTextBox = new EntityPicker();
		LabelKodAdresy = new Label();
		LabelWWW = new Label();
		LabelEmail = new Label();
		LabelFax = new Label();
		TextBoxFax = new TextBox();
		TextBoxTelefon = new TextBox();
		LabelTelefon = new Label();
		TextBoxZprava = new TextBox();
		LabelZprava = new Label();
		TextBoxDIC = new TextBox();
		LabelDIC = new Label();
		LabelICO = new Label();
		IconTextFieldNadpis = new IconTextField();
		HledaniAdresyWUC = new CompanyLookupControl();
		TextBoxPoznamka = new TextBox();
		IconTextFieldPoznamka = new IconTextField();
		TabControl1 = new TabControl();
		TableLayoutPoznamka = new TableLayoutPanel();
		TableLayoutPanelObecne = new TableLayoutPanel();
		TableLayoutIdentifikátor = new TableLayoutPanel();
		FlowLayoutButtonsKrokyHledat = new FlowLayoutPanel();
		TableLayoutRight = new TableLayoutPanel();
		TabControl2.SuspendLayout();
		SidloPage.SuspendLayout();
		TableLayoutLeft.SuspendLayout();
		ProvozovnaPage.SuspendLayout();
		TableLayoutPraceviste.SuspendLayout();
		TableLayoutPoznamka.SuspendLayout();
		TableLayoutPanelObecne.SuspendLayout();
		TableLayoutIdentifikátor.SuspendLayout();
		FlowLayoutButtonsKrokyHledat.SuspendLayout();
		TableLayoutRight.SuspendLayout();
		SuspendLayout();
		// TextBoxICO
		TextBoxICO.Location = new Point(0, 0);
		TextBoxICO.Margin = new Padding(0);
		TextBoxICO.MaxLength = 10;
		TextBoxICO.Name = StringResources.GetString(-1775823255);
		TextBoxICO.Size = new Size(120, 23);
		TextBoxICO.TabIndex = 12;
		// HledatTlacitko
		HledatTlacitko.Image = (Image)resources.GetObject(StringResources.GetString(-1775823267));
		HledatTlacitko.Location = new Point(120, 0);
		HledatTlacitko.Margin = new Padding(0);
		HledatTlacitko.Name = StringResources.GetString(-1775823288);
		HledatTlacitko.Size = new Size(42, 25);
		HledatTlacitko.TabIndex = 13;
		HledatTlacitko.UseVisualStyleBackColor = true;
		HledatTlacitko.Click += new EventHandler(HledatTlacitko_Click);
		// CheckBoxFyzickaOsoba
		CheckBoxFyzickaOsoba.AutoSize = true;
		TableLayoutIdentifikátor.SetColumnSpan(CheckBoxFyzickaOsoba, 3);
		CheckBoxFyzickaOsoba.Dock = DockStyle.Fill;
		CheckBoxFyzickaOsoba.Location = new Point(227, 0);
		CheckBoxFyzickaOsoba.Margin = new Padding(0);
		CheckBoxFyzickaOsoba.Name = StringResources.GetString(-1775823299);
		CheckBoxFyzickaOsoba.Size = new Size(488, 24);
		CheckBoxFyzickaOsoba.TabIndex = 42;
		CheckBoxFyzickaOsoba.Text = StringResources.GetString(-1775823340);
		CheckBoxFyzickaOsoba.UseVisualStyleBackColor = true;
		// CheckBoxOdlisnaProvozovna
		CheckBoxOdlisnaProvozovna.AutoSize = true;
		CheckBoxOdlisnaProvozovna.Dock = DockStyle.Fill;
		CheckBoxOdlisnaProvozovna.Location = new Point(57, 0);
		CheckBoxOdlisnaProvozovna.Margin = new Padding(0);
		CheckBoxOdlisnaProvozovna.Name = StringResources.GetString(-1775823112);
		CheckBoxOdlisnaProvozovna.Size = new Size(170, 24);
		CheckBoxOdlisnaProvozovna.TabIndex = 11;
		CheckBoxOdlisnaProvozovna.Text = StringResources.GetString(-1775823140);
		CheckBoxOdlisnaProvozovna.UseVisualStyleBackColor = true;
		CheckBoxOdlisnaProvozovna.CheckedChanged += new EventHandler(CheckBoxOdlisnaProvozovna_CheckedChanged);
		// TabControl2
		TabControl2.Controls.Add(SidloPage);
		TabControl2.Controls.Add(ProvozovnaPage);
		TabControl2.Dock = DockStyle.Fill;
		TabControl2.Location = new Point(0, 18);
		TabControl2.Margin = new Padding(0);
		TabControl2.Name = StringResources.GetString(-1775823211);
		TabControl2.SetSelectedIndex(0);
		TabControl2.SetSelectionEnabled(true);
		TabControl2.Size = new Size(363, 144);
		TabControl2.TabIndex = 0;
		// SidloPage
		SidloPage.BackColor = SystemColors.Control;
		SidloPage.Controls.Add(TableLayoutLeft);
		SidloPage.Location = new Point(4, 24);
		SidloPage.Name = StringResources.GetString(-1775823227);
		SidloPage.Padding = new Padding(3);
		SidloPage.Size = new Size(355, 116);
		SidloPage.TabIndex = 0;
		SidloPage.Text = StringResources.GetString(-1775822468);
		// TableLayoutLeft
		TableLayoutLeft.ColumnCount = 4;
		TableLayoutLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
		TableLayoutLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60f));
		TableLayoutLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
		TableLayoutLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		TableLayoutLeft.Controls.Add(TextBoxSidlo_Stat, 1, 3);
		TableLayoutLeft.Controls.Add(TextBoxSidlo_Misto, 3, 2);
		TableLayoutLeft.Controls.Add(TextBoxSidlo_PSC, 1, 2);
		TableLayoutLeft.Controls.Add(LabelSidlo_Misto, 2, 2);
		TableLayoutLeft.Controls.Add(TextBoxSidlo_Ulice, 1, 1);
		TableLayoutLeft.Controls.Add(TextBoxNazev, 1, 0);
		TableLayoutLeft.Controls.Add(LabelNazev, 0, 0);
		TableLayoutLeft.Controls.Add(LabelSidlo_Ulice, 0, 1);
		TableLayoutLeft.Controls.Add(LabelSidlo_PSC, 0, 2);
		TableLayoutLeft.Controls.Add(LabelSidlo_Stat, 0, 3);
		TableLayoutLeft.Dock = DockStyle.Fill;
		TableLayoutLeft.Location = new Point(3, 3);
		TableLayoutLeft.Margin = new Padding(0);
		TableLayoutLeft.Name = StringResources.GetString(-1775822506);
		TableLayoutLeft.RowCount = 5;
		TableLayoutLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		TableLayoutLeft.Size = new Size(349, 110);
		TableLayoutLeft.TabIndex = 5;
		// TextBoxSidlo_Stat
		TableLayoutLeft.SetColumnSpan(TextBoxSidlo_Stat, 3);
		TextBoxSidlo_Stat.Dock = DockStyle.Fill;
		TextBoxSidlo_Stat.Location = new Point(50, 72);
		TextBoxSidlo_Stat.Margin = new Padding(0);
		TextBoxSidlo_Stat.MaxLength = 50;
		TextBoxSidlo_Stat.Name = StringResources.GetString(-1775822523);
		TextBoxSidlo_Stat.Size = new Size(299, 23);
		TextBoxSidlo_Stat.TabIndex = 4;
		TextBoxSidlo_Stat.TextChanged += new EventHandler(TextBoxSidlo_Stat_TextChanged);
		// TextBoxSidlo_Misto
		TextBoxSidlo_Misto.Dock = DockStyle.Fill;
		TextBoxSidlo_Misto.Location = new Point(150, 48);
		TextBoxSidlo_Misto.Margin = new Padding(0);
		TextBoxSidlo_Misto.MaxLength = 100;
		TextBoxSidlo_Misto.Name = StringResources.GetString(-1775822538);
		TextBoxSidlo_Misto.Size = new Size(199, 23);
		TextBoxSidlo_Misto.TabIndex = 3;
		TextBoxSidlo_Misto.TextChanged += new EventHandler(TextBoxSidlo_Misto_TextChanged);
		// TextBoxSidlo_PSC
		TextBoxSidlo_PSC.Dock = DockStyle.Fill;
		TextBoxSidlo_PSC.Location = new Point(50, 48);
		TextBoxSidlo_PSC.Margin = new Padding(0);
		TextBoxSidlo_PSC.MaxLength = 10;
		TextBoxSidlo_PSC.Name = StringResources.GetString(-1775822536);
		TextBoxSidlo_PSC.Size = new Size(60, 23);
		TextBoxSidlo_PSC.TabIndex = 2;
		TextBoxSidlo_PSC.TextChanged += new EventHandler(TextBoxSidlo_PSC_TextChanged);
		// LabelSidlo_Misto
		LabelSidlo_Misto.AutoSize = true;
		LabelSidlo_Misto.Dock = DockStyle.Fill;
		LabelSidlo_Misto.Location = new Point(110, 48);
		LabelSidlo_Misto.Margin = new Padding(0);
		LabelSidlo_Misto.Name = StringResources.GetString(-1775822548);
		LabelSidlo_Misto.Padding = new Padding(0, 3, 0, 0);
		LabelSidlo_Misto.Size = new Size(40, 24);
		LabelSidlo_Misto.TabIndex = 17;
		LabelSidlo_Misto.Text = StringResources.GetString(-1775822561);
		LabelSidlo_Misto.TextAlign = ContentAlignment.TopRight;
		// TextBoxSidlo_Ulice
		TableLayoutLeft.SetColumnSpan(TextBoxSidlo_Ulice, 3);
		TextBoxSidlo_Ulice.Dock = DockStyle.Fill;
		TextBoxSidlo_Ulice.Location = new Point(50, 24);
		TextBoxSidlo_Ulice.Margin = new Padding(0);
		TextBoxSidlo_Ulice.MaxLength = 100;
		TextBoxSidlo_Ulice.Name = StringResources.GetString(-1775822589);
		TextBoxSidlo_Ulice.Size = new Size(299, 23);
		TextBoxSidlo_Ulice.TabIndex = 1;
		TextBoxSidlo_Ulice.TextChanged += new EventHandler(TextBoxSidlo_Ulice_TextChanged);
		// TextBoxNazev
		TableLayoutLeft.SetColumnSpan(TextBoxNazev, 3);
		TextBoxNazev.Dock = DockStyle.Fill;
		TextBoxNazev.Font = new Font(StringResources.GetString(-1775816343), 9f, FontStyle.Bold);
		TextBoxNazev.Location = new Point(50, 0);
		TextBoxNazev.Margin = new Padding(0);
		TextBoxNazev.MaxLength = 255;
		TextBoxNazev.Name = StringResources.GetString(-1775822347);
		TextBoxNazev.Size = new Size(299, 23);
		TextBoxNazev.TabIndex = 0;
		TextBoxNazev.TextChanged += new EventHandler(TextBoxNazev_TextChanged);
		// LabelNazev
		LabelNazev.AutoSize = true;
		LabelNazev.Dock = DockStyle.Fill;
		LabelNazev.Location = new Point(0, 0);
		LabelNazev.Margin = new Padding(0);
		LabelNazev.Name = StringResources.GetString(-1775822361);
		LabelNazev.Padding = new Padding(0, 3, 0, 0);
		LabelNazev.Size = new Size(50, 24);
		LabelNazev.TabIndex = 10;
		LabelNazev.Text = StringResources.GetString(-1775822378);
		LabelNazev.TextAlign = ContentAlignment.TopRight;
		// LabelSidlo_Ulice
		LabelSidlo_Ulice.AutoSize = true;
		LabelSidlo_Ulice.Dock = DockStyle.Fill;
		LabelSidlo_Ulice.Location = new Point(0, 24);
		LabelSidlo_Ulice.Margin = new Padding(0);
		LabelSidlo_Ulice.Name = StringResources.GetString(-1775822374);
		LabelSidlo_Ulice.Padding = new Padding(0, 3, 0, 0);
		LabelSidlo_Ulice.Size = new Size(50, 24);
		LabelSidlo_Ulice.TabIndex = 13;
		LabelSidlo_Ulice.Text = StringResources.GetString(-1775819471);
		LabelSidlo_Ulice.TextAlign = ContentAlignment.TopRight;
		// LabelSidlo_PSC
		LabelSidlo_PSC.AutoSize = true;
		LabelSidlo_PSC.Dock = DockStyle.Fill;
		LabelSidlo_PSC.Location = new Point(0, 48);
		LabelSidlo_PSC.Margin = new Padding(0);
		LabelSidlo_PSC.Name = StringResources.GetString(-1775822387);
		LabelSidlo_PSC.Padding = new Padding(0, 3, 0, 0);
		LabelSidlo_PSC.Size = new Size(50, 24);
		LabelSidlo_PSC.TabIndex = 14;
		LabelSidlo_PSC.Text = StringResources.GetString(-1775822402);
		LabelSidlo_PSC.TextAlign = ContentAlignment.TopRight;
		// LabelSidlo_Stat
		LabelSidlo_Stat.AutoSize = true;
		LabelSidlo_Stat.Dock = DockStyle.Fill;
		LabelSidlo_Stat.Location = new Point(0, 72);
		LabelSidlo_Stat.Margin = new Padding(0);
		LabelSidlo_Stat.Name = StringResources.GetString(-1775822429);
		LabelSidlo_Stat.Padding = new Padding(0, 3, 0, 0);
		LabelSidlo_Stat.Size = new Size(50, 24);
		LabelSidlo_Stat.TabIndex = 19;
		LabelSidlo_Stat.Text = StringResources.GetString(-1775822443);
		LabelSidlo_Stat.TextAlign = ContentAlignment.TopRight;
		// ProvozovnaPage
		ProvozovnaPage.BackColor = SystemColors.Control;
		ProvozovnaPage.Controls.Add(TableLayoutPraceviste);
		ProvozovnaPage.Location = new Point(4, 24);
		ProvozovnaPage.Name = StringResources.GetString(-1775822440);
		ProvozovnaPage.Padding = new Padding(3);
		ProvozovnaPage.Size = new Size(355, 116);
		ProvozovnaPage.TabIndex = 1;
		ProvozovnaPage.Text = StringResources.GetString(-1775822729);
		// TableLayoutPraceviste
		TableLayoutPraceviste.ColumnCount = 4;
		TableLayoutPraceviste.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
		TableLayoutPraceviste.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60f));
		TableLayoutPraceviste.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
		TableLayoutPraceviste.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		TableLayoutPraceviste.Controls.Add(TextBoxPracoviste_Stat, 1, 3);
		TableLayoutPraceviste.Controls.Add(TextBoxPracoviste_Misto, 3, 2);
		TableLayoutPraceviste.Controls.Add(TextBoxPracoviste_PSC, 1, 2);
		TableLayoutPraceviste.Controls.Add(LabelPracoviste_Misto, 2, 2);
		TableLayoutPraceviste.Controls.Add(TextBoxPracoviste_Ulice, 1, 1);
		TableLayoutPraceviste.Controls.Add(TextBoxPracoviste_Nazev, 1, 0);
		TableLayoutPraceviste.Controls.Add(LabelPracoviste_Nazev, 0, 0);
		TableLayoutPraceviste.Controls.Add(LabelPracoviste_Ulice, 0, 1);
		TableLayoutPraceviste.Controls.Add(LabelPracoviste_PSC, 0, 2);
		TableLayoutPraceviste.Controls.Add(LabelPracoviste_Stat, 0, 3);
		TableLayoutPraceviste.Dock = DockStyle.Fill;
		TableLayoutPraceviste.Location = new Point(3, 3);
		TableLayoutPraceviste.Margin = new Padding(0);
		TableLayoutPraceviste.Name = StringResources.GetString(-1775822748);
		TableLayoutPraceviste.RowCount = 5;
		TableLayoutPraceviste.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutPraceviste.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutPraceviste.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutPraceviste.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutPraceviste.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		TableLayoutPraceviste.Size = new Size(349, 110);
		TableLayoutPraceviste.TabIndex = 5;
		// TextBoxPracoviste_Stat
		TableLayoutPraceviste.SetColumnSpan(TextBoxPracoviste_Stat, 3);
		TextBoxPracoviste_Stat.Dock = DockStyle.Fill;
		TextBoxPracoviste_Stat.Location = new Point(50, 72);
		TextBoxPracoviste_Stat.Margin = new Padding(0);
		TextBoxPracoviste_Stat.MaxLength = 50;
		TextBoxPracoviste_Stat.Name = StringResources.GetString(-1775822768);
		TextBoxPracoviste_Stat.Size = new Size(299, 23);
		TextBoxPracoviste_Stat.TabIndex = 24;
		// TextBoxPracoviste_Misto
		TextBoxPracoviste_Misto.Dock = DockStyle.Fill;
		TextBoxPracoviste_Misto.Location = new Point(150, 48);
		TextBoxPracoviste_Misto.Margin = new Padding(0);
		TextBoxPracoviste_Misto.MaxLength = 100;
		TextBoxPracoviste_Misto.Name = StringResources.GetString(-1775822773);
		TextBoxPracoviste_Misto.Size = new Size(199, 23);
		TextBoxPracoviste_Misto.TabIndex = 23;
		// TextBoxPracoviste_PSC
		TextBoxPracoviste_PSC.Dock = DockStyle.Fill;
		TextBoxPracoviste_PSC.Location = new Point(50, 48);
		TextBoxPracoviste_PSC.Margin = new Padding(0);
		TextBoxPracoviste_PSC.MaxLength = 10;
		TextBoxPracoviste_PSC.Name = StringResources.GetString(-1775822813);
		TextBoxPracoviste_PSC.Size = new Size(60, 23);
		TextBoxPracoviste_PSC.TabIndex = 22;
		// LabelPracoviste_Misto
		LabelPracoviste_Misto.AutoSize = true;
		LabelPracoviste_Misto.Dock = DockStyle.Fill;
		LabelPracoviste_Misto.Location = new Point(110, 48);
		LabelPracoviste_Misto.Margin = new Padding(0);
		LabelPracoviste_Misto.Name = StringResources.GetString(-1775822819);
		LabelPracoviste_Misto.Padding = new Padding(0, 3, 0, 0);
		LabelPracoviste_Misto.Size = new Size(40, 24);
		LabelPracoviste_Misto.TabIndex = 28;
		LabelPracoviste_Misto.Text = StringResources.GetString(-1775822561);
		LabelPracoviste_Misto.TextAlign = ContentAlignment.TopRight;
		// TextBoxPracoviste_Ulice
		TableLayoutPraceviste.SetColumnSpan(TextBoxPracoviste_Ulice, 3);
		TextBoxPracoviste_Ulice.Dock = DockStyle.Fill;
		TextBoxPracoviste_Ulice.Location = new Point(50, 24);
		TextBoxPracoviste_Ulice.Margin = new Padding(0);
		TextBoxPracoviste_Ulice.MaxLength = 100;
		TextBoxPracoviste_Ulice.Name = StringResources.GetString(-1775822606);
		TextBoxPracoviste_Ulice.Size = new Size(299, 23);
		TextBoxPracoviste_Ulice.TabIndex = 21;
		// TextBoxPracoviste_Nazev
		TableLayoutPraceviste.SetColumnSpan(TextBoxPracoviste_Nazev, 3);
		TextBoxPracoviste_Nazev.Dock = DockStyle.Fill;
		TextBoxPracoviste_Nazev.Font = new Font(StringResources.GetString(-1775816343), 9f, FontStyle.Bold);
		TextBoxPracoviste_Nazev.Location = new Point(50, 0);
		TextBoxPracoviste_Nazev.Margin = new Padding(0);
		TextBoxPracoviste_Nazev.MaxLength = 255;
		TextBoxPracoviste_Nazev.Name = StringResources.GetString(-1775822614);
		TextBoxPracoviste_Nazev.Size = new Size(299, 23);
		TextBoxPracoviste_Nazev.TabIndex = 20;
		// LabelPracoviste_Nazev
		LabelPracoviste_Nazev.AutoSize = true;
		LabelPracoviste_Nazev.Dock = DockStyle.Fill;
		LabelPracoviste_Nazev.Location = new Point(0, 0);
		LabelPracoviste_Nazev.Margin = new Padding(0);
		LabelPracoviste_Nazev.Name = StringResources.GetString(-1775822654);
		LabelPracoviste_Nazev.Padding = new Padding(0, 3, 0, 0);
		LabelPracoviste_Nazev.Size = new Size(50, 24);
		LabelPracoviste_Nazev.TabIndex = 25;
		LabelPracoviste_Nazev.Text = StringResources.GetString(-1775822378);
		LabelPracoviste_Nazev.TextAlign = ContentAlignment.TopRight;
		// LabelPracoviste_Ulice
		LabelPracoviste_Ulice.AutoSize = true;
		LabelPracoviste_Ulice.Dock = DockStyle.Fill;
		LabelPracoviste_Ulice.Location = new Point(0, 24);
		LabelPracoviste_Ulice.Margin = new Padding(0);
		LabelPracoviste_Ulice.Name = StringResources.GetString(-1775822661);
		LabelPracoviste_Ulice.Padding = new Padding(0, 3, 0, 0);
		LabelPracoviste_Ulice.Size = new Size(50, 24);
		LabelPracoviste_Ulice.TabIndex = 26;
		LabelPracoviste_Ulice.Text = StringResources.GetString(-1775819471);
		LabelPracoviste_Ulice.TextAlign = ContentAlignment.TopRight;
		// LabelPracoviste_PSC
		LabelPracoviste_PSC.AutoSize = true;
		LabelPracoviste_PSC.Dock = DockStyle.Fill;
		LabelPracoviste_PSC.Location = new Point(0, 48);
		LabelPracoviste_PSC.Margin = new Padding(0);
		LabelPracoviste_PSC.Name = StringResources.GetString(-1775822704);
		LabelPracoviste_PSC.Padding = new Padding(0, 3, 0, 0);
		LabelPracoviste_PSC.Size = new Size(50, 24);
		LabelPracoviste_PSC.TabIndex = 27;
		LabelPracoviste_PSC.Text = StringResources.GetString(-1775822402);
		LabelPracoviste_PSC.TextAlign = ContentAlignment.TopRight;
		// LabelPracoviste_Stat
		LabelPracoviste_Stat.AutoSize = true;
		LabelPracoviste_Stat.Dock = DockStyle.Fill;
		LabelPracoviste_Stat.Location = new Point(0, 72);
		LabelPracoviste_Stat.Margin = new Padding(0);
		LabelPracoviste_Stat.Name = StringResources.GetString(-1775822709);
		LabelPracoviste_Stat.Padding = new Padding(0, 3, 0, 0);
		LabelPracoviste_Stat.Size = new Size(50, 24);
		LabelPracoviste_Stat.TabIndex = 29;
		LabelPracoviste_Stat.Text = StringResources.GetString(-1775822443);
		LabelPracoviste_Stat.TextAlign = ContentAlignment.TopRight;
		// VyberAdresnihoKoduUC
		VyberAdresnihoKoduUC.AllowEdit(true);
		VyberAdresnihoKoduUC.Dock = DockStyle.Fill;
		VyberAdresnihoKoduUC.Font = new Font(StringResources.GetString(-1775816343), 9f);
		VyberAdresnihoKoduUC.Location = new Point(100, 96);
		VyberAdresnihoKoduUC.Margin = new Padding(0);
		VyberAdresnihoKoduUC.MaximumSize = new Size(2333, 23);
		VyberAdresnihoKoduUC.MaxLength(10);
		VyberAdresnihoKoduUC.Name = StringResources.GetString(-1775821981);
		VyberAdresnihoKoduUC.EditBackColor(Color.FromArgb(255, 255, 225));
		VyberAdresnihoKoduUC.Size = new Size(252, 23);
		VyberAdresnihoKoduUC.TabIndex = 9;
		VyberAdresnihoKoduUC.EmptyTooltip(StringResources.GetString(-1775821986));
		VyberAdresnihoKoduUC.SelectedTooltip(StringResources.GetString(-1775822043));
		VyberAdresnihoKoduUC.ClearTooltip(null);
		VyberAdresnihoKoduUC.AddSelectionRequested(new EventHandler(VyberAdresnihoKoduUC_ZobrazitSeznamUC));
		// TextBoxWWW
		TextBoxWWW.Dock = DockStyle.Fill;
		TextBoxWWW.SetPath(string.Empty);
		TextBoxWWW.SetReadOnly(false);
		TextBoxWWW.Font = new Font(StringResources.GetString(-1775816343), 9f);
		TextBoxWWW.Location = new Point(100, 72);
		TextBoxWWW.Margin = new Padding(0);
		TextBoxWWW.MaximumSize = new Size(2333, 23);
		TextBoxWWW.SetMaxLength(50);
		TextBoxWWW.Name = StringResources.GetString(-1775821854);
		TextBoxWWW.SetBrowseEnabled(true);
		TextBoxWWW.SetButtonImage((Image)resources.GetObject(StringResources.GetString(-1775821866)));
		TextBoxWWW.Size = new Size(252, 23);
		TextBoxWWW.TabIndex = 8;
		TextBoxWWW.SetToolTipText(StringResources.GetString(-1775821880));
		TextBoxWWW.AddBrowseRequested(new EventHandler(TextBoxWWW_OtevritWeb));
		// TextBoxEmail
		TextBoxEmail.Dock = DockStyle.Fill;
		TextBoxEmail.SetPath(string.Empty);
		TextBoxEmail.SetReadOnly(false);
		TextBoxEmail.Font = new Font(StringResources.GetString(-1775816343), 9f);
		TextBoxEmail.Location = new Point(100, 48);
		TextBoxEmail.Margin = new Padding(0);
		TextBoxEmail.MaximumSize = new Size(2333, 23);
		TextBoxEmail.SetMaxLength(50);
		TextBoxEmail.Name = StringResources.GetString(-1775821943);
		TextBoxEmail.SetBrowseEnabled(true);
		TextBoxEmail.SetButtonImage((Image)resources.GetObject(StringResources.GetString(-1775822213)));
		TextBoxEmail.Size = new Size(252, 23);
		TextBoxEmail.TabIndex = 7;
		TextBoxEmail.SetToolTipText(StringResources.GetString(-1775822245));
		TextBoxEmail.AddBrowseRequested(new EventHandler(TextBoxEmail_OdeslatEmail));
		// LabelCenovaHladina
		LabelCenovaHladina.AutoSize = true;
		LabelCenovaHladina.Dock = DockStyle.Fill;
		LabelCenovaHladina.Location = new Point(0, 120);
		LabelCenovaHladina.Margin = new Padding(0);
		LabelCenovaHladina.Name = StringResources.GetString(-1775822281);
		LabelCenovaHladina.Padding = new Padding(0, 3, 0, 0);
		LabelCenovaHladina.Size = new Size(100, 24);
		LabelCenovaHladina.TabIndex = 38;
		LabelCenovaHladina.Text = StringResources.GetString(-1775822301);
		LabelCenovaHladina.TextAlign = ContentAlignment.TopRight;
		// VyberCenovehoOdstupnehoUrovnaIDTextBox
		VyberCenovehoOdstupnehoUrovnaIDTextBox.AllowEdit(false);
		VyberCenovehoOdstupnehoUrovnaIDTextBox.Dock = DockStyle.Fill;
		VyberCenovehoOdstupnehoUrovnaIDTextBox.Font = new Font(StringResources.GetString(-1775816343), 9f);
		VyberCenovehoOdstupnehoUrovnaIDTextBox.Location = new Point(100, 120);
		VyberCenovehoOdstupnehoUrovnaIDTextBox.Margin = new Padding(0);
		VyberCenovehoOdstupnehoUrovnaIDTextBox.MaximumSize = new Size(2333, 23);
		VyberCenovehoOdstupnehoUrovnaIDTextBox.MaxLength(32767);
		VyberCenovehoOdstupnehoUrovnaIDTextBox.Name = StringResources.GetString(-1775822306);
		VyberCenovehoOdstupnehoUrovnaIDTextBox.EditBackColor(Color.FromArgb(255, 255, 225));
		VyberCenovehoOdstupnehoUrovnaIDTextBox.Size = new Size(252, 23);
		VyberCenovehoOdstupnehoUrovnaIDTextBox.TabIndex = 10;
		VyberCenovehoOdstupnehoUrovnaIDTextBox.EmptyTooltip(StringResources.GetString(-1775822326));
		VyberCenovehoOdstupnehoUrovnaIDTextBox.SelectedTooltip(StringResources.GetString(-1775822115));
		VyberCenovehoOdstupnehoUrovnaIDTextBox.ClearTooltip(StringResources.GetString(-1775822168));
		VyberCenovehoOdstupnehoUrovnaIDTextBox.AddSelectionRequested(new EventHandler(VyberCenovehoOdstupnehoUrovnaUC_ZobrazitSeznamUC));
		VyberCenovehoOdstupnehoUrovnaIDTextBox.AddClearRequested(new EventHandler(VyberCenovehoOdstupnehoUrovnaUC_UpravitUC));
		// LabelKodAdresy
		LabelKodAdresy.AutoSize = true;
		LabelKodAdresy.Dock = DockStyle.Fill;
		LabelKodAdresy.Location = new Point(0, 96);
		LabelKodAdresy.Margin = new Padding(0);
		LabelKodAdresy.Name = StringResources.GetString(-1775822196);
		LabelKodAdresy.Padding = new Padding(0, 3, 0, 0);
		LabelKodAdresy.Size = new Size(100, 24);
		LabelKodAdresy.TabIndex = 36;
		LabelKodAdresy.Text = StringResources.GetString(-1775817290);
		LabelKodAdresy.TextAlign = ContentAlignment.TopRight;
		// LabelWWW
		LabelWWW.AutoSize = true;
		LabelWWW.Dock = DockStyle.Fill;
		LabelWWW.Location = new Point(0, 72);
		LabelWWW.Margin = new Padding(0);
		LabelWWW.Name = StringResources.GetString(-1775821445);
		LabelWWW.Padding = new Padding(0, 3, 0, 0);
		LabelWWW.Size = new Size(100, 24);
		LabelWWW.TabIndex = 34;
		LabelWWW.Text = StringResources.GetString(-1775821460);
		LabelWWW.TextAlign = ContentAlignment.TopRight;
		// LabelEmail
		LabelEmail.AutoSize = true;
		LabelEmail.Dock = DockStyle.Fill;
		LabelEmail.Location = new Point(0, 48);
		LabelEmail.Margin = new Padding(0);
		LabelEmail.Name = StringResources.GetString(-1775821473);
		LabelEmail.Padding = new Padding(0, 3, 0, 0);
		LabelEmail.Size = new Size(100, 24);
		LabelEmail.TabIndex = 32;
		LabelEmail.Text = StringResources.GetString(-1775821490);
		LabelEmail.TextAlign = ContentAlignment.TopRight;
		// LabelFax
		LabelFax.AutoSize = true;
		LabelFax.Dock = DockStyle.Fill;
		LabelFax.Location = new Point(0, 24);
		LabelFax.Margin = new Padding(0);
		LabelFax.Name = StringResources.GetString(-1775821517);
		LabelFax.Padding = new Padding(0, 3, 0, 0);
		LabelFax.Size = new Size(100, 24);
		LabelFax.TabIndex = 30;
		LabelFax.Text = StringResources.GetString(-1775819296);
		LabelFax.TextAlign = ContentAlignment.TopRight;
		// TextBoxFax
		TextBoxFax.Dock = DockStyle.Fill;
		TextBoxFax.Location = new Point(100, 24);
		TextBoxFax.Margin = new Padding(0);
		TextBoxFax.MaxLength = 30;
		TextBoxFax.Name = StringResources.GetString(-1775821532);
		TextBoxFax.Size = new Size(252, 23);
		TextBoxFax.TabIndex = 6;
		// TextBoxTelefon
		TextBoxTelefon.Dock = DockStyle.Fill;
		TextBoxTelefon.Location = new Point(100, 0);
		TextBoxTelefon.Margin = new Padding(0);
		TextBoxTelefon.MaxLength = 30;
		TextBoxTelefon.Name = StringResources.GetString(-1775821528);
		TextBoxTelefon.Size = new Size(252, 23);
		TextBoxTelefon.TabIndex = 5;
		// LabelTelefon
		LabelTelefon.AutoSize = true;
		LabelTelefon.Dock = DockStyle.Fill;
		LabelTelefon.Location = new Point(0, 0);
		LabelTelefon.Margin = new Padding(0);
		LabelTelefon.Name = StringResources.GetString(-1775821544);
		LabelTelefon.Padding = new Padding(0, 3, 0, 0);
		LabelTelefon.Size = new Size(100, 24);
		LabelTelefon.TabIndex = 27;
		LabelTelefon.Text = StringResources.GetString(-1775819266);
		LabelTelefon.TextAlign = ContentAlignment.TopRight;
		// TextBoxZprava
		TableLayoutIdentifikátor.SetColumnSpan(TextBoxZprava, 4);
		TextBoxZprava.Dock = DockStyle.Fill;
		TextBoxZprava.Location = new Point(57, 48);
		TextBoxZprava.Margin = new Padding(0);
		TextBoxZprava.MaxLength = 255;
		TextBoxZprava.Name = StringResources.GetString(-1775821559);
		TextBoxZprava.Size = new Size(658, 23);
		TextBoxZprava.TabIndex = 15;
		// LabelZprava
		LabelZprava.AutoSize = true;
		LabelZprava.Dock = DockStyle.Fill;
		LabelZprava.Location = new Point(0, 48);
		LabelZprava.Margin = new Padding(0);
		LabelZprava.Name = StringResources.GetString(-1775820265);
		LabelZprava.Padding = new Padding(0, 3, 0, 0);
		LabelZprava.Size = new Size(57, 24);
		LabelZprava.TabIndex = 25;
		LabelZprava.Text = StringResources.GetString(-1775821320);
		LabelZprava.TextAlign = ContentAlignment.TopRight;
		// TextBoxDIC
		TextBoxDIC.Dock = DockStyle.Fill;
		TextBoxDIC.Location = new Point(257, 24);
		TextBoxDIC.Margin = new Padding(0);
		TextBoxDIC.MaxLength = 20;
		TextBoxDIC.Name = StringResources.GetString(-1775821331);
		TextBoxDIC.Size = new Size(100, 23);
		TextBoxDIC.TabIndex = 14;
		// LabelDIC
		LabelDIC.AutoSize = true;
		LabelDIC.Dock = DockStyle.Fill;
		LabelDIC.Location = new Point(227, 24);
		LabelDIC.Margin = new Padding(0);
		LabelDIC.Name = StringResources.GetString(-1775821359);
		LabelDIC.Padding = new Padding(0, 3, 0, 0);
		LabelDIC.Size = new Size(30, 24);
		LabelDIC.TabIndex = 23;
		LabelDIC.Text = StringResources.GetString(-1775821374);
		LabelDIC.TextAlign = ContentAlignment.TopRight;
		// LabelICO
		LabelICO.AutoSize = true;
		LabelICO.Dock = DockStyle.Fill;
		LabelICO.Location = new Point(0, 24);
		LabelICO.Margin = new Padding(0);
		LabelICO.Name = StringResources.GetString(-1775821385);
		LabelICO.Padding = new Padding(0, 3, 0, 0);
		LabelICO.Size = new Size(57, 24);
		LabelICO.TabIndex = 21;
		LabelICO.Text = StringResources.GetString(-1775817275);
		LabelICO.TextAlign = ContentAlignment.TopRight;
		// IconTextFieldNadpis
		IconTextFieldNadpis.SetText(StringResources.GetString(-1775821384));
		TableLayoutPanelObecne.SetColumnSpan(IconTextFieldNadpis, 2);
		IconTextFieldNadpis.Dock = DockStyle.Fill;
		IconTextFieldNadpis.Location = new Point(0, 0);
		IconTextFieldNadpis.Margin = new Padding(0);
		IconTextFieldNadpis.Name = StringResources.GetString(-1775821420);
		IconTextFieldNadpis.Size = new Size(727, 18);
		IconTextFieldNadpis.TabIndex = 20;
		IconTextFieldNadpis.TabStop = false;
		// HledaniAdresyWUC
		HledaniAdresyWUC.Source(null);
		HledaniAdresyWUC.IsCancelRequested(false);
		HledaniAdresyWUC.Dock = DockStyle.Fill;
		HledaniAdresyWUC.IsFound(false);
		HledaniAdresyWUC.Font = new Font(StringResources.GetString(-1775816343), 9f);
		HledaniAdresyWUC.CompanyId(null);
		HledaniAdresyWUC.Location = new Point(357, 24);
		HledaniAdresyWUC.Margin = new Padding(0);
		HledaniAdresyWUC.Category(null);
		HledaniAdresyWUC.Results(null);
		HledaniAdresyWUC.Name = StringResources.GetString(-1775821439);
		HledaniAdresyWUC.Payload(null);
		HledaniAdresyWUC.Title(null);
		HledaniAdresyWUC.Size = new Size(358, 24);
		HledaniAdresyWUC.TabIndex = 39;
		HledaniAdresyWUC.Endpoint(null);
		HledaniAdresyWUC.IsExtended(false);
		HledaniAdresyWUC.Visible = false;
		// TextBoxPoznamka
		TextBoxPoznamka.Dock = DockStyle.Fill;
		TextBoxPoznamka.Location = new Point(13, 21);
		TextBoxPoznamka.Margin = new Padding(6, 0, 9, 0);
		TextBoxPoznamka.MaxLength = 0;
		TextBoxPoznamka.Multiline = true;
		TextBoxPoznamka.Name = StringResources.GetString(-1775821697);
		TextBoxPoznamka.ScrollBars = ScrollBars.Vertical;
		TextBoxPoznamka.Size = new Size(699, 105);
		TextBoxPoznamka.TabIndex = 0;
		// IconTextFieldPoznamka
		IconTextFieldPoznamka.SetText(StringResources.GetString(-1775821716));
		IconTextFieldPoznamka.Dock = DockStyle.Fill;
		IconTextFieldPoznamka.Location = new Point(7, 3);
		IconTextFieldPoznamka.Margin = new Padding(0, 0, 8, 0);
		IconTextFieldPoznamka.Name = StringResources.GetString(-1775821729);
		IconTextFieldPoznamka.Size = new Size(706, 18);
		IconTextFieldPoznamka.TabIndex = 21;
		IconTextFieldPoznamka.TabStop = false;
		// TabControl1
		TabControl1.Dock = DockStyle.Fill;
		TabControl1.Location = new Point(7, 134);
		TabControl1.Margin = new Padding(0, 0, 5, 0);
		TabControl1.Name = StringResources.GetString(-1775821748);
		TabControl1.SelectedIndex = 0;
		TabControl1.Size = new Size(709, 282);
		TabControl1.TabIndex = 2;
		TabControl1.Selected += new TabControlEventHandler(TabControl1_Selected);
		// TableLayoutPoznamka
		TableLayoutPoznamka.ColumnCount = 1;
		TableLayoutPoznamka.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		TableLayoutPoznamka.Controls.Add(TextBoxPoznamka, 0, 1);
		TableLayoutPoznamka.Controls.Add(TabControl1, 0, 3);
		TableLayoutPoznamka.Controls.Add(IconTextFieldPoznamka, 0, 0);
		TableLayoutPoznamka.Dock = DockStyle.Fill;
		TableLayoutPoznamka.Location = new Point(0, 269);
		TableLayoutPoznamka.Margin = new Padding(0);
		TableLayoutPoznamka.Name = StringResources.GetString(-1775821768);
		TableLayoutPoznamka.Padding = new Padding(7, 3, 6, 6);
		TableLayoutPoznamka.RowCount = 4;
		TableLayoutPoznamka.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
		TableLayoutPoznamka.RowStyles.Add(new RowStyle(SizeType.Absolute, 105f));
		TableLayoutPoznamka.RowStyles.Add(new RowStyle(SizeType.Absolute, 8f));
		TableLayoutPoznamka.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		TableLayoutPoznamka.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		TableLayoutPoznamka.Size = new Size(727, 422);
		TableLayoutPoznamka.TabIndex = 3;
		// TableLayoutPanelObecne
		TableLayoutPanelObecne.ColumnCount = 2;
		TableLayoutPanelObecne.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		TableLayoutPanelObecne.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		TableLayoutPanelObecne.Controls.Add(TableLayoutIdentifikátor, 0, 2);
		TableLayoutPanelObecne.Controls.Add(TableLayoutRight, 1, 1);
		TableLayoutPanelObecne.Controls.Add(IconTextFieldNadpis, 0, 0);
		TableLayoutPanelObecne.Controls.Add(TabControl2, 0, 1);
		TableLayoutPanelObecne.Dock = DockStyle.Top;
		TableLayoutPanelObecne.Location = new Point(0, 25);
		TableLayoutPanelObecne.Margin = new Padding(0);
		TableLayoutPanelObecne.Name = StringResources.GetString(-1775821781);
		TableLayoutPanelObecne.RowCount = 3;
		TableLayoutPanelObecne.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
		TableLayoutPanelObecne.RowStyles.Add(new RowStyle(SizeType.Absolute, 144f));
		TableLayoutPanelObecne.RowStyles.Add(new RowStyle(SizeType.Absolute, 72f));
		TableLayoutPanelObecne.Size = new Size(727, 244);
		TableLayoutPanelObecne.TabIndex = 4;
		// TableLayoutIdentifikátor
		TableLayoutIdentifikátor.ColumnCount = 5;
		TableLayoutPanelObecne.SetColumnSpan(TableLayoutIdentifikátor, 2);
		TableLayoutIdentifikátor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 57f));
		TableLayoutIdentifikátor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170f));
		TableLayoutIdentifikátor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
		TableLayoutIdentifikátor.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
		TableLayoutIdentifikátor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		TableLayoutIdentifikátor.Controls.Add(FlowLayoutButtonsKrokyHledat, 1, 1);
		TableLayoutIdentifikátor.Controls.Add(CheckBoxFyzickaOsoba, 2, 0);
		TableLayoutIdentifikátor.Controls.Add(CheckBoxOdlisnaProvozovna, 1, 0);
		TableLayoutIdentifikátor.Controls.Add(TextBoxZprava, 1, 2);
		TableLayoutIdentifikátor.Controls.Add(LabelICO, 0, 1);
		TableLayoutIdentifikátor.Controls.Add(LabelZprava, 0, 2);
		TableLayoutIdentifikátor.Controls.Add(LabelDIC, 2, 1);
		TableLayoutIdentifikátor.Controls.Add(TextBoxDIC, 3, 1);
		TableLayoutIdentifikátor.Controls.Add(HledaniAdresyWUC, 4, 1);
		TableLayoutIdentifikátor.Dock = DockStyle.Fill;
		TableLayoutIdentifikátor.Location = new Point(0, 162);
		TableLayoutIdentifikátor.Margin = new Padding(0, 0, 12, 0);
		TableLayoutIdentifikátor.Name = StringResources.GetString(-1775821819);
		TableLayoutIdentifikátor.RowCount = 4;
		TableLayoutIdentifikátor.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutIdentifikátor.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutIdentifikátor.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutIdentifikátor.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		TableLayoutIdentifikátor.Size = new Size(715, 82);
		TableLayoutIdentifikátor.TabIndex = 5;
		// FlowLayoutButtonsKrokyHledat
		FlowLayoutButtonsKrokyHledat.Controls.Add(TextBoxICO);
		FlowLayoutButtonsKrokyHledat.Controls.Add(HledatTlacitko);
		FlowLayoutButtonsKrokyHledat.Dock = DockStyle.Fill;
		FlowLayoutButtonsKrokyHledat.Location = new Point(57, 24);
		FlowLayoutButtonsKrokyHledat.Margin = new Padding(0);
		FlowLayoutButtonsKrokyHledat.Name = StringResources.GetString(-1775821581);
		FlowLayoutButtonsKrokyHledat.Size = new Size(170, 24);
		FlowLayoutButtonsKrokyHledat.TabIndex = 13;
		// TableLayoutRight
		TableLayoutRight.ColumnCount = 2;
		TableLayoutRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		TableLayoutRight.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 252f));
		TableLayoutRight.Controls.Add(LabelTelefon, 0, 0);
		TableLayoutRight.Controls.Add(TextBoxTelefon, 1, 0);
		TableLayoutRight.Controls.Add(LabelFax, 0, 1);
		TableLayoutRight.Controls.Add(TextBoxFax, 1, 1);
		TableLayoutRight.Controls.Add(LabelEmail, 0, 2);
		TableLayoutRight.Controls.Add(VyberCenovehoOdstupnehoUrovnaIDTextBox, 1, 5);
		TableLayoutRight.Controls.Add(LabelCenovaHladina, 0, 5);
		TableLayoutRight.Controls.Add(VyberAdresnihoKoduUC, 1, 4);
		TableLayoutRight.Controls.Add(TextBoxEmail, 1, 2);
		TableLayoutRight.Controls.Add(TextBoxWWW, 1, 3);
		TableLayoutRight.Controls.Add(LabelWWW, 0, 3);
		TableLayoutRight.Controls.Add(LabelKodAdresy, 0, 4);
		TableLayoutRight.Location = new Point(363, 18);
		TableLayoutRight.Margin = new Padding(0);
		TableLayoutRight.Name = StringResources.GetString(-1775821596);
		TableLayoutRight.RowCount = 6;
		TableLayoutRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		TableLayoutRight.Size = new Size(352, 144);
		TableLayoutRight.TabIndex = 5;
		// CompanyEditForm
		AutoScaleDimensions = new SizeF(7f, 15f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(727, 691);
		Controls.Add(TableLayoutPoznamka);
		Controls.Add(TableLayoutPanelObecne);
		Icon = (Icon)resources.GetObject(StringResources.GetString(-1775815097));
		Name = StringResources.GetString(-1775821611);
		Text = StringResources.GetString(-1775821611);
		FormClosed += new FormClosedEventHandler(CompanyEditForm_FormClosed);
		Controls.SetChildIndex(TableLayoutPanelObecne, 0);
		Controls.SetChildIndex(TableLayoutPoznamka, 0);
		TabControl2.ResumeLayout(false);
		SidloPage.ResumeLayout(false);
		TableLayoutLeft.ResumeLayout(false);
		TableLayoutLeft.PerformLayout();
		ProvozovnaPage.ResumeLayout(false);
		TableLayoutPraceviste.ResumeLayout(false);
		TableLayoutPraceviste.PerformLayout();
		TableLayoutPoznamka.ResumeLayout(false);
		TableLayoutPoznamka.PerformLayout();
		TableLayoutPanelObecne.ResumeLayout(false);
		TableLayoutIdentifikátor.ResumeLayout(false);
		TableLayoutIdentifikátor.PerformLayout();
		FlowLayoutButtonsKrokyHledat.ResumeLayout(false);
		FlowLayoutButtonsKrokyHledat.PerformLayout();
		TableLayoutRight.ResumeLayout(false);
		TableLayoutRight.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
