/*
 * Binds a PriceLevelCard to the price-level form. LoadFromObject copies the card's values into the
 * controls, and SaveToObject copies the editable ones back and saves the card. Whenever the Fixni
 * box is checked after loading, the price-change controls are hidden. Dispose detaches the two
 * event handlers that the designer code attached.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using valdatra;

/// <summary>
/// Formz pro cenovou hladinu
/// </summary>
internal sealed partial class PriceLevelEditor : BaseEditForm {
	public PriceLevelEditor() {
		InitializeComponent();
	}
	
	/// <summary>
	/// Nahrání objektu do view
	/// </summary>
	protected override void LoadFromObject() {
		base.LoadFromObject();
		
		tbZkratka.Text = ((PriceLevelCard)BaseObject).Abbreviation;
		tbNazev.Text = ((PriceLevelCard)BaseObject).Nazev;
		ChangeValueInput.SetValue(((PriceLevelCard)BaseObject).HodnotaZmeny);
		// The enum's numeric value is used directly as the list position, so it must fall within
		// the items added in InitializeComponent (three here, two for the default price).
		ChangeTypeCombo.SelectedIndex = (int)((PriceLevelCard)BaseObject).ChangeType;
		DefaultPriceCombo.SelectedIndex = (int)((PriceLevelCard)BaseObject).VychoziCena;
		chkFixni.Checked = ((PriceLevelCard)BaseObject).Fixni;
		
		try {
			tbZkratka.Select();
		} catch {
		}
		SetupValidation(Controls);
	}
	
	/// <summary>
	/// Uložení objektu z view
	/// </summary>
	protected override bool SaveToObject() {
		bool result = false;
		if (!base.SaveToObject()) return result;
		
		((PriceLevelCard)BaseObject).HodnotaZmeny = ChangeValueInput.GetValue();
		((PriceLevelCard)BaseObject).ChangeType = (CenovaHladinaTypZmenyTypeEnum)ChangeTypeCombo.SelectedIndex;
		((PriceLevelCard)BaseObject).VychoziCena = (CenovaHladinaVychoziCenaTypeEnum)DefaultPriceCombo.SelectedIndex;
		((PriceLevelCard)BaseObject).Fixni = chkFixni.Checked;
		
		// Only the four editable values are written back; the abbreviation and name boxes are
		// read-only. If Save fails, the card's ErrorMessage is appended to the shown text and
		// false is returned.
		if (!((PriceLevelCard)BaseObject).Save()) {
			((PriceLevelCard)BaseObject).BaseApplication.ShowErrorMessage(String.Format("valdatra.CenovaHladinaUIView.SaveError.Message\r\n{0}", ((PriceLevelCard)BaseObject).ErrorMessage));
			return result;
		}
		
		result = true;
		return result;
	}
	
	/// <summary>
	/// Skryje pole změny ceny u fixní hladiny
	/// </summary>
	protected override void UpdateControlStates() {
		// Every price-change control and the help link follow the same rule: visible only when the
		// level is not fixed.
		ChangeValueInput.Visible = !chkFixni.Checked;
		lblHodnotaZmeny.Visible = !chkFixni.Checked;
		ChangeTypeCombo.Visible = !chkFixni.Checked;
		lblTypZmeny.Visible = !chkFixni.Checked;
		DefaultPriceCombo.Visible = !chkFixni.Checked;
		lblVychoziCena.Visible = !chkFixni.Checked;
		HelpLink.Visible = !chkFixni.Checked;
	}

	#region EVENTHANDLER
	//fixní
	void ChkFixniCheckedChanged(object sender, EventArgs e) {
		// Checked is also set from LoadFromObject, so events raised while a load is in progress are
		// skipped.
		if (loadObjectIsInProgress) return;
		UpdateControlStates();
	}
	
	//odkaz do nápovědy
	void LblHelpHyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e) {
		openHelp();
	}
	
	private void openHelp() {
		Help.ShowHelp(this, ((PriceLevelCard)BaseObject).BaseApplication.ProgramHelpFile, "valdatra.Help.CenovaHladinaView");
	}
	#endregion

	/// <summary>
	/// Uvolní zdroje z paměti
	/// </summary>
	protected override void Dispose(bool disposing) {
		// Detaches the handlers attached in InitializeComponent before the components and the base
		// form are disposed.
		if (disposing) {
			if (chkFixni != null) {
				chkFixni.CheckedChanged -= ChkFixniCheckedChanged;
			}
			
			if (HelpLink != null) {
				HelpLink.HyperlinkClick -= LblHelpHyperlinkClick;
			}
		}
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
