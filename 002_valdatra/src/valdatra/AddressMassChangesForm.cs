/*
 * Edits the settings of an AddressMassChanges object, held as the form's BaseObject, for a bulk
 * change to address records. The settings cover price level, address code or code series, person
 * type, group membership, GDPR processing reasons, and which sheets and filter the change covers.
 * LoadFromObject copies each property into its control and builds two embedded editors,
 * m_OsobaCategory in pnlCategory and m_DuvodGDPR in pnlDuvodGDPRPanel. SaveToObject validates the
 * input, writes every value back and then calls Save on the object. UpdateControlStates derives
 * enabled and visible states from the checkboxes and radio buttons, and the CheckedChanged
 * handlers call it only when IsLoading is false. The sheet list and the filter XML are written to
 * the object as soon as their dialogs confirm, outside SaveToObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace valdatra
{
    /// <summary>
    /// BaseObject is cast to AddressMassChanges at every use. SaveToObject calls methods on
    /// m_OsobaCategory and m_DuvodGDPR, which only LoadFromObject creates, so LoadFromObject must
    /// have run before any save.
    /// </summary>
    internal sealed class AddressMassChangesForm : BaseEditForm
    {
        /// <summary>
        /// Group picker embedded in pnlCategory. It is built from Category_IDs when loading, and
        /// SaveToObject reads SelectedIDs back after SaveSelection.
        /// </summary>
        private EntityEditor m_OsobaCategory;
        /// <summary>
        /// Editor for the GDPR reason set. It is built from the DuvodGDPRSet string and exported
        /// back to that property as XML by TryExportXml when saving.
        /// </summary>
        private ValidityPeriodEditor m_DuvodGDPR;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the single page tPgSettings. The designer gives it a 1-pixel item height and
        /// disables selection, and SaveToObject runs the settings checks only while tPgSettings is
        /// the selected tab.
        /// </summary>
        private GuardedTabControl tabControl1;
        private System.Windows.Forms.TabPage tPgSettings;
        private System.Windows.Forms.CheckBox chkCategory;
        private System.Windows.Forms.CheckBox chkFyzickaOsoba;
        private System.Windows.Forms.CheckBox chkCenHladina;
        private IconTextField ctlHeader;
        private EntityPicker cboCenHladina;
        /// <summary>
        /// Item 0 is legal person and item 1 natural person. Load and save both map FyzickaOsoba to
        /// index 1, so the item order must stay as it is.
        /// </summary>
        private System.Windows.Forms.ComboBox cboTypOsoby;
        private System.Windows.Forms.Panel pnlHarky;
        private System.Windows.Forms.Panel pnlHarkyFooter;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblSelectedCount;
        /// <summary>
        /// Shown only when no records were preselected. Its visibility also decides whether
        /// SaveToObject checks that sheets were chosen.
        /// </summary>
        private System.Windows.Forms.Panel pnlRadioGroup;
        private System.Windows.Forms.Button btnNastaveni;
        private System.Windows.Forms.CheckBox chkUseFilter;
        private System.Windows.Forms.Button btnChangeHarky;
        private System.Windows.Forms.RadioButton rbSelected;
        private System.Windows.Forms.RadioButton rbAllSheets;
        private System.Windows.Forms.RadioButton rbOnlyActive;
        private IconTextField cboHarky;
        private System.Windows.Forms.Panel pnlCategory;
        private System.Windows.Forms.CheckBox chkAutomatDuvodGDPR;
        private System.Windows.Forms.Panel pnlDuvodGDPRPanel;
        private System.Windows.Forms.CheckBox chkDuvodGDPR;
        /// <summary>
        /// Items in order: address (0), contact (1), both (2). LoadFromObject and SaveToObject
        /// translate the two UseDuvodGDPRObject flags through these indexes.
        /// </summary>
        private System.Windows.Forms.ComboBox cboDuvodGDPRObjekt;
        private System.Windows.Forms.Label lblDuvodGDPRObjekty;
        private System.Windows.Forms.Label lblAutomatDuvodGDPR;
        private System.Windows.Forms.RadioButton rbDeleteAdresaCategory;
        private System.Windows.Forms.RadioButton rbAddAdresaCategory;
        private System.Windows.Forms.CheckBox chkAnoOtherCategory;
        private DevExpress.XtraEditors.XtraScrollableControl ctlMain;
        private EntityPicker cboKodAdresyRada;
        private System.Windows.Forms.CheckBox chkKodAdresyRada;
        private System.Windows.Forms.CheckBox chkKodAdresy;
        /// <summary>
        /// The designer limits it to 10 characters. UpdateControlStates disables it while the code
        /// series option is in use.
        /// </summary>
        private System.Windows.Forms.TextBox txtKodAdresy;

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public AddressMassChangesForm() : base()
        {
            // Only builds the controls and wires their events; values arrive later in
            // LoadFromObject.
            InitializeComponent();
        }

        #endregion

        #region Base Overrides

        /// <summary>
        /// LoadFromObject
        /// </summary>
        protected override void LoadFromObject()
        {
            // The base load runs first, before any control is filled from the object.
            base.LoadFromObject();

            HeaderLabel.Text = StringResources.GetString(-1775906726);

            AdresaMassChangesTypeEnum l_valADRChangesType = ((AddressMassChanges)BaseObject).AdresaMassChangesType;
            // Any other change type leaves the tab selection as the designer set it.
            if (l_valADRChangesType == AdresaMassChangesTypeEnum.ZmenaTextovychUdaju) tabControl1.SetSelectedTab(tPgSettings);
            // A count above zero means the change applies to the chosen records. The sheet radio
            // group is then hidden, and the sheet check in SaveToObject is skipped because it tests
            // pnlRadioGroup.Visible.
            lblSelectedCount.Visible = ((AddressMassChanges)BaseObject).SelectedRecordCount > 0;
            pnlRadioGroup.Visible = !lblSelectedCount.Visible;
            // The count is formatted into a resource string only when the label is shown.
            if (lblSelectedCount.Visible) lblSelectedCount.Text = string.Format(StringResources.GetString(-1775985428), ((AddressMassChanges)BaseObject).SelectedRecordCount.ToString());
            lblInfo.Text = lblSelectedCount.Visible ? StringResources.GetString(-1775984712) : StringResources.GetString(-1775985503);
            
            chkCenHladina.Checked = ((AddressMassChanges)BaseObject).UseCenHladina;
            // Fills the picker from the agenda connection using two resource strings and
            // preselects the stored CenHladina_ID.
            cboCenHladina.LoadFromDatabase(((AddressMassChanges)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), ((AddressMassChanges)BaseObject).CenHladina_ID);

            chkKodAdresy.Checked = ((AddressMassChanges)BaseObject).UseKodAdresy;
            txtKodAdresy.Text = ((AddressMassChanges)BaseObject).KodAdresy;
            chkKodAdresyRada.Checked = ((AddressMassChanges)BaseObject).UseKodAdresyRada;
            cboKodAdresyRada.LoadFromDatabase(((AddressMassChanges)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775863049), StringResources.GetString(-1775815170), ((AddressMassChanges)BaseObject).KodAdresyRada_ID);

            chkFyzickaOsoba.Checked = ((AddressMassChanges)BaseObject).UseFyzickaOsoba;
            // Example: FyzickaOsoba true selects index 1, natural person; false selects index 0,
            // legal person.
            cboTypOsoby.SelectedIndex = ((AddressMassChanges)BaseObject).FyzickaOsoba ? 1 : 0;

            chkCategory.Checked = ((AddressMassChanges)BaseObject).UseCategory;

            // Add and delete are two radio buttons in one container, so at most one of the two
            // stored flags can end up checked.
            rbAddAdresaCategory.Checked = ((AddressMassChanges)BaseObject).UseAddAdresaCategory;
            rbDeleteAdresaCategory.Checked = ((AddressMassChanges)BaseObject).UseDeleteAdresaCategory;
            chkAnoOtherCategory.Checked = ((AddressMassChanges)BaseObject).UseAdresaAddDeleteOtherCategory;
            // The editor is built from the stored Category_IDs and then embedded into pnlCategory.
            // pnlCategory's Enabled follows chkCategory in UpdateControlStates.
            m_OsobaCategory = new EntityEditor(((AddressMassChanges)BaseObject).BaseApplication,
                                     ((AddressMassChanges)BaseObject).Category_IDs,
                                     StringResources.GetString(-1775819765));
            m_OsobaCategory.WindowCaption = StringResources.GetString(-1775816965);
            m_OsobaCategory.ShowEmbedded(pnlCategory);

            chkDuvodGDPR.Checked = ((AddressMassChanges)BaseObject).UseDuvodGDPR;
            // Trace: both flags true gives 2, only address gives 0, and only contact gives 1.
            // Neither flag set also gives 1, so saving afterwards sets only
            // UseDuvodGDPRObjectKontakt.
            int protectionObject = 1;  //kontakt
            if (((AddressMassChanges)BaseObject).UseDuvodGDPRObjectAdresa && ((AddressMassChanges)BaseObject).UseDuvodGDPRObjectKontakt) protectionObject = 2;  //oboje
            else if (((AddressMassChanges)BaseObject).UseDuvodGDPRObjectAdresa) protectionObject = 0;  //adresa
            cboDuvodGDPRObjekt.SelectedIndex = protectionObject;
            chkAutomatDuvodGDPR.Checked = ((AddressMassChanges)BaseObject).UseAutomatDuvodGDPR;

            // LoadTable must run before EditInDialog so the editor shows the loaded set inside
            // pnlDuvodGDPRPanel.
            m_DuvodGDPR = new ValidityPeriodEditor(((AddressMassChanges)BaseObject).BaseApplication, Guid.Empty, ((AddressMassChanges)BaseObject).DuvodGDPRSet);
            m_DuvodGDPR.LoadTable();
            m_DuvodGDPR.EditInDialog(pnlDuvodGDPRPanel);

            ctlMain.Select();
            // Called after every control holds its loaded value.
            InitChanges(Controls);
            DoNotUseSaveQuestionDialogBeforeClose = true;
        }

        /// <summary>
        /// SaveToObject
        /// </summary>
        protected override bool SaveToObject()
        {
            // Every early exit returns this false value; it becomes true only after the object's
            // own Save succeeds.
            bool ret = false;
            // When the base save fails, nothing on the object is changed by this method.
            if (!base.SaveToObject()) return ret;

            // The code and category checks below run only on the settings page. The sheet check
            // that follows runs either way.
            if (tabControl1.GetSelectedTab() == tPgSettings)
            {
                // Guid.Empty means no series is chosen. Example: both boxes checked with an empty
                // picker stops the save here.
                if (chkKodAdresy.Checked && chkKodAdresyRada.Checked && cboKodAdresyRada.SelectedId() == Guid.Empty)
                {
                    ((AddressMassChanges)BaseObject).BaseApplication.GUIMessageError(StringResources.GetString(-1775984967));
                    return ret;
                }

                //kontroly nahrazena seznamem
                if (chkCategory.Checked && rbDeleteAdresaCategory.Checked
                    && (m_OsobaCategory != null && m_OsobaCategory.BindList.Count < 1))
                {
                    ((AddressMassChanges)BaseObject).BaseApplication.GUIMessageError(StringResources.GetString(-1775992498));
                    // Reached when the replace option is chosen with no groups in the list. If
                    // m_OsobaCategory is null, this check is skipped.
                    return ret;
                }
            }
            //kontrola výběru harků
            if (pnlRadioGroup.Visible
                && rbSelected.Checked
                && ((AddressMassChanges)BaseObject).SheetIDsForChanges.Count == 0)
            {
                ((AddressMassChanges)BaseObject).BaseApplication.GUIMessageError(StringResources.GetString(-1775992357));
                // Applies only when the radio group is visible and "selected sheets" is chosen
                // while SheetIDsForChanges is empty.
                return ret;
            }

            //nastavení property
            ((AddressMassChanges)BaseObject).UseCenHladina = chkCenHladina.Checked;
            ((AddressMassChanges)BaseObject).CenHladina_ID = cboCenHladina.SelectedId();
            ((AddressMassChanges)BaseObject).UseKodAdresy = chkKodAdresy.Checked;
            ((AddressMassChanges)BaseObject).KodAdresy = txtKodAdresy.Text;

            ((AddressMassChanges)BaseObject).UseKodAdresyRada = chkKodAdresyRada.Checked;
            ((AddressMassChanges)BaseObject).KodAdresyRada_ID = cboKodAdresyRada.SelectedId();
            ((AddressMassChanges)BaseObject).UseFyzickaOsoba = chkFyzickaOsoba.Checked;
            ((AddressMassChanges)BaseObject).FyzickaOsoba = cboTypOsoby.SelectedIndex == 1;
            ((AddressMassChanges)BaseObject).UseCategory = chkCategory.Checked;
            ((AddressMassChanges)BaseObject).UseAddAdresaCategory = rbAddAdresaCategory.Checked;
            ((AddressMassChanges)BaseObject).UseDeleteAdresaCategory = rbDeleteAdresaCategory.Checked;
            ((AddressMassChanges)BaseObject).UseAdresaAddDeleteOtherCategory = chkAnoOtherCategory.Checked;
            //category
            m_OsobaCategory.SaveSelection();
            ((AddressMassChanges)BaseObject).Category_IDs = m_OsobaCategory.SelectedIDs;
            ((AddressMassChanges)BaseObject).UseDuvodGDPR = chkDuvodGDPR.Checked;
            ((AddressMassChanges)BaseObject).UseDuvodGDPRObjectAdresa = cboDuvodGDPRObjekt.SelectedIndex == 0 || cboDuvodGDPRObjekt.SelectedIndex == 2;
            ((AddressMassChanges)BaseObject).UseDuvodGDPRObjectKontakt = cboDuvodGDPRObjekt.SelectedIndex == 1 || cboDuvodGDPRObjekt.SelectedIndex == 2;
            ((AddressMassChanges)BaseObject).UseAutomatDuvodGDPR = chkAutomatDuvodGDPR.Checked;
            // The properties above are already on the object at this point. A failed export below
            // returns false without undoing them.
            string sSet = "";
            if (!m_DuvodGDPR.TryExportXml(out sSet))
            {
                ((AddressMassChanges)BaseObject).BaseApplication.GUIMessageBoxError(string.Format(StringResources.GetString(-1775824272), m_DuvodGDPR.ErrorMessage));
                // ErrorMessage from the editor is formatted into the error text shown to the user.
                return ret;
            }
            ((AddressMassChanges)BaseObject).DuvodGDPRSet = sSet;
            // When neither rbOnlyActive nor rbAllSheets is checked, the else branch records
            // SelectedSheets.
            if (rbOnlyActive.Checked)
                ((AddressMassChanges)BaseObject).MassChangesSheetType = MassChangesSheetTypeEnum.OnlyActiveSheet;
            else if (rbAllSheets.Checked)
                ((AddressMassChanges)BaseObject).MassChangesSheetType = MassChangesSheetTypeEnum.AllSheets;
            else
                ((AddressMassChanges)BaseObject).MassChangesSheetType = MassChangesSheetTypeEnum.SelectedSheets;

            ((AddressMassChanges)BaseObject).UseFilter = chkUseFilter.Checked;

            //předat SET
            if (!((AddressMassChanges)BaseObject).Save())
            {
                ((AddressMassChanges)BaseObject).BaseApplication.GUIMessageBoxError(string.Format(StringResources.GetString(-1775824133), ((AddressMassChanges)BaseObject).ErrorMessage));
                // The object's ErrorMessage is shown, and the form returns false with all
                // properties already set.
                return ret;
            }
            ret = true;
            return ret;
        }

        /// <summary>
        /// UpdateControlStates
        /// </summary>
        protected override void UpdateControlStates()
        {
            // The sheet chooser button works only with "selected sheets"; the filter settings
            // button only while the filter is applied.
            btnChangeHarky.Enabled = rbSelected.Checked;
            btnNastaveni.Enabled = chkUseFilter.Checked;
            //CHLD
            cboCenHladina.Enabled = chkCenHladina.Checked;
            txtKodAdresy.Enabled = chkKodAdresy.Checked;
            // Trace: with chkKodAdresy off, the series box and picker stay disabled and keep their
            // checked state, which SaveToObject still writes. With it on and the series checked,
            // the picker is enabled and the text box disabled.
            chkKodAdresyRada.Enabled = false;
            cboKodAdresyRada.Enabled = false;
            if (chkKodAdresy.Checked)
            {
                chkKodAdresyRada.Enabled = true;
                cboKodAdresyRada.Enabled = chkKodAdresyRada.Checked;
                txtKodAdresy.Enabled = !chkKodAdresyRada.Checked;
            }
            cboTypOsoby.Enabled = chkFyzickaOsoba.Checked;
            pnlCategory.Enabled = chkCategory.Checked;
            rbAddAdresaCategory.Visible = chkCategory.Checked;
            rbDeleteAdresaCategory.Visible = chkCategory.Checked;
            // The extra option for addresses already in groups is shown only when groups are on
            // and the add option is chosen.
            chkAnoOtherCategory.Visible = chkCategory.Checked && rbAddAdresaCategory.Checked;
            //protection data
            pnlDuvodGDPRPanel.Enabled = chkDuvodGDPR.Checked;
            cboDuvodGDPRObjekt.Enabled = chkDuvodGDPR.Checked;
            lblDuvodGDPRObjekty.Enabled = chkDuvodGDPR.Checked;
            chkAutomatDuvodGDPR.Enabled = chkDuvodGDPR.Checked;
            lblAutomatDuvodGDPR.Enabled = chkDuvodGDPR.Checked;
            // Visibility depends only on the automatic option, while the checkbox above sets
            // Enabled.
            pnlDuvodGDPRPanel.Visible = !chkAutomatDuvodGDPR.Checked;
        }

        #region Controls events

        /// <summary>
        /// Each handler is guarded by IsLoading, so values set during LoadFromObject do not refresh the
        /// control states one by one.
        /// </summary>
        private void RadioGroupSheets_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        /// <summary>
        /// Wired to rbSelected. rbAllSheets uses the ...1 variant and rbOnlyActive the unsuffixed
        /// one, and Dispose removes them in the same pairing.
        /// </summary>
        private void RadioGroupSheets_CheckedChanged2(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        private void RadioGroupSheets_CheckedChanged1(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        /// <summary>
        /// Refreshes btnNastaveni's Enabled state.
        /// </summary>
        private void chkUseFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        private void btnChangeHarky_Click(object sender, EventArgs e)
        {
            // Opens the sheet chooser only outside loading.
            if (!IsLoading) ChangeSheets();
        }

        /// <summary>
        /// BtnChangeHarky_Click
        /// </summary>
        private void ChangeSheets()
        {
            // The current sheet IDs are turned into one string to preselect them in the chooser,
            // which also gets CurrentBaseList.
            string l_strIDs = SettingsContainer.DatabaseSettings.IdListToString(((AddressMassChanges)BaseObject).SheetIDsForChanges);
            using (ObjectListForm2 l_dlgShtList = new ObjectListForm2(((AddressMassChanges)BaseObject).BaseApplication, StringResources.GetString(-1775867369),
                                                                  DBObjectLocationEnum.Agenda, StringResources.GetString(-1775815170),
                                                                  l_strIDs, ((AddressMassChanges)BaseObject).CurrentBaseList))
            {
                l_dlgShtList.WindowCaption = StringResources.GetString(-1775804604);
                l_dlgShtList.InfoText = StringResources.GetString(-1775992598);

                // When the chooser is cancelled, SheetIDsForChanges stays unchanged.
                if (l_dlgShtList.ShowChooser())
                {
                    // The chosen IDs are parsed back into the list and stored on the object at
                    // once, not in SaveToObject.
                    string l_strIDsOut = l_dlgShtList.SelectedIDs;
                    ((AddressMassChanges)BaseObject).SheetIDsForChanges = SettingsContainer.DatabaseSettings.ParseIdList(l_strIDsOut);
                }
            }
        }

        private void btnNastaveni_Click(object sender, EventArgs e)
        {
            // Unlike the sheet button, this handler has no IsLoading check.
            btnSetFilter();
        }

        /// <summary>
        /// BtnSetFilter_Click
        /// </summary>
        private void btnSetFilter()
        {
            // The filter dialog starts from the object's current filter XML.
            using (CompanyAddressFilter dlg = new CompanyAddressFilter(((AddressMassChanges)BaseObject).BaseApplication, ((AddressMassChanges)BaseObject).FilterSettingsXMLString))
            {
                // Only when CanSave returns true is the new XML copied to the object, immediately
                // and outside SaveToObject.
                if (dlg.CanSave())
                {
                    ((AddressMassChanges)BaseObject).FilterSettingsXMLString = dlg.SettingsXMLString;
                };
            };
        }

        #region Change events

        private void ChkKodAdresy_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        private void chkCenHladina_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        private void ChkKodAdresyRada_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        /// <summary>
        /// The designer wires this to cboCenHladina's selection request.
        /// </summary>
        private void CboKodAdresy_AddNewButtonClick(object sender, EventArgs e)
        {
            CboCenHladina_AddNewButtonClick();
        }

        /// <summary>
        /// CboCenHladina_AddNewButtonClick
        /// </summary>
        private void CboCenHladina_AddNewButtonClick()
        {
            CardSelectionObject l_frmCenHladinaMultiselect = new CardSelectionObject(((AddressMassChanges)BaseObject).BaseApplication);
            try
            {
                // Only one price level can be picked, because a single SelectedID is loaded below.
                l_frmCenHladinaMultiselect.AllowMultiselect = false;

                // On a confirmed pick, the picker is refilled with the new ID preselected.
                if (l_frmCenHladinaMultiselect.SelectItem())
                    cboCenHladina.LoadFromDatabase(((AddressMassChanges)BaseObject).BaseApplication.SQLServer.AgendaConnection,
                                           StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), l_frmCenHladinaMultiselect.SelectedID);
                return;
            }
            finally
            {
                // Runs on every path, including the return above and any exception from
                // LoadFromDatabase.
                l_frmCenHladinaMultiselect.Dispose();
            }
        }

        /// <summary>
        /// The designer wires this to cboCenHladina's clear request.
        /// </summary>
        private void CboKodAdresy_EditValueChanged(object sender, EventArgs e)
        {
            CboKodAdresy_SpinChangeValue();
        }

        /// <summary>
        /// CboKodAdresy_SpinChangeValue
        /// </summary>
        private void CboKodAdresy_SpinChangeValue()
        {
            PriceLevel dlg = new PriceLevel(((AddressMassChanges)BaseObject).BaseApplication);
            try
            {
                // Opens the price level editor for the current selection, which may be Guid.Empty.
                if (dlg.Edit(cboCenHladina.SelectedId()))
                {
                    // After a confirmed edit, the picker is reloaded so it shows the record's
                    // current data under dlg.ID.
                    this.cboCenHladina.LoadFromDatabase(((AddressMassChanges)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775816736), StringResources.GetString(-1775816740), dlg.ID);
                }
            }
            finally
            {
                dlg.Dispose();
                dlg = null;
            }
        }

        /// <summary>
        /// The designer wires this to cboKodAdresyRada's selection request.
        /// </summary>
        private void CboKodAdresyRada_AddNewButtonClick(object sender, EventArgs e)
        {
            SelectKodAdresyRada();
        }

        /// <summary>
        /// SelectKodAdresyRada
        /// </summary>
        private void SelectKodAdresyRada()
        {
            AgendaItemListModule l_modRada = new AgendaItemListModule(((AddressMassChanges)BaseObject).BaseApplication);
            try
            {
                // The prefilter must be added before RunStandalone so the list opens already
                // limited.
                l_modRada.PreFilterExpressionList.Add(StringResources.GetString(-1775823074));
                // Only a confirmed run replaces the series selection.
                if (l_modRada.RunStandalone())
                    cboKodAdresyRada.LoadFromDatabase(((AddressMassChanges)BaseObject).BaseApplication.SQLServer.AgendaConnection,
                                           StringResources.GetString(-1775863049), StringResources.GetString(-1775815170), l_modRada.SelectedID);
            }
            finally
            {
                l_modRada.Dispose();
            }
        }

        /// <summary>
        /// The designer wires this to cboKodAdresyRada's clear request.
        /// </summary>
        private void CboKodAdresyRada_EditValueChanged(object sender, EventArgs e)
        {
            EditKodAdresyRada();
        }

        /// <summary>
        /// EditKodAdresyRada
        /// </summary>
        private void EditKodAdresyRada()
        {
            NumberSeries dlg = new NumberSeries(((AddressMassChanges)BaseObject).BaseApplication);
            try
            {
                // Edits the currently selected series and reloads the picker with dlg.ID when the
                // edit is confirmed.
                if (dlg.Edit(cboKodAdresyRada.SelectedId()))
                {
                    this.cboKodAdresyRada.LoadFromDatabase(((AddressMassChanges)BaseObject).BaseApplication.SQLServer.AgendaConnection, StringResources.GetString(-1775863049), StringResources.GetString(-1775815170), dlg.ID);
                }
            }
            finally
            {
                dlg.Dispose();
            }
        }

        private void ChkFyzickaOsoba_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        /// <summary>
        /// Group checkbox changes show or hide the add and delete options through
        /// UpdateControlStates.
        /// </summary>
        private void ChkCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        private void RbAddAdresaCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        private void RbDeleteAdresaCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        private void ChkDuvodGDPR_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }

        /// <summary>
        /// Toggles whether the GDPR reason panel is visible.
        /// </summary>
        private void ChkAutomatDuvodGDPR_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoading) UpdateControlStates();
        }
        #endregion
        #endregion

        #endregion

        #region Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed only on an explicit dispose, before the controls and editors go
            // away.
            if (disposing)
            {
                // A new EventHandler with the same target and method compares equal to the one
                // added in InitializeComponent, so -= removes it.
                if (btnNastaveni != null) btnNastaveni.Click -= new EventHandler(this.btnNastaveni_Click);
                if (chkUseFilter != null) chkUseFilter.CheckedChanged -= new EventHandler(this.chkUseFilter_CheckedChanged);
                if (btnChangeHarky != null) btnChangeHarky.Click -= new EventHandler(this.btnChangeHarky_Click);
                if (rbSelected != null) rbSelected.CheckedChanged -= new EventHandler(this.RadioGroupSheets_CheckedChanged2);
                if (rbAllSheets != null) rbAllSheets.CheckedChanged -= new EventHandler(this.RadioGroupSheets_CheckedChanged1);
                if (rbOnlyActive != null) rbOnlyActive.CheckedChanged -= new EventHandler(this.RadioGroupSheets_CheckedChanged);
                // The selection and clear handlers of both pickers go through the picker's own
                // Remove methods.
                if (cboCenHladina != null) cboCenHladina.RemoveSelectionRequested(new EventHandler(this.CboKodAdresy_AddNewButtonClick));
                if (cboCenHladina != null) cboCenHladina.RemoveClearRequested(new EventHandler(this.CboKodAdresy_EditValueChanged));
                if (chkCategory != null) chkCategory.CheckedChanged -= new EventHandler(this.ChkCategory_CheckedChanged);
                if (rbAddAdresaCategory != null) rbAddAdresaCategory.CheckedChanged -= new EventHandler(this.RbAddAdresaCategory_CheckedChanged);
                if (rbDeleteAdresaCategory != null) rbDeleteAdresaCategory.CheckedChanged -= new EventHandler(this.RbDeleteAdresaCategory_CheckedChanged);
                if (chkFyzickaOsoba != null) chkFyzickaOsoba.CheckedChanged -= new EventHandler(this.ChkFyzickaOsoba_CheckedChanged);
                if (chkCenHladina != null) chkCenHladina.CheckedChanged -= new EventHandler(this.chkCenHladina_CheckedChanged);
                if (chkDuvodGDPR != null) chkDuvodGDPR.CheckedChanged -= new EventHandler(this.ChkDuvodGDPR_CheckedChanged);
                if (chkAutomatDuvodGDPR != null) chkAutomatDuvodGDPR.CheckedChanged -= new EventHandler(this.ChkAutomatDuvodGDPR_CheckedChanged);
                if (chkKodAdresy != null) chkKodAdresy.CheckedChanged -= new EventHandler(this.ChkKodAdresy_CheckedChanged);
                if (chkKodAdresyRada != null) chkKodAdresyRada.CheckedChanged -= new EventHandler(this.ChkKodAdresyRada_CheckedChanged);
                if (cboKodAdresyRada != null) cboKodAdresyRada.RemoveSelectionRequested(new EventHandler(this.CboKodAdresyRada_AddNewButtonClick));
                if (cboKodAdresyRada != null) cboKodAdresyRada.RemoveClearRequested(new EventHandler(this.CboKodAdresyRada_EditValueChanged));
                // pnlCategory is disposed before m_OsobaCategory, which was embedded in it.
                // Setting the field to null lets later code see it as gone.
                if (pnlCategory != null)
                {
                    pnlCategory.Dispose();
                    pnlCategory = null;
                }
                if (m_OsobaCategory != null)
                {
                    m_OsobaCategory.Dispose();
                    m_OsobaCategory = null;
                }
                // The GDPR editor is disposed and cleared like the group editor.
                if (m_DuvodGDPR != null)
                {
                    m_DuvodGDPR.Dispose();
                    m_DuvodGDPR = null;
                }
            }
            if (disposing && (components != null)) components.Dispose();
            // The base dispose runs last, after the form's own objects are released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressMassChangesForm));
            this.tabControl1 = new GuardedTabControl();
            this.tPgSettings = new System.Windows.Forms.TabPage();
            this.ctlMain = new DevExpress.XtraEditors.XtraScrollableControl();
            this.cboKodAdresyRada = new EntityPicker();
            this.chkKodAdresyRada = new System.Windows.Forms.CheckBox();
            this.chkKodAdresy = new System.Windows.Forms.CheckBox();
            this.txtKodAdresy = new System.Windows.Forms.TextBox();
            this.ctlHeader = new IconTextField();
            this.lblAutomatDuvodGDPR = new System.Windows.Forms.Label();
            this.chkAnoOtherCategory = new System.Windows.Forms.CheckBox();
            this.cboDuvodGDPRObjekt = new System.Windows.Forms.ComboBox();
            this.chkCenHladina = new System.Windows.Forms.CheckBox();
            this.lblDuvodGDPRObjekty = new System.Windows.Forms.Label();
            this.rbDeleteAdresaCategory = new System.Windows.Forms.RadioButton();
            this.chkAutomatDuvodGDPR = new System.Windows.Forms.CheckBox();
            this.chkFyzickaOsoba = new System.Windows.Forms.CheckBox();
            this.pnlDuvodGDPRPanel = new System.Windows.Forms.Panel();
            this.rbAddAdresaCategory = new System.Windows.Forms.RadioButton();
            this.chkDuvodGDPR = new System.Windows.Forms.CheckBox();
            this.cboCenHladina = new EntityPicker();
            this.cboTypOsoby = new System.Windows.Forms.ComboBox();
            this.chkCategory = new System.Windows.Forms.CheckBox();
            this.pnlCategory = new System.Windows.Forms.Panel();
            this.pnlHarky = new System.Windows.Forms.Panel();
            this.pnlHarkyFooter = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblSelectedCount = new System.Windows.Forms.Label();
            this.pnlRadioGroup = new System.Windows.Forms.Panel();
            this.btnNastaveni = new System.Windows.Forms.Button();
            this.chkUseFilter = new System.Windows.Forms.CheckBox();
            this.btnChangeHarky = new System.Windows.Forms.Button();
            this.rbSelected = new System.Windows.Forms.RadioButton();
            this.rbAllSheets = new System.Windows.Forms.RadioButton();
            this.rbOnlyActive = new System.Windows.Forms.RadioButton();
            this.cboHarky = new IconTextField();
            this.tabControl1.SuspendLayout();
            this.tPgSettings.SuspendLayout();
            this.ctlMain.SuspendLayout();
            this.pnlHarky.SuspendLayout();
            this.pnlHarkyFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlRadioGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tPgSettings);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(74, 1);
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SetSelectedIndex(0);
            this.tabControl1.SetSelectionEnabled(false);
            this.tabControl1.Size = new System.Drawing.Size(801, 469);
            this.tabControl1.TabIndex = 9;
            // 
            // tPgSettings
            // 
            this.tPgSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tPgSettings.Controls.Add(this.ctlMain);
            this.tPgSettings.Location = new System.Drawing.Point(4, 5);
            this.tPgSettings.Name = "tPgSettings";
            this.tPgSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tPgSettings.Size = new System.Drawing.Size(793, 460);
            this.tPgSettings.TabIndex = 0;
            this.tPgSettings.Text = "Nastavení";
            // 
            // ctlMain
            // 
            this.ctlMain.Controls.Add(this.cboKodAdresyRada);
            this.ctlMain.Controls.Add(this.chkKodAdresyRada);
            this.ctlMain.Controls.Add(this.chkKodAdresy);
            this.ctlMain.Controls.Add(this.txtKodAdresy);
            this.ctlMain.Controls.Add(this.ctlHeader);
            this.ctlMain.Controls.Add(this.lblAutomatDuvodGDPR);
            this.ctlMain.Controls.Add(this.chkAnoOtherCategory);
            this.ctlMain.Controls.Add(this.cboDuvodGDPRObjekt);
            this.ctlMain.Controls.Add(this.chkCenHladina);
            this.ctlMain.Controls.Add(this.lblDuvodGDPRObjekty);
            this.ctlMain.Controls.Add(this.rbDeleteAdresaCategory);
            this.ctlMain.Controls.Add(this.chkAutomatDuvodGDPR);
            this.ctlMain.Controls.Add(this.chkFyzickaOsoba);
            this.ctlMain.Controls.Add(this.pnlDuvodGDPRPanel);
            this.ctlMain.Controls.Add(this.rbAddAdresaCategory);
            this.ctlMain.Controls.Add(this.chkDuvodGDPR);
            this.ctlMain.Controls.Add(this.cboCenHladina);
            this.ctlMain.Controls.Add(this.cboTypOsoby);
            this.ctlMain.Controls.Add(this.chkCategory);
            this.ctlMain.Controls.Add(this.pnlCategory);
            this.ctlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlMain.Location = new System.Drawing.Point(3, 3);
            this.ctlMain.Name = "ctlMain";
            this.ctlMain.Size = new System.Drawing.Size(787, 454);
            this.ctlMain.TabIndex = 1;
            // 
            // cboKodAdresyRada
            // 
            this.cboKodAdresyRada.AllowEdit(false);
            this.cboKodAdresyRada.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboKodAdresyRada.Location = new System.Drawing.Point(595, 52);
            this.cboKodAdresyRada.MaximumSize = new System.Drawing.Size(2333, 23);
            this.cboKodAdresyRada.MaxLength(32767);
            this.cboKodAdresyRada.Name = "cboKodAdresyRada";
            this.cboKodAdresyRada.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
            this.cboKodAdresyRada.Size = new System.Drawing.Size(164, 23);
            this.cboKodAdresyRada.TabIndex = 7;
            this.cboKodAdresyRada.EmptyTooltip(StringResources.GetString(-1775821986));
            this.cboKodAdresyRada.SelectedTooltip(StringResources.GetString(-1775822043));
            this.cboKodAdresyRada.ClearTooltip(null);
            this.cboKodAdresyRada.AddSelectionRequested(new System.EventHandler(this.CboKodAdresyRada_AddNewButtonClick));
            this.cboKodAdresyRada.AddClearRequested(new System.EventHandler(this.CboKodAdresyRada_EditValueChanged));
            // 
            // chkKodAdresyRada
            // 
            this.chkKodAdresyRada.AutoSize = true;
            this.chkKodAdresyRada.Location = new System.Drawing.Point(386, 55);
            this.chkKodAdresyRada.Name = "chkKodAdresyRada";
            this.chkKodAdresyRada.Size = new System.Drawing.Size(189, 19);
            this.chkKodAdresyRada.TabIndex = 6;
            this.chkKodAdresyRada.Text = "Kód adresy podle aktivní rady";
            this.chkKodAdresyRada.UseVisualStyleBackColor = true;
            this.chkKodAdresyRada.CheckedChanged += new System.EventHandler(this.ChkKodAdresyRada_CheckedChanged);
            // 
            // chkKodAdresy
            // 
            this.chkKodAdresy.AutoSize = true;
            this.chkKodAdresy.Location = new System.Drawing.Point(14, 55);
            this.chkKodAdresy.Name = "chkKodAdresy";
            this.chkKodAdresy.Size = new System.Drawing.Size(128, 19);
            this.chkKodAdresy.TabIndex = 4;
            this.chkKodAdresy.Text = "Hromadný kód adresy";
            this.chkKodAdresy.UseVisualStyleBackColor = true;
            this.chkKodAdresy.CheckedChanged += new System.EventHandler(this.ChkKodAdresy_CheckedChanged);
            // 
            // txtKodAdresy
            // 
            this.txtKodAdresy.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtKodAdresy.Location = new System.Drawing.Point(251, 52);
            this.txtKodAdresy.MaxLength = 10;
            this.txtKodAdresy.Name = "txtKodAdresy";
            this.txtKodAdresy.Size = new System.Drawing.Size(126, 23);
            this.txtKodAdresy.TabIndex = 5;
            // 
            // ctlHeader
            // 
            this.ctlHeader.SetText(StringResources.GetString(-1775825693));
            this.ctlHeader.Location = new System.Drawing.Point(7, 0);
            this.ctlHeader.Name = "ctlHeader";
            this.ctlHeader.Size = new System.Drawing.Size(752, 21);
            this.ctlHeader.TabIndex = 1;
            // 
            // lblAutomatDuvodGDPR
            // 
            this.lblAutomatDuvodGDPR.AutoSize = true;
            this.lblAutomatDuvodGDPR.Location = new System.Drawing.Point(241, 338);
            this.lblAutomatDuvodGDPR.Name = "lblAutomatDuvodGDPR";
            this.lblAutomatDuvodGDPR.Size = new System.Drawing.Size(487, 15);
            this.lblAutomatDuvodGDPR.TabIndex = 19;
            this.lblAutomatDuvodGDPR.Text = "Důvody GDPR pro zpráv                                  m.  se nastaví dle nastavených parametrů pro";
            // 
            // chkAnoOtherCategory
            // 
            this.chkAnoOtherCategory.AutoSize = true;
            this.chkAnoOtherCategory.Location = new System.Drawing.Point(251, 256);
            this.chkAnoOtherCategory.Name = "chkAnoOtherCategory";
            this.chkAnoOtherCategory.Size = new System.Drawing.Size(219, 19);
            this.chkAnoOtherCategory.TabIndex = 14;
            this.chkAnoOtherCategory.Text = "Ano i pro adresy do skupin zařazené";
            this.chkAnoOtherCategory.UseVisualStyleBackColor = true;
            // 
            // cboDuvodGDPRObjekt
            // 
            this.cboDuvodGDPRObjekt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDuvodGDPRObjekt.FormattingEnabled = true;
            this.cboDuvodGDPRObjekt.Items.AddRange(new object[] {
            "Adresu",
            "Kontakt",
            "Adresu i kontakt"});
            this.cboDuvodGDPRObjekt.Location = new System.Drawing.Point(351, 280);
            this.cboDuvodGDPRObjekt.Name = "cboDuvodGDPRObjekt";
            this.cboDuvodGDPRObjekt.Size = new System.Drawing.Size(238, 23);
            this.cboDuvodGDPRObjekt.TabIndex = 17;
            // 
            // chkCenHladina
            // 
            this.chkCenHladina.AutoSize = true;
            this.chkCenHladina.Location = new System.Drawing.Point(14, 28);
            this.chkCenHladina.Name = "chkCenHladina";
            this.chkCenHladina.Size = new System.Drawing.Size(161, 19);
            this.chkCenHladina.TabIndex = 2;
            this.chkCenHladina.Text = StringResources.GetString(-1775991519);
            this.chkCenHladina.UseVisualStyleBackColor = true;
            this.chkCenHladina.CheckedChanged += new System.EventHandler(this.chkCenHladina_CheckedChanged);
            // 
            // lblDuvodGDPRObjekty
            // 
            this.lblDuvodGDPRObjekty.AutoSize = true;
            this.lblDuvodGDPRObjekty.Location = new System.Drawing.Point(251, 285);
            this.lblDuvodGDPRObjekty.Name = "lblDuvodGDPRObjekty";
            this.lblDuvodGDPRObjekty.Size = new System.Drawing.Size(90, 15);
            this.lblDuvodGDPRObjekty.TabIndex = 16;
            this.lblDuvodGDPRObjekty.Text = "Důvod pro daný";
            // 
            // rbDeleteAdresaCategory
            // 
            this.rbDeleteAdresaCategory.AutoSize = true;
            this.rbDeleteAdresaCategory.Location = new System.Drawing.Point(35, 164);
            this.rbDeleteAdresaCategory.Name = "rbDeleteAdresaCategory";
            this.rbDeleteAdresaCategory.Size = new System.Drawing.Size(114, 19);
            this.rbDeleteAdresaCategory.TabIndex = 12;
            this.rbDeleteAdresaCategory.TabStop = true;
            this.rbDeleteAdresaCategory.Text = "Nahrazena seznam";
            this.rbDeleteAdresaCategory.UseVisualStyleBackColor = true;
            this.rbDeleteAdresaCategory.CheckedChanged += new System.EventHandler(this.RbDeleteAdresaCategory_CheckedChanged);
            // 
            // chkAutomatDuvodGDPR
            // 
            this.chkAutomatDuvodGDPR.AutoSize = true;
            this.chkAutomatDuvodGDPR.Location = new System.Drawing.Point(251, 310);
            this.chkAutomatDuvodGDPR.Name = "chkAutomatDuvodGDPR";
            this.chkAutomatDuvodGDPR.Size = new System.Drawing.Size(343, 19);
            this.chkAutomatDuvodGDPR.TabIndex = 18;
            this.chkAutomatDuvodGDPR.Text = "Důvody GDPR pro zpracování osobních údajů nastavit automaticky";
            this.chkAutomatDuvodGDPR.UseVisualStyleBackColor = true;
            this.chkAutomatDuvodGDPR.CheckedChanged += new System.EventHandler(this.ChkAutomatDuvodGDPR_CheckedChanged);
            // 
            // chkFyzickaOsoba
            // 
            this.chkFyzickaOsoba.AutoSize = true;
            this.chkFyzickaOsoba.Location = new System.Drawing.Point(14, 83);
            this.chkFyzickaOsoba.Name = "chkFyzickaOsoba";
            this.chkFyzickaOsoba.Size = new System.Drawing.Size(192, 19);
            this.chkFyzickaOsoba.TabIndex = 8;
            this.chkFyzickaOsoba.Text = "Hromadný typ fyzická osoba";
            this.chkFyzickaOsoba.UseVisualStyleBackColor = true;
            this.chkFyzickaOsoba.CheckedChanged += new System.EventHandler(this.ChkFyzickaOsoba_CheckedChanged);
            // 
            // pnlDuvodGDPRPanel
            // 
            this.pnlDuvodGDPRPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDuvodGDPRPanel.Location = new System.Drawing.Point(251, 365);
            this.pnlDuvodGDPRPanel.Name = "pnlDuvodGDPRPanel";
            this.pnlDuvodGDPRPanel.Size = new System.Drawing.Size(508, 136);
            this.pnlDuvodGDPRPanel.TabIndex = 20;
            // 
            // rbAddAdresaCategory
            // 
            this.rbAddAdresaCategory.AutoSize = true;
            this.rbAddAdresaCategory.Location = new System.Drawing.Point(35, 138);
            this.rbAddAdresaCategory.Name = "rbAddAdresaCategory";
            this.rbAddAdresaCategory.Size = new System.Drawing.Size(115, 19);
            this.rbAddAdresaCategory.TabIndex = 11;
            this.rbAddAdresaCategory.TabStop = true;
            this.rbAddAdresaCategory.Text = "Přidat k existujícím";
            this.rbAddAdresaCategory.UseVisualStyleBackColor = true;
            this.rbAddAdresaCategory.CheckedChanged += new System.EventHandler(this.RbAddAdresaCategory_CheckedChanged);
            // 
            // chkDuvodGDPR
            // 
            this.chkDuvodGDPR.AutoSize = true;
            this.chkDuvodGDPR.Location = new System.Drawing.Point(14, 284);
            this.chkDuvodGDPR.Name = "chkDuvodGDPR";
            this.chkDuvodGDPR.Size = new System.Drawing.Size(212, 19);
            this.chkDuvodGDPR.TabIndex = 15;
            this.chkDuvodGDPR.Text = "Kontrola důvodu zpracování (GDPR)";
            this.chkDuvodGDPR.UseVisualStyleBackColor = true;
            this.chkDuvodGDPR.CheckedChanged += new System.EventHandler(this.ChkDuvodGDPR_CheckedChanged);
            // 
            // cboCenHladina
            // 
            this.cboCenHladina.AllowEdit(false);
            this.cboCenHladina.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cboCenHladina.Location = new System.Drawing.Point(251, 24);
            this.cboCenHladina.MaximumSize = new System.Drawing.Size(2333, 23);
            this.cboCenHladina.MaxLength(32767);
            this.cboCenHladina.Name = "cboCenHladina";
            this.cboCenHladina.EditBackColor(System.Drawing.Color.FromArgb(255, 255, 225));
            this.cboCenHladina.Size = new System.Drawing.Size(238, 23);
            this.cboCenHladina.TabIndex = 3;
            this.cboCenHladina.EmptyTooltip(StringResources.GetString(-1775822326));
            this.cboCenHladina.SelectedTooltip(StringResources.GetString(-1775822115));
            this.cboCenHladina.ClearTooltip(StringResources.GetString(-1775822168));
            this.cboCenHladina.AddSelectionRequested(new System.EventHandler(this.CboKodAdresy_AddNewButtonClick));
            this.cboCenHladina.AddClearRequested(new System.EventHandler(this.CboKodAdresy_EditValueChanged));
            // 
            // cboTypOsoby
            // 
            this.cboTypOsoby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTypOsoby.FormattingEnabled = true;
            this.cboTypOsoby.Items.AddRange(new object[] {
            "Právnická osoba",
            "Fyzická osoba"});
            this.cboTypOsoby.Location = new System.Drawing.Point(251, 80);
            this.cboTypOsoby.Name = "cboTypOsoby";
            this.cboTypOsoby.Size = new System.Drawing.Size(75, 23);
            this.cboTypOsoby.TabIndex = 9;
            // 
            // chkCategory
            // 
            this.chkCategory.AutoSize = true;
            this.chkCategory.Location = new System.Drawing.Point(14, 111);
            this.chkCategory.Name = "chkCategory";
            this.chkCategory.Size = new System.Drawing.Size(120, 19);
            this.chkCategory.TabIndex = 10;
            this.chkCategory.Text = "Zařazení do skupin";
            this.chkCategory.UseVisualStyleBackColor = true;
            this.chkCategory.CheckedChanged += new System.EventHandler(this.ChkCategory_CheckedChanged);
            // 
            // pnlCategory
            // 
            this.pnlCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCategory.Location = new System.Drawing.Point(251, 111);
            this.pnlCategory.Name = "pnlCategory";
            this.pnlCategory.Size = new System.Drawing.Size(508, 138);
            this.pnlCategory.TabIndex = 13;
            // 
            // pnlHarky
            // 
            this.pnlHarky.Controls.Add(this.pnlHarkyFooter);
            this.pnlHarky.Controls.Add(this.lblSelectedCount);
            this.pnlHarky.Controls.Add(this.pnlRadioGroup);
            this.pnlHarky.Controls.Add(this.cboHarky);
            this.pnlHarky.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHarky.Location = new System.Drawing.Point(0, 494);
            this.pnlHarky.Name = "pnlHarky";
            this.pnlHarky.Size = new System.Drawing.Size(801, 97);
            this.pnlHarky.TabIndex = 2;
            // 
            // pnlHarkyFooter
            // 
            this.pnlHarkyFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlHarkyFooter.Controls.Add(this.lblInfo);
            this.pnlHarkyFooter.Controls.Add(this.pictureBox2);
            this.pnlHarkyFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHarkyFooter.Location = new System.Drawing.Point(0, 64);
            this.pnlHarkyFooter.Name = "pnlHarkyFooter";
            this.pnlHarkyFooter.Size = new System.Drawing.Size(801, 33);
            this.pnlHarkyFooter.TabIndex = 3;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(30, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(15, 15);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "...";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(7, 9);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // lblSelectedCount
            // 
            this.lblSelectedCount.AutoSize = true;
            this.lblSelectedCount.Location = new System.Drawing.Point(14, 36);
            this.lblSelectedCount.Name = "lblSelectedCount";
            this.lblSelectedCount.Size = new System.Drawing.Size(15, 15);
            this.lblSelectedCount.TabIndex = 8;
            this.lblSelectedCount.Text = "...";
            // 
            // pnlRadioGroup
            // 
            this.pnlRadioGroup.Controls.Add(this.btnNastaveni);
            this.pnlRadioGroup.Controls.Add(this.chkUseFilter);
            this.pnlRadioGroup.Controls.Add(this.btnChangeHarky);
            this.pnlRadioGroup.Controls.Add(this.rbSelected);
            this.pnlRadioGroup.Controls.Add(this.rbAllSheets);
            this.pnlRadioGroup.Controls.Add(this.rbOnlyActive);
            this.pnlRadioGroup.Location = new System.Drawing.Point(14, 30);
            this.pnlRadioGroup.Name = "panel1";
            this.pnlRadioGroup.Size = new System.Drawing.Size(776, 25);
            this.pnlRadioGroup.TabIndex = 7;
            // 
            // btnNastaveni
            // 
            this.btnNastaveni.Location = new System.Drawing.Point(666, -1);
            this.btnNastaveni.Name = "btnNastaveni";
            this.btnNastaveni.Size = new System.Drawing.Size(108, 27);
            this.btnNastaveni.TabIndex = 5;
            this.btnNastaveni.Text = "Nastavení...";
            this.btnNastaveni.UseVisualStyleBackColor = true;
            this.btnNastaveni.Click += new System.EventHandler(this.btnNastaveni_Click);
            // 
            // chkUseFilter
            // 
            this.chkUseFilter.AutoSize = true;
            this.chkUseFilter.Location = new System.Drawing.Point(580, 3);
            this.chkUseFilter.Name = "chkUseFilter";
            this.chkUseFilter.Size = new System.Drawing.Size(80, 19);
            this.chkUseFilter.TabIndex = 4;
            this.chkUseFilter.Text = "Aplikovat";
            this.chkUseFilter.UseVisualStyleBackColor = true;
            this.chkUseFilter.CheckedChanged += new System.EventHandler(this.chkUseFilter_CheckedChanged);
            // 
            // btnChangeHarky
            // 
            this.btnChangeHarky.Location = new System.Drawing.Point(429, -1);
            this.btnChangeHarky.Name = "btnChangeHarky";
            this.btnChangeHarky.Size = new System.Drawing.Size(83, 27);
            this.btnChangeHarky.TabIndex = 3;
            this.btnChangeHarky.Text = "Upravit harky...";
            this.btnChangeHarky.UseVisualStyleBackColor = true;
            this.btnChangeHarky.Click += new System.EventHandler(this.btnChangeHarky_Click);
            // 
            // rbSelected
            // 
            this.rbSelected.AutoSize = true;
            this.rbSelected.Location = new System.Drawing.Point(282, 2);
            this.rbSelected.Name = "rbSelected";
            this.rbSelected.Size = new System.Drawing.Size(132, 19);
            this.rbSelected.TabIndex = 2;
            this.rbSelected.Text = "Na vybrané harky...";
            this.rbSelected.UseVisualStyleBackColor = true;
            this.rbSelected.CheckedChanged += new System.EventHandler(this.RadioGroupSheets_CheckedChanged2);
            // 
            // rbAllSheets
            // 
            this.rbAllSheets.AutoSize = true;
            this.rbAllSheets.Location = new System.Drawing.Point(159, 2);
            this.rbAllSheets.Name = "rbAllSheets";
            this.rbAllSheets.Size = new System.Drawing.Size(107, 19);
            this.rbAllSheets.TabIndex = 1;
            this.rbAllSheets.Text = "Na všechny harky";
            this.rbAllSheets.UseVisualStyleBackColor = true;
            this.rbAllSheets.CheckedChanged += new System.EventHandler(this.RadioGroupSheets_CheckedChanged1);
            // 
            // rbOnlyActive
            // 
            this.rbOnlyActive.AutoSize = true;
            this.rbOnlyActive.Checked = true;
            this.rbOnlyActive.Location = new System.Drawing.Point(3, 2);
            this.rbOnlyActive.Name = "rbOnlyActive";
            this.rbOnlyActive.Size = new System.Drawing.Size(140, 19);
            this.rbOnlyActive.TabIndex = 0;
            this.rbOnlyActive.TabStop = true;
            this.rbOnlyActive.Text = "Pouze na aktivní harky";
            this.rbOnlyActive.UseVisualStyleBackColor = true;
            this.rbOnlyActive.CheckedChanged += new System.EventHandler(this.RadioGroupSheets_CheckedChanged);
            // 
            // cboHarky
            // 
            this.cboHarky.SetText("Harky k aktualizaci:");
            this.cboHarky.Location = new System.Drawing.Point(7, 7);
            this.cboHarky.Name = "cboHarky";
            this.cboHarky.Size = new System.Drawing.Size(780, 21);
            this.cboHarky.TabIndex = 3;
            // 
            // AddressMassChangesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 591);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlHarky);
            this.Name = "AddressMassChangesForm";
            this.Text = "Hromadné změny";
            this.Controls.SetChildIndex(this.pnlHarky, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tPgSettings.ResumeLayout(false);
            this.ctlMain.ResumeLayout(false);
            this.ctlMain.PerformLayout();
            this.pnlHarky.ResumeLayout(false);
            this.pnlHarky.PerformLayout();
            this.pnlHarkyFooter.ResumeLayout(false);
            this.pnlHarkyFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlRadioGroup.ResumeLayout(false);
            this.pnlRadioGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
