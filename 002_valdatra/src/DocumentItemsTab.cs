/*
 * Shows the item rows of the active document in a grid bound to BaseObject.InnerObjectDataTable,
 * with a status-strip summary of the selected rows and toolbar commands to add, copy, edit,
 * delete, reorder and lock items. InitializeLayout builds the summary labels, the extra toolbar
 * buttons and the grid columns. It then routes grid selection changes to RefreshSummary and cell
 * painting to OnCustomDrawCell. Every action casts BaseObject to DocumentItemsEditor and hands the
 * data change to it, most of them first checking CheckSearchNotActive and ending with
 * NotifyItemsChanged so the document totals are recomputed. The labels and the lock drop-down only
 * exist once InitializeLayout has run, so RefreshSummary and UpdateButtonStates depend on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using valdatra;

/// <summary>
/// Položky na položkách aktivního dokladu
/// </summary>
internal sealed partial class DocumentItemsTab : ListForm2 {

	#region Construction

	/// <summary>
	/// Konstruktor
	/// </summary>
	public DocumentItemsTab() {
		// Only the image list, the grid size and the form metrics come from here; the toolbar
		// buttons, the lock menu and the summary labels are created later in InitializeLayout.
		this.InitializeComponent();
	}

	#endregion

	/// <summary>
	/// Načte informace o sumaci požadované u zadaných sloupců a zobrazí je
	/// </summary>
	public void RefreshSummary() {
		// Only selected rows are summed. With an empty selection the else branch hides every
		// summary label instead of showing zeros.
		if (this.Grid.SelectedCount > 0) {
			decimal decCelkemBezDPH			= decimal.Zero;
			decimal decCelkemSDPH			= decimal.Zero;
			decimal decCelkemMoje			= decimal.Zero;
			decimal decZbyvaCelkemMoje		= decimal.Zero;

			foreach (DataRow row in this.Grid.SelectedDataRows) {
				// Heading (Nadpisova) and text (Textova) rows are left out of every sum. For
				// example, selecting a priced row of 100.00 with VAT, a heading and another priced
				// row of 50.00 with VAT gives a with-VAT total of 150.00.
				if ((ObjRalsalioPopPolozkaTypeEnum)row[ObjRalsalioPopPolozkaColumnNames.Typ_ID] != valdatra.ObjRalsalioPopPolozkaTypeEnum.Nadpisova &&
					(ObjRalsalioPopPolozkaTypeEnum)row[ObjRalsalioPopPolozkaColumnNames.Typ_ID] != valdatra.ObjRalsalioPopPolozkaTypeEnum.Textova) {
					// Each of the four columns must hold a decimal. A DBNull value makes the
					// unboxing cast throw InvalidCastException.
					decCelkemSDPH		+= (decimal)row[ObjRalsalioPopPolozkaColumnNames.CelkemSDPH];
					decCelkemBezDPH		+= (decimal)row[ObjRalsalioPopPolozkaColumnNames.CelkemBezDPH];
					decCelkemMoje		+= (decimal)row[ObjRalsalioPopPolozkaColumnNames.CelkemMojeSDPH];
					decZbyvaCelkemMoje	+= (decimal)row[ObjRalsalioPopPolozkaColumnNames.ZbyvaCelkemMoje];
				}
			}

			// The count is the raw SelectedCount, so heading and text rows are included. It can
			// therefore be larger than the number of rows that were summed.
			this.lblSelectedCount.Text	= string.Format(Localization.Dictionary.MovementInfo, this.Grid.SelectedCount.ToString());
			this.lblSelectedCount.Visible = true;

			// VAT payers get two labels, with and without VAT. Otherwise only lblTotal is filled,
			// with the Suma caption and the without-VAT sum, and lblTotalWithVat is not touched
			// here.
			if (BaseObject.BaseApplication.CurrentFirma.PlatceDPH) {
				// The format is NumberFormatPrefix followed by "0.00", which rounds to two
				// decimals. For example, 1234.5 is written as 1234.50 after the prefix.
				this.lblTotalWithVat.Text		= string.Format(Localization.Dictionary.SumaSDPH, decCelkemSDPH.ToString(valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00"));
				this.lblTotalWithVat.Visible	= true;

				this.lblTotal.Text		= string.Format(Localization.Dictionary.SumaBezDPH, decCelkemBezDPH.ToString(valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00"));
				this.lblTotal.Visible	= true;
			}
			else {
				this.lblTotal.Text		= string.Format(Localization.Dictionary.Suma, decCelkemBezDPH.ToString(valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00"));
				this.lblTotal.Visible	= true;
			}

			// The own totals are written only for users with AllowNakupniCena. For other users
			// these two labels are left as they were.
			if (BaseObject.BaseApplication.CurrentUser.AllowNakupniCena) {
				this.lblOwnTotal.Text		= string.Format(Localization.Dictionary.CelkemMoje, decCelkemMoje.ToString(valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00"));
				this.lblOwnTotal.Visible	= true;

				this.lblOwnRemaining.Text		= string.Format(Localization.Dictionary.ZXbyvaCelkemMoje, decZbyvaCelkemMoje.ToString(valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00"));
				this.lblOwnRemaining.Visible	= true;

				// The background of the remaining label follows the sign of the sum: gray for
				// exactly 0, green for positive values and red for negative ones. For example,
				// -12.00 is shown in red.
				if (decZbyvaCelkemMoje == 0)
					this.lblOwnRemaining.BackColor = Color.Gray;
				else if (decZbyvaCelkemMoje > 0)
					this.lblOwnRemaining.BackColor = Color.FromArgb(0, 145, 72);
				else
					this.lblOwnRemaining.BackColor = Color.FromArgb(187, 0, 0);
			}
		}
		else {
			// With nothing selected, all five labels are hidden, whatever the VAT and
			// purchase-price settings are.
			this.lblSelectedCount.Visible	= false;
			this.lblTotalWithVat.Visible	= false;
			this.lblTotal.Visible	= false;
			this.lblOwnTotal.Visible	= false;
			this.lblOwnRemaining.Visible	= false;
		}
	}

	#region Overridables

	/// <summary>
	/// Nastaví přístupnost rozšířené karty dokladu
	/// </summary>
	public void UpdateExtendedCardVisibility() {
		// The text-insert button is visible only when the current document has
		// RozsirenaKartaDokladu set. The button must already exist, so this runs after
		// InitializeLayout has created it.
		this.btnInsertText.Visible = ((DocumentItemsEditor)BaseObject).CurrentBaseDoklad.RozsirenaKartaDokladu;
	}

	/// <summary>
	/// Nadefinuje parametry dalších prvků na formuláři (podadresář, odkazující se na Detail, apod.)
	/// </summary>
	/// <returns>
	/// Informaci o tom, zda inicializace proběhla úspěšně či nikoliv
	/// </returns>
	protected override bool InitializeLayout() {
		// If the base layout fails, the method returns false before any label, button or column is
		// added.
		if (!base.InitializeLayout())
			return false;

		// Vložení sumačních prvků
		ToolStripLabel infoCelkem = new ToolStripLabel(Localization.Dictionary.Celkem);
		// This is a static caption placed ahead of the summary labels. Items are appended to
		// InfoStatusStrip in this order: caption, count, with-VAT total, total, own total, own
		// remaining.
		infoCelkem.ForeColor	= Color.SteelBlue;
		infoCelkem.Font			= new Font(infoCelkem.Font, FontStyle.Bold);
		infoCelkem.Image		= ImageResources.GetBitmapResource12();

		((DocumentItemsEditor)BaseObject).InfoStatusStrip.Items.Add(infoCelkem);

		// The summary labels are created here, not in InitializeComponent. Until this point the
		// fields are null, so RefreshSummary cannot run before InitializeLayout.
		this.lblSelectedCount = new ToolStripLabel();

		((DocumentItemsEditor)BaseObject).InfoStatusStrip.Items.Add(this.lblSelectedCount);

		// The count label keeps this gray background; only lblOwnRemaining changes color later, in
		// RefreshSummary.
		this.lblSelectedCount.BackColor	= Color.Gray;
		this.lblSelectedCount.ForeColor	= Color.White;

		this.lblTotalWithVat = new ToolStripLabel();

		((DocumentItemsEditor)BaseObject).InfoStatusStrip.Items.Add(this.lblTotalWithVat);

		this.lblTotalWithVat.BackColor	= Color.SteelBlue;
		this.lblTotalWithVat.ForeColor	= Color.White;

		this.lblTotal = new ToolStripLabel();

		((DocumentItemsEditor)BaseObject).InfoStatusStrip.Items.Add(this.lblTotal);

		this.lblTotal.BackColor	= Color.FromArgb(117, 164, 202);
		this.lblTotal.ForeColor	= Color.White;

		this.lblOwnTotal = new ToolStripLabel();

		((DocumentItemsEditor)BaseObject).InfoStatusStrip.Items.Add(this.lblOwnTotal);

		this.lblOwnTotal.BackColor	= Color.FromArgb(202, 156, 0);
		this.lblOwnTotal.ForeColor	= Color.White;

		this.lblOwnRemaining = new ToolStripLabel();
		
		((DocumentItemsEditor)BaseObject).InfoStatusStrip.Items.Add(this.lblOwnRemaining);

		// Gray here matches the zero case in RefreshSummary. RefreshSummary recolors the label on
		// every refresh once the user may see purchase prices.
		this.lblOwnRemaining.BackColor	= Color.Gray;
		this.lblOwnRemaining.ForeColor	= Color.White;


		// Aktivní doklad
		this.FirstButton.Text				= Localization.Dictionary.MnozstvíACenySePřevezmouZAktivníhoDokladu;
		
		// The tooltip is cleared and AutoToolTip is turned off, so hovering over FirstButton shows
		// no tooltip next to its long text.
		this.FirstButton.ToolTipText		= "";
		this.FirstButton.AutoToolTip		= false;

		// Vložení položek z ceníku
		this.btnInsertItems = new ToolStripButton();
		this.btnInsertItems.Text				= Localization.Dictionary.DuplikujPoložkyVDokladu;
		this.btnInsertItems.DisplayStyle		= ToolStripItemDisplayStyle.ImageAndText;
		this.btnInsertItems.AutoToolTip		= false;
		this.btnInsertItems.Image				= ImageResources.GetBitmapResource22();
		this.btnInsertItems.Click += this.OnInsertItemsClick;

		// Each new button is inserted right after the one before it, found through IndexOf. The
		// order is therefore FirstButton, insert items, insert heading, insert text, separator.
		// Each insertion depends on the previous item already being in ToolBar.
		this.ToolBar.Items.Insert(this.ToolBar.Items.IndexOf(this.FirstButton) + 1, this.btnInsertItems);

		// Vložit nadpis
		this.btnInsertHeading = new ToolStripButton();
		this.btnInsertHeading.Text				= Localization.Dictionary.VložitNadpisDoPopisnéČástiDokladu;
		this.btnInsertHeading.DisplayStyle		= ToolStripItemDisplayStyle.ImageAndText;
		this.btnInsertHeading.AutoToolTip		= false;
		this.btnInsertHeading.Image				= ImageResources.GetBitmapResource24();
		this.btnInsertHeading.Click += this.OnInsertHeadingClick;

		// IndexOf(btnInsertItems) is only valid after the previous Insert has placed that button.
		this.ToolBar.Items.Insert(this.ToolBar.Items.IndexOf(this.btnInsertItems) + 1, this.btnInsertHeading);

		// Vložit text
		this.btnInsertText = new ToolStripButton();
		this.btnInsertText.Text				= Localization.Dictionary.VložitTextDoPopisnéČástiDokladu;
		this.btnInsertText.DisplayStyle		= ToolStripItemDisplayStyle.ImageAndText;
		this.btnInsertText.AutoToolTip		= false;
		this.btnInsertText.Image				= ImageResources.GetBitmapResource23();
		this.btnInsertText.Click += this.OnInsertTextClick;
			
		this.ToolBar.Items.Insert(this.ToolBar.Items.IndexOf(this.btnInsertHeading) + 1, this.btnInsertText);

		// Oddělovač
		ToolStripSeparator separatorDuplicate = new ToolStripSeparator();

		// The separator closes the group of three insert buttons added above.
		this.ToolBar.Items.Insert(this.ToolBar.Items.IndexOf(this.btnInsertText) + 1, separatorDuplicate);

		// ThirdButton is switched to show its image and its text, like the new insert buttons.
		this.ThirdButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		this.ThirdButton.AutoToolTip = false;

		ToolStripSeparator separatorExpandCollapse = new ToolStripSeparator();

		// A separator is placed directly after the existing FourthButton.
		this.ToolBar.Items.Insert(this.ToolBar.Items.IndexOf(this.FourthButton) + 1, separatorExpandCollapse);

		// Zámek
		this.ddbLock = new ToolStripDropDownButton();
		this.ddbLock.Text				= Localization.Dictionary.Zámek;
		this.ddbLock.DisplayStyle		= ToolStripItemDisplayStyle.Image;
		this.ddbLock.Image				= ImageResources.GetBitmapResource32();
		// The drop-down is opened from MouseUp through OnMassChangeMouseUp, which calls
		// ShowDropDown.
		this.ddbLock.MouseUp += this.OnMassChangeMouseUp;

		// Add appends at the end, so the lock, agenda-record and move buttons follow all the
		// inserted items in that order.
		this.ToolBar.Items.Add(this.ddbLock);

		this.miSetLock = new ToolStripMenuItem();
		this.miSetLock.Text				= Localization.Dictionary.doNastaveniZamkuŘadku;
		this.miSetLock.Click += this.OnSetLockClick;

		this.ddbLock.DropDownItems.Add(this.miSetLock);

		this.miRemoveLock = new ToolStripMenuItem();
		this.miRemoveLock.Text				= Localization.Dictionary.doZrušeníZamkuŘadku;
		this.miRemoveLock.Click += this.OnRemoveLockClick;

		this.ddbLock.DropDownItems.Add(this.miRemoveLock);
			
		// Agendový záznam
		this.btnAgendaRecord = new ToolStripButton();
		this.btnAgendaRecord.Text				= Localization.Dictionary.Focus;
		this.btnAgendaRecord.ToolTipText		= Localization.Dictionary.DoDetailuKartyDokladuSVybranouZáložkou;
		this.btnAgendaRecord.DisplayStyle		= ToolStripItemDisplayStyle.Text;
		this.btnAgendaRecord.Click += this.OnAgendaRecordClick;

		this.ToolBar.Items.Add(this.btnAgendaRecord);

		// Posun položky
		this.btnMoveUp = new ToolStripButton();
		this.btnMoveUp.Text				= Localization.Dictionary.KopírovatŘádkyDoJinéhoDokladu;
		this.btnMoveUp.DisplayStyle		= ToolStripItemDisplayStyle.Image;
		this.btnMoveUp.Image				= ImageResources.GetBitmapResource09();
		this.btnMoveUp.Click += this.OnMoveUpClick;

		this.ToolBar.Items.Add(this.btnMoveUp);

		// Posun položky opačným směrem
		this.btnMoveDown = new ToolStripButton();
		this.btnMoveDown.Text				= Localization.Dictionary.PřevédiNaSkladovouKartu;
		this.btnMoveDown.DisplayStyle		= ToolStripItemDisplayStyle.Image;
		this.btnMoveDown.Image				= ImageResources.GetBitmapResource08();
		this.btnMoveDown.Click += this.OnMoveDownClick;

		this.ToolBar.Items.Add(this.btnMoveDown);

		// The permission is read once and reused both for adding the purchase-price columns and
		// for their highlighting below.
		bool boolAllowNakupniCena = ((DocumentItemsEditor)BaseObject).BaseApplication.CurrentUser.AllowNakupniCena;


		// Grid
		this.Grid.SetTitle(Localization.Dictionary.foundOffer);

		// Ikona typu položky
		GridColumn colLocked = this.Grid.AddColumn("", Localization.Dictionary.shortcutLocked, true, 16);

		// The three 16-pixel icon columns are fixed on the left, cannot be focused and cannot be
		// resized. The first uses the empty field name, which OnCustomDrawCell checks to draw the
		// item-type icon.
		colLocked.Fixed = FixedStyle.Left;
		colLocked.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		colLocked.OptionsColumn.AllowFocus	= false;
		colLocked.OptionsColumn.AllowSize	= false;

		// Poznámka a příznak objektu
		GridColumn colCard = this.Grid.AddColumn(Localization.Dictionary.PoznámkaKpoložce, Localization.Dictionary.shortcutLocked, true, 16);

		// This column's field name is the localized PoznámkaKpoložce string. OnCustomDrawCell
		// compares against that same string to draw the note and object-flag icons.
		colCard.Fixed = FixedStyle.Left;
		colCard.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		colCard.OptionsColumn.AllowFocus	= false;
		colCard.OptionsColumn.AllowSize		= false;

		// Detail kalkulace
		GridColumn colIcon = this.Grid.AddColumn(Localization.Dictionary.Detail, Localization.Dictionary.shortcutLocked, true, 16);

		// This column's field name is the localized Detail string. OnCustomDrawCell matches it to
		// draw the calculation-detail icon.
		colIcon.Fixed = FixedStyle.Left;
		colIcon.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		colIcon.OptionsColumn.AllowFocus	= false;
		colIcon.OptionsColumn.AllowSize		= false;

		// Pořadí
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.Poradi, Localization.Dictionary.Focus, true, 55);

		// Položka
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.PopisPolozky, Localization.Dictionary.namePlural, true, 300);
		// Odkaz na cenový rozpad
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.VychoziObjekt_ID, ObjRalsalioPopPolozkaColumnNames.VychoziObjekt_ID, false, 300);
		// Výchozí entita
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.VychoziObjekt_Entita, ObjRalsalioPopPolozkaColumnNames.VychoziObjekt_Entita, false, 300);
		// Nadřazená položka kalkulace
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.NadrazenaPolozkaKalkulace_ID, ObjRalsalioPopPolozkaColumnNames.NadrazenaPolozkaKalkulace_ID, false, 300);

		// Skupina výrobků
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.SkupinaVyrobku_ID, ObjRalsalioPopPolozkaColumnNames.SkupinaVyrobku_ID, true, 160);
		// Původní poznámka
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.PopisPolozkyZCeniku, ObjRalsalioPopPolozkaColumnNames.PopisPolozkyZCeniku, false, 160);
		// Měrná jednotka
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.MJ_ID, ObjRalsalioPopPolozkaColumnNames.MJ_ID, false, 160);
		// Nákup - skladba
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.NakupSkladba, ObjRalsalioPopPolozkaColumnNames.NakupSkladba, false, 160);
		// CDP
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.CDP_ID, ObjRalsalioPopPolozkaColumnNames.CDP_ID, false, 100);
		// Typ sazby
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.TypSazby_ID, ObjRalsalioPopPolozkaColumnNames.TypSazby_ID, false, 160);
		// VTP
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.VTP_ID, ObjRalsalioPopPolozkaColumnNames.VTP_ID, false, 160);

		// Množství
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.PocetMJ, Localization.Dictionary.shortcutQuantity, true, 90, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
		// Zbývá
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.ZbyvaMJ, Localization.Dictionary.shortcutRemainQuantity, true, 50);
			
		// Ceny s DPH
		if (BaseObject.BaseApplication.CurrentFirma.PlatceDPH) {
			// Cena za 1 SDPH
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.CenaSDPH, Localization.Dictionary.CenaZaJednotkuMJSDPH, true, 100, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
			// Celkem s DPH
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.CelkemSDPH, Localization.Dictionary.ShortcutRemainCenaSDPH, false, 100, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
			// Zbývá celkem moje
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.ZbyvaCelkemMojeSDPH, Localization.Dictionary.shortcutRemainTotalPurchaseWOVAT, false, 55, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
		}

		// Cena po slevě
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.CenaPoSleveMJ, Localization.Dictionary.CenaBezDPH, true, 55, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");

		// Objednané množství
		if (((DocumentItemsEditor)BaseObject).CurrentBaseDoklad.TypDokladu == valdatra.ObjRalsalioPopDokladTypeEnum.Objednavka) {
			// The ordered-quantity column exists only on documents of type Objednavka.
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.ObjednanoMJ, Localization.Dictionary.shortcutOrderedQuantity, true, 90, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
		}

		// Nákup
		if (boolAllowNakupniCena) {
			// All purchase-price columns, including ZbyvaCelkemMoje and Rozdil, are added only for
			// users with AllowNakupniCena. The highlighting block below depends on them existing.
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.NakupniCenaMJ, Localization.Dictionary.CenaMJAutocena, true, 95, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.AltCenaMJ, Localization.Dictionary.AltCena, false, 55, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.AutoCenaMJ, Localization.Dictionary.shortcutCostUnit, true, 100, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.CelkemMojeSDPH, Localization.Dictionary.shortcutIndividualLossPlural, false, 100, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.Rozdil, Localization.Dictionary.CenaBezDPHMoje, false, 100, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.ZbyvaCelkemMoje, Localization.Dictionary.ShortcutRemainTotalPurchase, true, 100, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
		}

		// Cena bez DPH a celkem
		if (BaseObject.BaseApplication.CurrentFirma.PlatceDPH) {
			// CenaBezDPH and CelkemBezDPH are added in both branches, only with different captions
			// and flags. Code that looks these columns up later can therefore rely on them.
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.CenaBezDPH, Localization.Dictionary.CelkemSDPH, false, 100, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.CelkemBezDPH, Localization.Dictionary.CelkemBezDPH, false, 100, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
		}
		else {
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.CenaBezDPH, Localization.Dictionary.CenaZaJednotku, true, 100, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
			this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.CelkemBezDPH, Localization.Dictionary.CelkemCena, true, 100, valdatra.ObjStatickaTabulka.NumberFormatPrefix + "0.00");
		}

		// Datum
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.DatumDodani, Localization.Dictionary.ExpectationDate, false, 300);
		// VIN
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.VIN_ID, Localization.Dictionary.VehicleRegisterNumber, false, 100);
		// Koeficient kalkulace
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.KoeficientKalkulace, Localization.Dictionary.CalculationCoefficient, false, 100);
		// Cenový propočet
		this.Grid.AddColumn(ObjRalsalioPopPolozkaColumnNames.DetailKalkulace_ID, Localization.Dictionary.PriceCalculation, false, 300);

		// Zvýraznění
		if (BaseObject.BaseApplication.CurrentFirma.PlatceDPH)
			this.Grid.MainView.Columns[ObjRalsalioPopPolozkaColumnNames.CenaSDPH].AppearanceCell.BackColor = Color.FromArgb(198, 217, 232);

		// This lookup has no guard because CenaBezDPH is added in both VAT branches. CenaSDPH
		// exists only for VAT payers, which is why the line above is guarded.
		this.Grid.MainView.Columns[ObjRalsalioPopPolozkaColumnNames.CenaBezDPH].AppearanceCell.BackColor = Color.FromArgb(226, 236, 243);

		if (boolAllowNakupniCena) {
			// Columns[name] needs the column to exist. These two columns are added only under the
			// same AllowNakupniCena condition.
			this.Grid.MainView.Columns[ObjRalsalioPopPolozkaColumnNames.AutoCenaMJ].AppearanceCell.BackColor = Color.FromArgb(255, 233, 155);
			this.Grid.MainView.Columns[ObjRalsalioPopPolozkaColumnNames.ZbyvaCelkemMoje].AppearanceCell.BackColor	= Color.FromArgb(240, 240, 240);
		}

		// Zobrazení dat
		this.Grid.GridControl.DataSource = BaseObject.InnerObjectDataTable;

		// Sumace
		this.Grid.SubscribeSelectionChanged(new EventHandler(this.OnGridSelectionChanged));

		// Overrides
		this.Grid.MainView.CustomDrawCell += this.OnCustomDrawCell;
		// This runs here because btnInsertText was created earlier in this method.
		this.UpdateExtendedCardVisibility();
		// The sort by Poradi ascending is saved. The loop below then turns off user sorting on
		// every column, so the grid keeps the Poradi order.
		this.SaveColumnSort(ObjRalsalioPopPolozkaColumnNames.Poradi, ColumnSortOrder.Ascending);

		foreach (GridColumn column in this.Grid.MainView.Columns) {
			column.OptionsColumn.AllowSort = DefaultBoolean.False;
		}

		// Button states are refreshed last, once the agenda-record, move and lock controls all
		// exist.
		this.UpdateButtonStates();

		return true;
	}

	/// <summary>
	/// Otevře nabídku zámku
	/// </summary>
	/// <param name="sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="e">Parametry události.</param>
	protected void OnMassChangeMouseUp(object sender, MouseEventArgs e) {
		// Opens the lock menu on mouse release. The menu items then call ChangeLock with true to
		// set a lock or false to remove it.
		this.ddbLock.ShowDropDown();
	}

	/// <summary>
	/// Výstupní událost - Nastavení zámku
	/// </summary>
	/// <param name="sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="e">Parametry události.</param>
	private void OnSetLockClick(object sender, EventArgs e) {
		// Passing true sets the lock.
		this.ChangeLock(true);
	}

	/// <summary>
	/// Výstupní událost - Zrušení zámku
	/// </summary>
	/// <param name="sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="e">Parametry události.</param>
	private void OnRemoveLockClick(object sender, EventArgs e) {
		// Passing false removes the lock.
		this.ChangeLock(false);
	}

	/// <summary>
	/// Rozhodne o zámku na všechny položky v aktivním dokladu
	/// </summary>
	/// <param name="typeOfLock">true = dát zámek, false = strhnout zámek</param>
	private void ChangeLock(bool typeOfLock) {
		// boolState tells ApplyMassChange whether the grid has a selection. The two out values
		// report whether there is a protocol text to show and what that text is.
		bool boolState				= (this.Grid.SelectedCount > 0);
		bool boolName				= false;
		string strNewName			= string.Empty;
		this.Cursor					= Cursors.WaitCursor;

		// On failure the cursor is reset before the editor's ErrorMessage is shown, and the method
		// returns without opening a protocol.
		if (!((DocumentItemsEditor)BaseObject).ApplyMassChange(ObjRalsalioPopPolozkaMassChangesTypeEnum.NastaveniZruseniZamku, typeOfLock, null, boolState, out boolName, out strNewName, false)) {
			this.Cursor = Cursors.Default;
			((DocumentItemsEditor)BaseObject).BaseApplication.ShowError(((DocumentItemsEditor)BaseObject).ErrorMessage);
			return;
		}

		this.Cursor = Cursors.Default;

		// When ApplyMassChange sets boolName, the returned strNewName is shown in a
		// ProtocolDialog. The using block disposes the dialog afterwards.
		if (boolName) {
			using (ProtocolDialog fsMess = new ProtocolDialog(((DocumentItemsEditor)BaseObject).BaseApplication))
				fsMess.EditProtocol(strNewName);
		}
	}

	/// <summary>
	/// Nastavení a povolení prvků na formuláři
	/// </summary>
	protected override void UpdateButtonStates() {
		// The base class runs first so that SecondButton.Enabled is up to date. The four controls
		// below copy its state.
		base.UpdateButtonStates();

		this.btnAgendaRecord.Enabled = this.SecondButton.Enabled;
		this.btnMoveUp.Enabled = this.SecondButton.Enabled;
		this.btnMoveDown.Enabled = this.SecondButton.Enabled;
		this.ddbLock.Enabled = this.SecondButton.Enabled;

		// With items, the grid is shown and any help control is hidden. Without items, the grid is
		// hidden and the help control is shown in its place.
		if (((DocumentItemsEditor)BaseObject).HasItems) {
			if (this.helpControl != null)
				this.helpControl.Visible = false;

			this.Grid.Visible = true;
		}
		else {
			// The help control is created only once, docked to fill ContentPanel. Its text is set
			// from TypDokladu and RozsirenaKartaDokladu only at creation, so later calls do not
			// update that text.
			if (this.helpControl == null) {
				this.helpControl = new DocumentTypeHelpControl();

				this.helpControl.SetHelpText(((DocumentItemsEditor)BaseObject).CurrentBaseDoklad.TypDokladu, ((DocumentItemsEditor)BaseObject).CurrentBaseDoklad.RozsirenaKartaDokladu);

				this.ContentPanel.Controls.Add(this.helpControl);

				this.helpControl.Dock = DockStyle.Fill;
			}

			this.Grid.Visible = false;
			this.helpControl.Visible = true;
		}
	}

	#endregion

	/// <summary>
	/// Výstupní událost - Formátování při kreslení buňky (obarvení, apod.).
	/// </summary>
	/// <param name="sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="e">Parametry odeslané s událostí.</param>
	private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
		// An index of -1 means no icon to draw, and the grid's normal painting continues.
		int index = -1;

		#region Ikona
		// Vzhled ikon
		if (e.Column.FieldName == "") {
			// In the icon column, Cenikova draws image 0, Nadpisova image 4 and Textova image 5.
			// Any other type, such as Volna, leaves index at -1, so nothing is drawn there.
			switch ((ObjRalsalioPopPolozkaTypeEnum)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.Typ_ID]) {
				case valdatra.ObjRalsalioPopPolozkaTypeEnum.Cenikova:
					index = 0;
					break;
				case valdatra.ObjRalsalioPopPolozkaTypeEnum.Nadpisova:
					index = 4;
					break;
				case valdatra.ObjRalsalioPopPolozkaTypeEnum.Textova:
					index = 5;
					break;
			}

			if (index != -1) {
				Point pt = e.Bounds.Location;
				// Setting Handled after drawing the image stops the grid's own painting of this
				// cell.
				this.imageList.Draw(e.Graphics, pt, index);

				e.Handled = true;
			}
		}
		// Poznámka a příznak objektu
		else if (e.Column.FieldName == Localization.Dictionary.PoznámkaKpoložce) {
			index = -1;

			// The note icon takes precedence: a row with both Poznamka and PriznakObjektu set
			// shows image 1, not image 2.
			if ((bool)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.Poznamka]) {
				index = 1;
			}
			else if ((bool)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.PriznakObjektu]) {
				index = 2;
			}

			if (index != -1) {
				Point pt = e.Bounds.Location;
				this.imageList.Draw(e.Graphics, pt, index);

				e.Handled = true;
			}
		}
		// Detail kalkulace
		else if (e.Column.FieldName == Localization.Dictionary.Detail) {
			index = -1;

			// Image 3 is drawn only when Detail_Dodavatelska_kalkulace_zobrazit is true.
			if ((bool)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.Detail_Dodavatelska_kalkulace_zobrazit]) {
				index = 3;
			}

			if (index != -1) {
				Point pt = e.Bounds.Location;
				this.imageList.Draw(e.Graphics, pt, index);

				e.Handled = true;
			}
		}
		#endregion

		// On heading and text rows, every value column shows empty text. Only the description, the
		// order number and the three icon columns keep their content. For example, a heading row's
		// CenaBezDPH cell is painted blank.
		if ((ObjRalsalioPopPolozkaTypeEnum)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.Typ_ID] == valdatra.ObjRalsalioPopPolozkaTypeEnum.Nadpisova ||
			(ObjRalsalioPopPolozkaTypeEnum)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.Typ_ID] == valdatra.ObjRalsalioPopPolozkaTypeEnum.Textova) {
			if (e.Column.FieldName == ObjRalsalioPopPolozkaColumnNames.PopisPolozky ||
				e.Column.FieldName == ObjRalsalioPopPolozkaColumnNames.Poradi ||
				e.Column.FieldName == "" ||
				e.Column.FieldName == Localization.Dictionary.PoznámkaKpoložce ||
				e.Column.FieldName == Localization.Dictionary.Detail) {
				if (e.Column.FieldName == ObjRalsalioPopPolozkaColumnNames.PopisPolozky &&
					(ObjRalsalioPopPolozkaTypeEnum)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.Typ_ID] == valdatra.ObjRalsalioPopPolozkaTypeEnum.Nadpisova) {
					// Only headings get a bold description; text rows keep the normal font.
					e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
				}
			} else {
				e.DisplayText = string.Empty;
			}
		}

		// The color assignments below run one after another, so the last matching one wins. A row
		// with both Poznamka and PriznakObjektu set is painted fuchsia, not orange-red.
		if ((bool)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.Poznamka]) {
			e.Appearance.ForeColor = Color.OrangeRed;
		}

		if ((bool)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.PriznakObjektu]) {
			e.Appearance.ForeColor = Color.Fuchsia;
		}

		// Rows with CDPUkazVDetailu set are painted in italics. This can be combined with the bold
		// heading font.
		if ((bool)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.CDPUkazVDetailu]) {
			e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
		}

		// Rozdíl mezi nákupem a prodejem (kladný zeleně, jinak červeně)
		if (e.Column.FieldName == ObjRalsalioPopPolozkaColumnNames.ZbyvaCelkemMoje || e.Column.FieldName == ObjRalsalioPopPolozkaColumnNames.Rozdil) {
			// Both columns are colored by the Rozdil value, not by their own values. Rozdil 5.00
			// gives green, while 0 or -3.00 gives red. This overrides the note and flag colors for
			// these two columns.
			if ((decimal)this.Grid.MainView.GetDataRow(e.RowHandle)[ObjRalsalioPopPolozkaColumnNames.Rozdil] > 0) {
				e.Appearance.ForeColor = Color.Green;
			}
			else {
				e.Appearance.ForeColor = Color.Red;
			}
		}
	}

	/// <summary>
	/// Výstupní událost - Při změně výběru v gridu aktualizuje sumaci.
	/// </summary>
	/// <param name="p_PId_Sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="p_EventData">Parametry odeslané s událostí.</param>
	private void OnGridSelectionChanged(object p_PId_Sender, EventArgs p_EventData) {
		// Any change of grid selection recomputes the status-strip summary.
		this.RefreshSummary();
	}

	/// <summary>
	/// Vloží novou volnou položku.
	/// </summary>
	protected override void FocusGrid() {
		// This override adds a new free item (Volna) with the value 1. It ignores the returned
		// item and the success flag.
		this.Cursor = Cursors.WaitCursor;
		base.FocusGrid();
		// Vložení volné položky
		decimal vzorecme = 1;
		bool bolniecojakosaposralo;
		OfferItem z;
		((DocumentItemsEditor)this.BaseObject).AddItemOfType(ObjRalsalioPopPolozkaTypeEnum.Volna, vzorecme, true, out z, out bolniecojakosaposralo, string.Empty, 1);
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Výstupní událost - Vložení položek z ceníku.
	/// </summary>
	/// <param name="p_PId_Sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="p_EventData">Parametry odeslané s událostí.</param>
	private void OnInsertItemsClick(object p_PId_Sender, EventArgs p_EventData) {
		this.InsertItemsFromPriceList();
	}

	/// <summary>
	/// Otevře ceník a vybrané položky vloží do popisné části dokladu
	/// </summary>
	private void InsertItemsFromPriceList() {
		// When CheckSearchNotActive returns false, nothing happens and the cursor is left
		// unchanged.
		if (!((DocumentItemsEditor)this.BaseObject).CheckSearchNotActive(true))
			return;

		this.Cursor = Cursors.WaitCursor;

		PriceListModule fsAnotherDoc	= new PriceListModule(this.BaseObject.BaseApplication);

		try {
			// The OK caption depends on the document type. Other types keep the price list
			// module's default caption.
			switch (((DocumentItemsEditor)this.BaseObject).CurrentBaseDoklad.TypDokladu) {
				case ObjRalsalioPopDokladTypeEnum.Poptavka:
					fsAnotherDoc.OtherOKButtonCaption = Localization.Dictionary.VložitJakoPopisnouČástPoptávky;
					break;
				case ObjRalsalioPopDokladTypeEnum.Nabidka:
					fsAnotherDoc.OtherOKButtonCaption = Localization.Dictionary.VložitJakoPopisnouČástNabídky;
					break;
				case ObjRalsalioPopDokladTypeEnum.Objednavka:
					fsAnotherDoc.OtherOKButtonCaption = Localization.Dictionary.VložitJakoPopisnouČástObjednávky;
					break;
			}

			fsAnotherDoc.OtherCancelButtonCaption = Localization.Dictionary.cancelButtonCaption;

			// Pressing OK calls AddSelectedItems with the identifiers of the chosen price-list
			// rows.
			fsAnotherDoc.ExecuteOKClick = new ObjectListForm.OkClickHandler(this.AddSelectedItems);

			fsAnotherDoc.ShowDefaultEditDialog();
		}
		finally {
			// The module is disposed in finally even if the dialog throws. The cursor reset after
			// it sits outside the finally block.
			fsAnotherDoc.Dispose();
		}

		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Výstupní událost - Vložit nadpis někam do dokladu (do popisné části dokladu)
	/// </summary>
	/// <param name="p_PId_Sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="p_EventData">Parametry události.</param>
	private void OnInsertHeadingClick(object p_PId_Sender, EventArgs p_EventData) {
		// Forwards the button click to InsertHeading.
		InsertHeading();
	}

	/// <summary>
	/// Vložení řádku nadpisu
	/// </summary>
	private void InsertHeading() {
		this.Cursor = Cursors.WaitCursor;

		// This calls the base FocusGrid directly, skipping this class's override, which would also
		// insert a Volna item.
		base.FocusGrid();

		bool boolAllRight;
		OfferItem indoklad;

		((DocumentItemsEditor)this.BaseObject).AddItemOfType(ObjRalsalioPopPolozkaTypeEnum.Nadpisova, 1, true, out indoklad, out boolAllRight, string.Empty, 1);

		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Výstupní událost - Vložit text někam do dokladu( do popisné části dokladu )
	/// </summary>
	/// <param name="p_PId_Sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="p_EventData">Parametry události.</param>
	private void OnInsertTextClick(object p_PId_Sender, EventArgs p_EventData) {
		// Forwards the button click to InsertText.
		InsertText();
	}

	/// <summary>
	/// Vložení řádku textu
	/// </summary>
	private void InsertText() {
		this.Cursor = Cursors.WaitCursor;

		// As in InsertHeading, the base FocusGrid is called so that no extra free item is
		// inserted.
		base.FocusGrid();

		bool boolAllRight;
		OfferItem indoklad;

		((DocumentItemsEditor)this.BaseObject).AddItemOfType(ObjRalsalioPopPolozkaTypeEnum.Textova, 1, true, out indoklad, out boolAllRight, string.Empty, 1);

		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Výstupní událost - Agendový záznam k aktivní položce
	/// </summary>
	/// <param name="sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="e">Parametry události.</param>
	private void OnAgendaRecordClick(object sender, EventArgs e) {
		// Forwards the button click to OpenAgendaRecord.
		this.OpenAgendaRecord();
	}

	/// <summary>
	/// Vytvoří agendový záznam z aktivní položky a otevře jej k editaci
	/// </summary>
	private void OpenAgendaRecord() {
		AgendaRecord[] poleRadkuSPolozky;

		if (!((DocumentItemsEditor)this.BaseObject).CheckSearchNotActive(true))
			return;

		this.Cursor = Cursors.WaitCursor;

		// A new AgendaRecord is filled from the focused row of MainGrid, so a focused row must
		// exist. Poradi, PopisPolozky and the view's RowCount (as MaxCount) are copied into it.
		AgendaRecord newPolozka = new AgendaRecord(((DocumentItemsEditor)this.BaseObject).BaseApplication);

		try {
			newPolozka.IsInnerObject = true;

			// CreateDataRow receives an array holding just the new record, to build its own inner
			// data row.
			poleRadkuSPolozky = new [] { newPolozka };

			newPolozka.InnerObjectDataRow			= newPolozka.CreateDataRow(poleRadkuSPolozky);
			newPolozka.Poradi						= (int)((DocumentItemsEditor)this.BaseObject).MainGrid.GetFocusedDataRow()[ObjRalsalioPopPolozkaColumnNames.Poradi];
			newPolozka.PopisPolozky					= ((DocumentItemsEditor)this.BaseObject).MainGrid.GetFocusedDataRow()[ObjRalsalioPopPolozkaColumnNames.PopisPolozky].ToString();
			newPolozka.MaxCount						= ((DocumentItemsEditor)this.BaseObject).MainGrid.MainView.RowCount;

			// Only after a confirmed edit is the document refocused, to the record's possibly
			// changed Poradi. The record is disposed in every case.
			if (newPolozka.Edit(newPolozka.Id)) {
				// Nastavení pozice na doklad
				((DocumentItemsEditor)this.BaseObject).SetFocusedPosition(newPolozka.Poradi);
			}
		}
		finally {
			newPolozka.Dispose();
		}

		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Výstupní událost - Posun aktivní položky
	/// </summary>
	/// <param name="sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="e">Parametry události.</param>
	private void OnMoveUpClick(object sender, EventArgs e) {
		// Forwards the button click to MoveItemUp.
		this.MoveItemUp();
	}

	/// <summary>
	/// Posune aktivní položku
	/// </summary>
	private void MoveItemUp() {
		// MoveItemUp passes true and MoveItemDown passes false to MoveFocusedItem. Both do nothing
		// while a search is active.
		if (!((DocumentItemsEditor)this.BaseObject).CheckSearchNotActive(true))
			return;

		((DocumentItemsEditor)this.BaseObject).MoveFocusedItem(true);
	}

	/// <summary>
	/// Výstupní událost - Posun aktivní položky opačným směrem
	/// </summary>
	/// <param name="sender">Objekt, ze kterého událost vychází.</param>
	/// <param name="e">Parametry události.</param>
	private void OnMoveDownClick(object sender, EventArgs e) {
		// Forwards the button click to MoveItemDown.
		this.MoveItemDown();
	}

	/// <summary>
	/// Posune aktivní položku opačným směrem
	/// </summary>
	private void MoveItemDown() {
		if (!((DocumentItemsEditor)this.BaseObject).CheckSearchNotActive(true))
			return;

		((DocumentItemsEditor)this.BaseObject).MoveFocusedItem(false);
	}

	/// <summary>
	/// Vloží vybrané položky ceníku do dokladu
	/// </summary>
	/// <param name="p_Ids_OK">Identifikátory vybraných položek.</param>
	private bool AddSelectedItems(System.Collections.Generic.List<Guid> p_Ids_OK) {
		// Each chosen price-list item is added separately with quantity 1. A failure shows the
		// editor's error and moves on to the next id. For example, with three ids where the second
		// fails, one error appears and two items are added.
		foreach (Guid id in p_Ids_OK) {
			OfferItem indoklad;
			bool success;

			if (!((DocumentItemsEditor)this.BaseObject).AddCatalogItem(id, 1, true, out indoklad, out success, Guid.Empty, true, true, 1, false, 1)) {
				((DocumentItemsEditor)this.BaseObject).BaseApplication.ShowError(((DocumentItemsEditor)this.BaseObject).ErrorMessage);
			}
		}

		// The result is true regardless of individual failures, so the price-list dialog treats
		// the OK action as done.
		return true;
	}

	/// <summary>
	/// Úprava aktivní položky.
	/// </summary>
	protected override void SelectGrid() {
		// Edits the focused row in place. Only when Edit returns true are the object's values
		// written back into the same DataRow, the row refocused by Id, the child quantities
		// updated and the totals recomputed.
		this.Cursor = Cursors.WaitCursor;

		base.SelectGrid();

		DataRow rowFokus = this.Grid.GetFocusedDataRow();

		OfferItem objPolozka = new OfferItem(((DocumentItemsEditor)this.BaseObject).BaseApplication, ((DocumentItemsEditor)this.BaseObject).ListObjectName, ImoOffer.PopisnaSubordinace, ((DocumentItemsEditor)this.BaseObject).CurrentBaseDoklad);
		objPolozka.IsInnerObject = true;
		objPolozka.InnerObjectDataRow = rowFokus;

		// Provedení vlastní akce
		if (objPolozka.Edit(this.Grid.GetFocusedId())) {
			this.BaseObject.FillRowFromObject(objPolozka, rowFokus);


			this.Grid.FocusRow(objPolozka.Id);

			((DocumentItemsEditor)this.BaseObject).UpdateChildQuantities(rowFokus, objPolozka.PocetMJ, objPolozka.RemainingUnits);

			// Dopočet
			((DocumentItemsEditor)this.BaseObject).NotifyItemsChanged();
		}

		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Činnost tlačítka Kopie
	/// </summary>
	protected override void FocusGridAgain() {
		// Copies the focused row as a new item placed at NextPosition. Nothing happens if Create
		// returns false.
		if (!((DocumentItemsEditor)this.BaseObject).CheckSearchNotActive(true))
			return;

		this.Cursor = Cursors.WaitCursor;
		
		base.FocusGridAgain();
		
		DataRow rowFokus					= this.Grid.GetFocusedDataRow();

		OfferItem objPolozka = new OfferItem(((DocumentItemsEditor)this.BaseObject).BaseApplication, ((DocumentItemsEditor)this.BaseObject).ListObjectName, ImoOffer.PopisnaSubordinace, ((DocumentItemsEditor)this.BaseObject).CurrentBaseDoklad);
		objPolozka.IsInnerObject = true;
		objPolozka.InnerObjectDataRow = rowFokus;

		// Nové pořadí
		objPolozka.Poradi = ((DocumentItemsEditor)this.BaseObject).NextPosition();

		// Provedení vlastní akce
		if (objPolozka.Create(this.Grid.GetFocusedId())) {
			// The number of rows below the source is captured before CreateRowFromObject adds the
			// copy. The copy is then focused and moved by that count.
			int intTransferedItemPos = ((DocumentItemsEditor)this.BaseObject).RowsBelowFocused();

			// Vytvoření řádku
			this.BaseObject.CreateRowFromObject(objPolozka);


			this.Grid.FocusRow(objPolozka.Id);

			// Vytvoření řádku na doklad
			((DocumentItemsEditor)this.BaseObject).MoveFocusedItemBy(intTransferedItemPos);

			// A copied price-list item also brings its fee items. They are loaded from the
			// PriceListItem record through AddFeeItems, which advances intPoradi by reference.
			if (objPolozka.TypPolozky == ObjRalsalioPopPolozkaTypeEnum.Cenikova) {
				PriceListItem objCenik = new PriceListItem(((DocumentItemsEditor)this.BaseObject).BaseApplication);

				try {
					// Cenový rozpad
					if (!objCenik.LoadRecord(objPolozka.Cenik_ID)) {
						((DocumentItemsEditor)this.BaseObject).BaseApplication.ShowError(objCenik.ErrorMessage);
						this.Cursor = Cursors.Default;
						// If loading or AddFeeItems fails, the method returns early. The copied
						// row stays in place, and NotifyItemsChanged is not called.
						return;
					}

					int intPoradi = ((DocumentItemsEditor)this.BaseObject).NextPosition();

					System.Collections.Generic.List<OfferItem> seznam	= new System.Collections.Generic.List<OfferItem>();
					if (!((DocumentItemsEditor)this.BaseObject).CurrentBaseDoklad.AddFeeItems(seznam, objCenik, objPolozka.PocetMJ, ref intPoradi, objPolozka.Master_ID, objPolozka.RemainingUnits)) {
						((DocumentItemsEditor)this.BaseObject).BaseApplication.ShowError(objCenik.ErrorMessage);

						this.Cursor = Cursors.Default;
						return;
					}
	
					foreach (OfferItem objMat in seznam) {
						// RowsBelowFocused is read again for each fee item, because every row
						// added before it changes that count.
						intTransferedItemPos = ((DocumentItemsEditor)this.BaseObject).RowsBelowFocused();

						((DocumentItemsEditor)this.BaseObject).CreateRowFromObject(objMat);

						this.Grid.FocusRow(objMat.Id);

						// Vytvoření řádku na doklad
						((DocumentItemsEditor)this.BaseObject).MoveFocusedItemBy(intTransferedItemPos);
					}

				}
				finally {
					objCenik.Dispose();
				}
			}

			// Dopočet
			((DocumentItemsEditor)this.BaseObject).NotifyItemsChanged();
		}

		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Činnost tlačítka Odstranit
	/// </summary>
	protected override void EditSelectedRow() {
		// Deletes the selected rows, or only the focused row when nothing is selected. For
		// example, with two rows selected both are deleted, each with its children.
		if (!((DocumentItemsEditor)this.BaseObject).CheckSearchNotActive(true))
			return;

		this.Cursor = Cursors.WaitCursor;

		// Seznam platných dat
		DataRow[] platnaData;

		// Uložení pozice v tabulce před mazáním
		Guid posludId = this.Grid.GetPositionId();

		platnaData = null;
		// Bude smazán celý blok položek?
		if (this.Grid.SelectedCount > 0) {
			platnaData = this.Grid.SelectedDataRows;
		} else {
			platnaData = new [] { this.Grid.GetFocusedDataRow() };
		}

		// The selection is cleared before the deletions, after its rows have been copied into
		// platnaData.
		this.Grid.ClearSelection();

		// Výmaz
		foreach (DataRow row in platnaData) {
			((DocumentItemsEditor)this.BaseObject).DeleteItemWithChildren(row);
		}

		// Nasetovat pravou pozici
		this.Grid.FocusRow(posludId);

		// Dopočet
		((DocumentItemsEditor)this.BaseObject).RenumberItems();
		((DocumentItemsEditor)this.BaseObject).NotifyItemsChanged();

		// The cursor is reset only on this path; the early return above leaves it as it was.
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Uvolnění prostředků
	/// </summary>
	/// <param name="disposing">Určuje, zda bude Dispose volán.</param>
	protected override void Dispose(bool disposing) {
		// Each handler is removed behind a null check, because these controls exist only if
		// InitializeLayout got far enough to create them.
		if (disposing) {
			if (this.btnInsertItems != null)
				this.btnInsertItems.Click -= this.OnInsertItemsClick;
			if (this.btnInsertHeading != null)
				this.btnInsertHeading.Click -= this.OnInsertHeadingClick;
			if (this.btnInsertText != null)
				this.btnInsertText.Click -= this.OnInsertTextClick;
			if (this.ddbLock != null)
				this.ddbLock.MouseUp -= this.OnMassChangeMouseUp;
			if (this.miSetLock != null)
				this.miSetLock.Click -= this.OnSetLockClick;
			if (this.miRemoveLock != null)
				this.miRemoveLock.Click -= this.OnRemoveLockClick;
			if (this.btnAgendaRecord != null)
				this.btnAgendaRecord.Click -= this.OnAgendaRecordClick;
			if (this.btnMoveUp != null)
				this.btnMoveUp.Click -= this.OnMoveUpClick;
			if (this.btnMoveDown != null)
				this.btnMoveDown.Click -= this.OnMoveDownClick;
			if (this.Grid != null)
				this.Grid.UnsubscribeSelectionChanged(new EventHandler(this.OnGridSelectionChanged));
			if (this.Grid != null)
				this.Grid.MainView.CustomDrawCell -= this.OnCustomDrawCell;
			if (this.helpControl != null)
				this.helpControl.Dispose();
		}
		// components owns the image list created in InitializeComponent.
		if (disposing && (this.components != null))
			this.components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Methoda - Inicializace komponent.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentItemsTab));

		this.imageList = new System.Windows.Forms.ImageList(this.components);

		this.SuspendLayout();

		this.Grid.Size = new System.Drawing.Size(565, 225);
		// 
		// imageList
		// 
		this.imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream"));
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.SetKeyName(0, "");
		this.imageList.Images.SetKeyName(1, "");
		this.imageList.Images.SetKeyName(2, "");
		this.imageList.Images.SetKeyName(3, "");
		this.imageList.Images.SetKeyName(4, "");
		this.imageList.Images.SetKeyName(5, "");
		this.imageList.Images.SetKeyName(6, "DELETE_16.ico");

		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(565, 272);
		this.Name = "PopPolozky2";
		this.Text = "PopPolozky2";
		this.ResumeLayout(false);
	}
}
