/// <summary>
/// Lets the user edit one DocumentNumberSeriesCard, which BaseEditForm supplies as BaseObject.
/// LoadFromObject copies the card's name, code, number series, heading, two rounding choices and
/// two RTF texts into the controls. SaveToObject writes them back and calls the card's Save. The
/// number-series picker gets its two handlers in InitializeComponent and loses them in Dispose;
/// both handlers reload the picker after a dialog succeeds. HandleKeyDown keeps plain Enter away
/// from the base form while a text tab is active.
/// </summary>
internal sealed class DocumentTypeEditor : BaseEditForm 
	{
		private System.ComponentModel.IContainer components;
		private GuardedTabControl TabControl;
		private System.Windows.Forms.TabPage TabPage_IdentifikaceUcet;
		private EntityPicker RepozitarTable_Cis_Cislo_ID_CisloRady;
		private System.Windows.Forms.Label Label_Cis_Cislo_ID_CisloRady;
		private IconTextField iqLine1;
		private System.Windows.Forms.Label Label_Cis_Nazev;
		private System.Windows.Forms.TextBox TextBox_Cis_Nazev;
		private IconTextField iqLine3;
		private System.Windows.Forms.TextBox TextBox_Cis_Kod_Cislo;
		private System.Windows.Forms.Label Label_Cis_Kod_Cislo;
		private System.Windows.Forms.Label Label_Cis_Nadpis;
		private System.Windows.Forms.TextBox TextBox_Cis_Nadpis;
		private System.Windows.Forms.Label Label_Cis_ZaokrouhliCislo;
		public System.Windows.Forms.ComboBox RoundingBox;
		private System.Windows.Forms.Label Label_Cis_RozpZaokrouhleniCislo;
		public System.Windows.Forms.ComboBox ReleaseRoundingBox;
		private GuardedTabControl tcTextPredData;
		private System.Windows.Forms.TabPage xtpData_cstmpTextyTextyPred;
		private NoteEditor customTextControl_cstgeneralCislaDokladuTextyInzeraty;
		private System.Windows.Forms.TabPage xtpData_cstmpTextyTextyZa;
		private NoteEditor customTextControl_cstgeneralCislaDokladuTextyZmluv;

		public DocumentTypeEditor()
		  : base()
		{
			InitializeComponent();
		}

		protected override void LoadFromObject()
		{
			base.LoadFromObject();

			//formulář
			this.TextBox_Cis_Nazev.Text = ((DocumentNumberSeriesCard)this.BaseObject).Nazev;
			this.TextBox_Cis_Kod_Cislo.Text = ((DocumentNumberSeriesCard)this.BaseObject).Code;
			// Fills the picker from table tab_CislaRady, keyed by column CisloRady_ID, on the
			// agenda connection, and preselects the card's current series ID; both picker handlers
			// below reload it the same way.
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.LoadFromDatabase(((DocumentNumberSeriesCard)this.BaseObject).BaseApplication.SQLServer.AgendaConnection, "tab_CislaRady", "CisloRady_ID", ((DocumentNumberSeriesCard)this.BaseObject).CisloDokladuRada_ID);
			this.TextBox_Cis_Nadpis.Text = ((DocumentNumberSeriesCard)this.BaseObject).Nadpis;
			// The combo box index is the enum's integer value, so the Items order set in
			// InitializeComponent must match ZaokrouhleniTypeEnum: index 2, "doklad na 1,00 -
			// 0,99", is enum value 2; a value outside 0..3 would make SelectedIndex throw.
			this.RoundingBox.SelectedIndex = (int)((DocumentNumberSeriesCard)this.BaseObject).RoundingType;
			this.ReleaseRoundingBox.SelectedIndex = (int)((DocumentNumberSeriesCard)this.BaseObject).RoundingDistributionType;
			// Replaces the designer placeholder "?" with a caption that depends on whether the
			// current company is a VAT payer.
			this.Label_Cis_ZaokrouhliCislo.Text = ((DocumentNumberSeriesCard)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? "Nadpis dokladu:" : "Nadpis:";
			// The rounding distribution box and its label are shown only when the current company
			// is a VAT payer (PlatceDPH). SaveToObject still writes the box's index when it is hidden.
			this.ReleaseRoundingBox.Visible = ((DocumentNumberSeriesCard)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH;
			this.Label_Cis_RozpZaokrouhleniCislo.Visible = ((DocumentNumberSeriesCard)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH;
			//přednastavené texty
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.AssignSource(((DocumentNumberSeriesCard)this.BaseObject).BaseApplication);
			// Each editor is bound to the application and given the database default font before
			// its RTF is loaded; TextPred goes to the "Pred dokladom" tab and TextZa to the "Za
			// dokladom" tab.
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.SetEditorFont(SettingsContainer.DatabaseSettings.GetDefaultFont());
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.editor.Rtf = ((DocumentNumberSeriesCard)this.BaseObject).TextPred;
			//přednastavené texty
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv.AssignSource(((DocumentNumberSeriesCard)this.BaseObject).BaseApplication);
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv.SetEditorFont(SettingsContainer.DatabaseSettings.GetDefaultFont());
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv.editor.Rtf = ((DocumentNumberSeriesCard)this.BaseObject).TextZa;

			// Any exception from focusing the name box is swallowed, so loading still reaches the
			// tooltip setup below.
			try
			{
				this.TextBox_Cis_Nazev.Select();
			}
			catch
			{
			}
			// Runs after every value is set, over all of the form's controls.
			this.InitToolTip(this.Controls);
		}

		protected override bool SaveToObject()
		{
			bool isOk = false;

			// If the base step fails, the card is left untouched and false is returned.
			if (!base.SaveToObject()) { return isOk; }

			//formulář
			((DocumentNumberSeriesCard)this.BaseObject).Nazev = this.TextBox_Cis_Nazev.Text;
			((DocumentNumberSeriesCard)this.BaseObject).Code = this.TextBox_Cis_Kod_Cislo.Text;
			((DocumentNumberSeriesCard)this.BaseObject).CisloDokladuRada_ID = this.RepozitarTable_Cis_Cislo_ID_CisloRady.SelectedId();
			((DocumentNumberSeriesCard)this.BaseObject).Nadpis = this.TextBox_Cis_Nadpis.Text;
			((DocumentNumberSeriesCard)this.BaseObject).RoundingType = (valdatra.ZaokrouhleniTypeEnum)this.RoundingBox.SelectedIndex;
			((DocumentNumberSeriesCard)this.BaseObject).RoundingDistributionType = (valdatra.RozpusteniZaokrouhleniTypeEnum)this.ReleaseRoundingBox.SelectedIndex;
			//přednastavené texty
			((DocumentNumberSeriesCard)this.BaseObject).TextPred = this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.editor.Rtf;
			((DocumentNumberSeriesCard)this.BaseObject).TextZa = this.customTextControl_cstgeneralCislaDokladuTextyZmluv.editor.Rtf;
			//save
			if (!((DocumentNumberSeriesCard)this.BaseObject).Save())
			{
				((DocumentNumberSeriesCard)this.BaseObject).BaseApplication.ShowErrorMessage(string.Format("Chyba pri ukladaní dát.\n{0}", ((DocumentNumberSeriesCard)this.BaseObject).ErrorMessage));
				// The card's fields already hold the form's values here even though the save
				// failed; only the result is false.
				return isOk;
			}
			isOk = true;
			return isOk;
		}

		protected override void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Plain Enter, without Ctrl, is not passed to the base handler while either text tab
			// is selected, so the editor receives it; Ctrl+Enter and all other keys still reach
			// base.HandleKeyDown.
			if (this.tcTextPredData.GetSelectedTab() == xtpData_cstmpTextyTextyPred && !e.Control && e.KeyCode == System.Windows.Forms.Keys.Return) { return; } //pokiaľ som v poli TABu pre editovanie obsahu text. poľa, nevypínam aj entery
			if (this.tcTextPredData.GetSelectedTab() == xtpData_cstmpTextyTextyZa && !e.Control && e.KeyCode == System.Windows.Forms.Keys.Return) { return; }
			base.HandleKeyDown(sender, e);
		}

		private void RepozitarTable_Cis_Cislo_ID_CisloRady_ae_ButtonClick(object sender, System.EventArgs e)
		{
			RepozitarTable_Cis_Cislo_ID_CisloRady_ae_ButtonClick();
		}

		private void RepozitarTable_Cis_Cislo_ID_CisloRady_ae_ButtonClick()
		{
			// The list only offers rows matching the prefilter; if RunStandalone returns false,
			// the picker keeps its previous value.
			using (AgendaItemListModule objectSelectionForm = new AgendaItemListModule(((DocumentNumberSeriesCard)this.BaseObject).BaseApplication))
			{
				objectSelectionForm.PreFilterExpressionList.Add("tab_CislaRady.Smer = 2");
				if (objectSelectionForm.RunStandalone())
				{
					this.RepozitarTable_Cis_Cislo_ID_CisloRady.LoadFromDatabase(((DocumentNumberSeriesCard)this.BaseObject).BaseApplication.SQLServer.AgendaConnection, "tab_CislaRady", "CisloRady_ID", objectSelectionForm.SelectedID);
				}
			}
		}

		private void RepozitarTable_Cis_Cislo_ID_CisloRady_ae_NewButtonClick(object sender, System.EventArgs e)
		{
			RepozitarTable_Cis_Cislo_ID_CisloRady_ae_NewButtonClick();
		}

		private void RepozitarTable_Cis_Cislo_ID_CisloRady_ae_NewButtonClick()
		{
			// Hooked to the picker's clear request in InitializeComponent; opens the series editor
			// on the currently selected ID and, if Edit succeeds, reloads the picker with the ID
			// the editor ends on.
			using (NumberSeries objectCreateForm = new NumberSeries(((DocumentNumberSeriesCard)this.BaseObject).BaseApplication))
			{
				if (objectCreateForm.Edit(this.RepozitarTable_Cis_Cislo_ID_CisloRady.SelectedId()))
				{
					this.RepozitarTable_Cis_Cislo_ID_CisloRady.LoadFromDatabase(((DocumentNumberSeriesCard)this.BaseObject).BaseApplication.SQLServer.AgendaConnection, "tab_CislaRady", "CisloRady_ID", objectCreateForm.ID);
				}
			}
		}

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaches the same two handlers that InitializeComponent attached to the picker.
				if (this.RepozitarTable_Cis_Cislo_ID_CisloRady != null) { this.RepozitarTable_Cis_Cislo_ID_CisloRady.RemoveClearRequested(this.RepozitarTable_Cis_Cislo_ID_CisloRady_ae_NewButtonClick); }
				if (this.RepozitarTable_Cis_Cislo_ID_CisloRady != null) { this.RepozitarTable_Cis_Cislo_ID_CisloRady.RemoveSelectionRequested(this.RepozitarTable_Cis_Cislo_ID_CisloRady_ae_ButtonClick); }
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			TabControl = new GuardedTabControl();
			TabPage_IdentifikaceUcet = new System.Windows.Forms.TabPage();
			this.tcTextPredData = new GuardedTabControl();
			this.xtpData_cstmpTextyTextyPred = new System.Windows.Forms.TabPage();
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty = new NoteEditor();
			this.xtpData_cstmpTextyTextyZa = new System.Windows.Forms.TabPage();
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv = new NoteEditor();
			this.Label_Cis_RozpZaokrouhleniCislo = new System.Windows.Forms.Label();
			this.ReleaseRoundingBox = new System.Windows.Forms.ComboBox();
			this.Label_Cis_ZaokrouhliCislo = new System.Windows.Forms.Label();
			this.RoundingBox = new System.Windows.Forms.ComboBox();
			this.Label_Cis_Nadpis = new System.Windows.Forms.Label();
			this.TextBox_Cis_Nadpis = new System.Windows.Forms.TextBox();
			this.TextBox_Cis_Kod_Cislo = new System.Windows.Forms.TextBox();
			this.Label_Cis_Kod_Cislo = new System.Windows.Forms.Label();
			this.RepozitarTable_Cis_Cislo_ID_CisloRady = new EntityPicker();
			this.Label_Cis_Cislo_ID_CisloRady = new System.Windows.Forms.Label();
			this.iqLine1 = new IconTextField();
			this.Label_Cis_Nazev = new System.Windows.Forms.Label();
			this.TextBox_Cis_Nazev = new System.Windows.Forms.TextBox();
			this.iqLine3 = new IconTextField();
			this.TabControl.SuspendLayout();
			TabPage_IdentifikaceUcet.SuspendLayout();
			this.tcTextPredData.SuspendLayout();
			this.xtpData_cstmpTextyTextyPred.SuspendLayout();
			this.xtpData_cstmpTextyTextyZa.SuspendLayout();
			this.SuspendLayout();

			//
			// TabControl
			//
			TabControl.Controls.Add(TabPage_IdentifikaceUcet);
			TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			TabControl.ItemSize = new System.Drawing.Size(58, 1);
			TabControl.Location = new System.Drawing.Point(0, 25);
			TabControl.Name = "TabControl";
			TabControl.SetSelectedIndex(0);
			TabControl.SetSelectionEnabled(false);
			TabControl.Size = new System.Drawing.Size(971, 620);
			TabControl.TabIndex = 5;
			//
			// TabPage_IdentifikaceUcet
			//
			TabPage_IdentifikaceUcet.BackColor = System.Drawing.SystemColors.Control;
			TabPage_IdentifikaceUcet.Controls.Add(this.tcTextPredData);
			TabPage_IdentifikaceUcet.Controls.Add(this.Label_Cis_RozpZaokrouhleniCislo);
			TabPage_IdentifikaceUcet.Controls.Add(this.ReleaseRoundingBox);
			TabPage_IdentifikaceUcet.Controls.Add(this.Label_Cis_ZaokrouhliCislo);
			TabPage_IdentifikaceUcet.Controls.Add(this.RoundingBox);
			TabPage_IdentifikaceUcet.Controls.Add(this.Label_Cis_Nadpis);
			TabPage_IdentifikaceUcet.Controls.Add(this.TextBox_Cis_Nadpis);
			TabPage_IdentifikaceUcet.Controls.Add(this.TextBox_Cis_Kod_Cislo);
			TabPage_IdentifikaceUcet.Controls.Add(this.Label_Cis_Kod_Cislo);
			TabPage_IdentifikaceUcet.Controls.Add(this.RepozitarTable_Cis_Cislo_ID_CisloRady);
			TabPage_IdentifikaceUcet.Controls.Add(this.Label_Cis_Cislo_ID_CisloRady);
			TabPage_IdentifikaceUcet.Controls.Add(this.iqLine1);
			TabPage_IdentifikaceUcet.Controls.Add(this.Label_Cis_Nazev);
			TabPage_IdentifikaceUcet.Controls.Add(this.TextBox_Cis_Nazev);
			TabPage_IdentifikaceUcet.Controls.Add(this.iqLine3);
			TabPage_IdentifikaceUcet.Location = new System.Drawing.Point(4, 5);
			TabPage_IdentifikaceUcet.Name = "TabPage_IdentifikaceUcet";
			TabPage_IdentifikaceUcet.Padding = new System.Windows.Forms.Padding(3);
			TabPage_IdentifikaceUcet.Size = new System.Drawing.Size(963, 611);
			TabPage_IdentifikaceUcet.TabIndex = 0;
			TabPage_IdentifikaceUcet.Text = "Identifikácia";
			//
			// tcTextPredData
			//
			this.tcTextPredData.Controls.Add(this.xtpData_cstmpTextyTextyPred);
			this.tcTextPredData.Controls.Add(this.xtpData_cstmpTextyTextyZa);
			this.tcTextPredData.Location = new System.Drawing.Point(16, 216);
			this.tcTextPredData.Name = "tcTextPredData";
			this.tcTextPredData.SetSelectedIndex(0);
			this.tcTextPredData.SetSelectionEnabled(true);
			this.tcTextPredData.Size = new System.Drawing.Size(936, 381);
			this.tcTextPredData.TabIndex = 142;
			//
			// xtpData_cstmpTextyTextyPred
			//
			this.xtpData_cstmpTextyTextyPred.BackColor = System.Drawing.SystemColors.Control;
			this.xtpData_cstmpTextyTextyPred.Controls.Add(this.customTextControl_cstgeneralCislaDokladuTextyInzeraty);
			this.xtpData_cstmpTextyTextyPred.Location = new System.Drawing.Point(4, 24);
			this.xtpData_cstmpTextyTextyPred.Name = "xtpData_cstmpTextyTextyPred";
			this.xtpData_cstmpTextyTextyPred.Padding = new System.Windows.Forms.Padding(3);
			this.xtpData_cstmpTextyTextyPred.Size = new System.Drawing.Size(928, 353);
			this.xtpData_cstmpTextyTextyPred.TabIndex = 0;
			this.xtpData_cstmpTextyTextyPred.Text = "Pred dokladom";
			//
			// customTextControl_cstgeneralCislaDokladuTextyInzeraty
			//
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.SetSource(null);
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.SetLocked(false);
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.Location = new System.Drawing.Point(3, 3);
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.Name = "customTextControl_cstgeneralCislaDokladuTextyInzeraty";
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.Size = new System.Drawing.Size(922, 347);
			this.customTextControl_cstgeneralCislaDokladuTextyInzeraty.TabIndex = 1;
			//
			// xtpData_cstmpTextyTextyZa
			//
			this.xtpData_cstmpTextyTextyZa.BackColor = System.Drawing.SystemColors.Control;
			this.xtpData_cstmpTextyTextyZa.Controls.Add(this.customTextControl_cstgeneralCislaDokladuTextyZmluv);
			this.xtpData_cstmpTextyTextyZa.Location = new System.Drawing.Point(4, 24);
			this.xtpData_cstmpTextyTextyZa.Name = "xtpData_cstmpTextyTextyZa";
			this.xtpData_cstmpTextyTextyZa.Padding = new System.Windows.Forms.Padding(3);
			this.xtpData_cstmpTextyTextyZa.Size = new System.Drawing.Size(928, 353);
			this.xtpData_cstmpTextyTextyZa.TabIndex = 1;
			this.xtpData_cstmpTextyTextyZa.Text = "Za dokladom";
			//
			// customTextControl_cstgeneralCislaDokladuTextyZmluv
			//
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv.SetSource(null);
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv.SetLocked(false);
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv.Location = new System.Drawing.Point(3, 3);
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv.Name = "customTextControl_cstgeneralCislaDokladuTextyZmluv";
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv.Size = new System.Drawing.Size(922, 347);
			this.customTextControl_cstgeneralCislaDokladuTextyZmluv.TabIndex = 2;
			//
			// Label_Cis_RozpZaokrouhleniCislo
			//
			this.Label_Cis_RozpZaokrouhleniCislo.AutoSize = true;
			this.Label_Cis_RozpZaokrouhleniCislo.Location = new System.Drawing.Point(48, 181);
			this.Label_Cis_RozpZaokrouhleniCislo.Name = "Label_Cis_RozpZaokrouhleniCislo";
			this.Label_Cis_RozpZaokrouhleniCislo.Size = new System.Drawing.Size(136, 15);
			this.Label_Cis_RozpZaokrouhleniCislo.TabIndex = 141;
			this.Label_Cis_RozpZaokrouhleniCislo.Text = "Rozpustenie zaokrúhlenia:";
			//
			// ReleaseRoundingBox
			//
			this.ReleaseRoundingBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ReleaseRoundingBox.FormattingEnabled = true;
			this.ReleaseRoundingBox.Items.AddRange(new object[] { "nepoužilo sa", "na dlhú faktúru", "na vyúčtovanie pohľadávky a záväzkov" });
			this.ReleaseRoundingBox.Location = new System.Drawing.Point(187, 178);
			this.ReleaseRoundingBox.Name = "ComboBox_Cis_RozpZaokrouhleniCislo";
			this.ReleaseRoundingBox.Size = new System.Drawing.Size(208, 23);
			this.ReleaseRoundingBox.TabIndex = 140;
			//
			// Label_Cis_ZaokrouhliCislo
			//
			this.Label_Cis_ZaokrouhliCislo.AutoSize = true;
			this.Label_Cis_ZaokrouhliCislo.Location = new System.Drawing.Point(13, 151);
			this.Label_Cis_ZaokrouhliCislo.Name = "Label_Cis_ZaokrouhliCislo";
			this.Label_Cis_ZaokrouhliCislo.Size = new System.Drawing.Size(15, 15);
			this.Label_Cis_ZaokrouhliCislo.TabIndex = 133;
			this.Label_Cis_ZaokrouhliCislo.Text = "?";
			//
			// RoundingBox
			//
			this.RoundingBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RoundingBox.FormattingEnabled = true;
			this.RoundingBox.Items.AddRange(new object[] { "nezaokrohlovať", "doklad na 0,50 - 0,49", "doklad na 1,00 - 0,99", "doklad na 5,00 - 4,99" });
			this.RoundingBox.Location = new System.Drawing.Point(187, 148);
			this.RoundingBox.Name = "ComboBox_Cis_ZaokrouhliCislo";
			this.RoundingBox.Size = new System.Drawing.Size(208, 23);
			this.RoundingBox.TabIndex = 132;
			//
			// Label_Cis_Nadpis
			//
			this.Label_Cis_Nadpis.AutoSize = true;
			this.Label_Cis_Nadpis.Location = new System.Drawing.Point(94, 121);
			this.Label_Cis_Nadpis.Name = "Label_Cis_Nadpis";
			this.Label_Cis_Nadpis.Size = new System.Drawing.Size(90, 15);
			this.Label_Cis_Nadpis.TabIndex = 131;
			this.Label_Cis_Nadpis.Text = "Nadpis 1:";
			//
			// TextBox_Cis_Nadpis
			//
			this.TextBox_Cis_Nadpis.Location = new System.Drawing.Point(187, 118);
			this.TextBox_Cis_Nadpis.MaxLength = 50;
			this.TextBox_Cis_Nadpis.Name = "TextBox_Cis_Nadpis";
			this.TextBox_Cis_Nadpis.Size = new System.Drawing.Size(238, 23);
			this.TextBox_Cis_Nadpis.TabIndex = 130;
			//
			// TextBox_Cis_Kod_Cislo
			//
			this.TextBox_Cis_Kod_Cislo.Location = new System.Drawing.Point(491, 30);
			this.TextBox_Cis_Kod_Cislo.MaxLength = 10;
			this.TextBox_Cis_Kod_Cislo.Name = "TextBox_Cis_Kod_Cislo";
			this.TextBox_Cis_Kod_Cislo.Size = new System.Drawing.Size(52, 23);
			this.TextBox_Cis_Kod_Cislo.TabIndex = 129;
			//
			//Label_Cis_Kod_Cislo
			//
			this.Label_Cis_Kod_Cislo.AutoSize = true;
			this.Label_Cis_Kod_Cislo.Location = new System.Drawing.Point(416, 33);
			this.Label_Cis_Kod_Cislo.Name = "Label_Cis_Kod_Cislo";
			this.Label_Cis_Kod_Cislo.Size = new System.Drawing.Size(72, 15);
			this.Label_Cis_Kod_Cislo.TabIndex = 128;
			this.Label_Cis_Kod_Cislo.Text = "Kód agendy:";
			//
			//RepozitarTable_Cis_Cislo_ID_CisloRady
			//
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.AllowEdit(false);
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.Font = new System.Drawing.Font("Tahoma", 9F);
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.Location = new System.Drawing.Point(187, 88);
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.MaximumSize = new System.Drawing.Size(2333, 23);
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.MaxLength(32767);
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.Name = "RepozitarTable_Cis_Cislo_ID_CisloRady";
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.Size = new System.Drawing.Size(239, 23);
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.TabIndex = 1;
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.EmptyTooltip("AgendaLib.Resources.new.ico");
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.SelectedTooltip("AgendaLib.Resources.search.ico");
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.ClearTooltip(null);
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.AddSelectionRequested(this.RepozitarTable_Cis_Cislo_ID_CisloRady_ae_ButtonClick);
			this.RepozitarTable_Cis_Cislo_ID_CisloRady.AddClearRequested(this.RepozitarTable_Cis_Cislo_ID_CisloRady_ae_NewButtonClick);
			//
			//Label_Cis_Cislo_ID_CisloRady
			//
			this.Label_Cis_Cislo_ID_CisloRady.AutoSize = true;
			this.Label_Cis_Cislo_ID_CisloRady.Location = new System.Drawing.Point(17, 91);
			this.Label_Cis_Cislo_ID_CisloRady.Name = "Label_Cis_Cislo_ID_CisloRady";
			this.Label_Cis_Cislo_ID_CisloRady.Size = new System.Drawing.Size(167, 15);
			this.Label_Cis_Cislo_ID_CisloRady.TabIndex = 34;
			this.Label_Cis_Cislo_ID_CisloRady.Text = "Číslovacia rada agendy:";
			//
			//iqLine1
			//
			this.iqLine1.SetText("IZKFolderRapHeaderLabel70909437285937");
			this.iqLine1.Location = new System.Drawing.Point(7, 65);
			this.iqLine1.Name = "iqLine1";
			this.iqLine1.Size = new System.Drawing.Size(945, 21);
			this.iqLine1.TabIndex = 33;
			this.iqLine1.TabStop = false;
			//
			// Label_Cis_Nazev
			//
			this.Label_Cis_Nazev.AutoSize = true;
			this.Label_Cis_Nazev.Location = new System.Drawing.Point(21, 33);
			this.Label_Cis_Nazev.Name = "Label_Cis_Nazev";
			this.Label_Cis_Nazev.Size = new System.Drawing.Size(83, 15);
			this.Label_Cis_Nazev.TabIndex = 32;
			this.Label_Cis_Nazev.Text = StringResources.hic(-1776135722);
			//
			// TextBox_Cis_Nazev
			//
			this.TextBox_Cis_Nazev.Location = new System.Drawing.Point(107, 30);
			this.TextBox_Cis_Nazev.MaxLength = 50;
			this.TextBox_Cis_Nazev.Name = "TextBox_Cis_Nazev";
			this.TextBox_Cis_Nazev.Size = new System.Drawing.Size(297, 23);
			this.TextBox_Cis_Nazev.TabIndex = 0;
			//
			//iqLine3
			//
			this.iqLine3.SetText("IZKFolderRapHeaderLabel70909437285937");
			this.iqLine3.Location = new System.Drawing.Point(7, 7);
			this.iqLine3.Name = "iqLine3";
			this.iqLine3.Size = new System.Drawing.Size(945, 21);
			this.iqLine3.TabIndex = 2;
			this.iqLine3.TabStop = false;
			//
			//CisloDokladuTableDetail
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(971, 645);
			this.Controls.Add(TabControl);
			this.Name = "CisloDokladuTableDetail";
			this.Text = "CisloDokladuTableDetail";
			this.Controls.SetChildIndex(TabControl, 0);
			TabControl.ResumeLayout(false);
			TabPage_IdentifikaceUcet.ResumeLayout(false);
			TabPage_IdentifikaceUcet.PerformLayout();
			this.tcTextPredData.ResumeLayout(false);
			this.xtpData_cstmpTextyTextyPred.ResumeLayout(false);
			this.xtpData_cstmpTextyTextyZa.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
