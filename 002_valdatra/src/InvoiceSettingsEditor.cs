/*
 * A Windows Forms edit form copies the fields of a PaymentTypeCard into its controls and writes
 * them back. LoadFromObject fills the controls from BaseObject. SaveToObject writes every control
 * value back onto the object and then persists it, and only if the base form accepts first. The
 * picker buttons open modal dialogs, take the ID they return and reload the matching picker with
 * it selected. OfferTemplate maps a Guid key and a name onto the SablonaNabidka table through XPO.
 * ServerSelector hands itself to a server selection dialog and reports whether the user confirmed
 * it.
 */
using System;

using System.ComponentModel;

using DevExpress.Xpo;

using System.Windows.Forms;

using System.Drawing;

using valdatra;



/// <summary>
/// Edit form whose BaseObject must be a PaymentTypeCard. Every method casts it without a type
/// check, so any other object throws InvalidCastException on first use.
/// </summary>
internal sealed class InvoiceSettingsEditor : BaseEditForm
{
    #region Konstruktor a sestaveni formulare        

    public InvoiceSettingsEditor()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The base load runs first. Each picker is then loaded from the agenda connection's table with
    /// the stored ID preselected. Text fields, checkboxes and the two RTF editors are filled
    /// directly from the card.
    /// </summary>
    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        m_tbNazev.Text = ((PaymentTypeCard)BaseObject).Nazev;
        m_tbKod.Text = ((PaymentTypeCard)BaseObject).Code;
        m_cmbCisloRady.LoadFromDatabase(((PaymentTypeCard)BaseObject).BaseApplication.SQLServer.AgendaConnection, "CisloDokladuRada", "Nazev", ((PaymentTypeCard)BaseObject).CisloDokladuRada_ID);
        m_tbNadpis.Text = ((PaymentTypeCard)BaseObject).Nadpis;
        // The combo item order must match the enum values, because the index is cast straight to
        // and from the enum here and in SaveToObject. Inserting or reordering items changes which
        // rounding gets stored.
        RoundingCombo.SelectedIndex = (int)((PaymentTypeCard)BaseObject).RoundingType;
        // The same index-to-enum rule holds for the release combo, which has three items. An enum
        // value of 3 or more would throw ArgumentOutOfRangeException when assigned as
        // SelectedIndex.
        RoundingReleaseCombo.SelectedIndex = (int)((PaymentTypeCard)BaseObject).DissolveRoundingType;
        m_chbAutoVarSymbol.Checked = ((PaymentTypeCard)BaseObject).AutoVarSymbol;

        m_cmbBankovniUcet.LoadFromDatabase(((PaymentTypeCard)BaseObject).BaseApplication.SQLServer.AgendaConnection, "BankovniUcet", "Nazev", ((PaymentTypeCard)BaseObject).BankovniUcet_ID);

        m_chbPlatbaPodleProcent.Checked = ((PaymentTypeCard)BaseObject).PlatbaPodleProcent;
        m_seProcent.SetValue(((PaymentTypeCard)BaseObject).PlatbaProcento);
        m_chbZalohovaFaktura.Checked = ((PaymentTypeCard)BaseObject).ZalohovaFaktura;
        m_tbNadpisZalohovaFaktura.Text = ((PaymentTypeCard)BaseObject).NadpisZalohovaFaktura;
        // The label text and the release combo's visibility depend on whether the current company
        // is a VAT payer. When the combo is hidden, SaveToObject still writes its index back.
        m_lblZaokrouhleni.Text = (((PaymentTypeCard)BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? "Typ zaokrouhlení bez DPH" : "Typ zaokrouhlení");
        RoundingReleaseCombo.Visible = ((PaymentTypeCard)BaseObject).BaseApplication.CurrentFirma.PlatceDPH;
        m_lblRozpZaokrouhleni.Visible = ((PaymentTypeCard)BaseObject).BaseApplication.CurrentFirma.PlatceDPH;
        m_tbpopis.AssignSource(((PaymentTypeCard)BaseObject).BaseApplication);
        // The editor font is applied before the RTF text is assigned. Both editors get the same
        // font from the database settings.
        m_tbpopis.SetEditorFont(SettingsContainer.DatabaseSettings.GetEditorFont());
        m_tbpopis.editor.Rtf = ((PaymentTypeCard)BaseObject).TextPred;
        m_tbpPosilatZa.AssignSource(((PaymentTypeCard)BaseObject).BaseApplication);
        m_tbpPosilatZa.SetEditorFont(SettingsContainer.DatabaseSettings.GetEditorFont());
        m_tbpPosilatZa.editor.Rtf = ((PaymentTypeCard)BaseObject).TextZa;

        //nastavení focusu do prvního formulářového prvku
        try
        {
            // Any exception from Select is swallowed, so a failed focus attempt does not abort the
            // rest of the load.
            m_tbNazev.Select();
        }
        catch
        {
        }
        RegisterControls(Controls);
    }

    /// <summary>
    /// Returns false without touching the card if the base validation rejects. Otherwise it copies
    /// every control onto the card before calling Save. When Save fails, the card keeps the edited
    /// values, the error text from the card is shown, and false is returned.
    /// </summary>
    protected override bool SaveToObject()
    {
        bool result = false;
        if (!base.SaveToObject())
        {
            return result;
        }

        ((PaymentTypeCard)BaseObject).Nazev = m_tbNazev.Text;
        ((PaymentTypeCard)BaseObject).Code = m_tbKod.Text;
        ((PaymentTypeCard)BaseObject).CisloDokladuRada_ID = m_cmbCisloRady.SelectedId();
        ((PaymentTypeCard)BaseObject).Nadpis = m_tbNadpis.Text;
        ((PaymentTypeCard)BaseObject).AutoVarSymbol = m_chbAutoVarSymbol.Checked;
        ((PaymentTypeCard)BaseObject).BankovniUcet_ID = m_cmbBankovniUcet.SelectedId();
        ((PaymentTypeCard)BaseObject).PlatbaPodleProcent = m_chbPlatbaPodleProcent.Checked;
        ((PaymentTypeCard)BaseObject).PlatbaProcento = m_seProcent.GetValue();
        ((PaymentTypeCard)BaseObject).ZalohovaFaktura = m_chbZalohovaFaktura.Checked;
        ((PaymentTypeCard)BaseObject).NadpisZalohovaFaktura = m_tbNadpisZalohovaFaktura.Text;
        ((PaymentTypeCard)BaseObject).RoundingType = (ZaokrouhleniTypeEnum) RoundingCombo.SelectedIndex;
        ((PaymentTypeCard)BaseObject).DissolveRoundingType = (RozpusteniZaokrouhleniTypeEnum) RoundingReleaseCombo.SelectedIndex;
        ((PaymentTypeCard)BaseObject).TextPred = m_tbpopis.editor.Rtf;
        ((PaymentTypeCard)BaseObject).TextZa = m_tbpPosilatZa.editor.Rtf;

        if (!((PaymentTypeCard)BaseObject).Save())
        {
            ((PaymentTypeCard)BaseObject).BaseApplication.ShowErrorMessage(string.Format("Při uložení došlo k chybě: {0}", ((PaymentTypeCard)BaseObject).ErrorMessage));
            return result;
        }

        result = true;
        return result;
    }

    /// <summary>
    /// Enter without Ctrl is swallowed while either description tab is selected. Ctrl+Enter, and
    /// Enter on the other tab, still reach the base handler.
    /// </summary>
    protected override void HandleKeyDown(object sender, KeyEventArgs e)
    {
        if (m_tcPopisy.GetSelectedTab() == this.m_tpPopis && !e.Control && e.KeyCode == Keys.Return)
        {
            // neukládat při stisknutí ENTER v editaci textu
            return;
        }
        if (m_tcPopisy.GetSelectedTab() == this.m_tpPopisZa && !e.Control && e.KeyCode == Keys.Return)
        {
            // neukládat při stisknutí ENTER v editaci popisu
            return;
        }
        base.HandleKeyDown(sender, e);
    }

    private void m_btCisloRady_Add(object sender, EventArgs e)
    {
        m_cisloRady_AddNew();
    }

    /// <summary>
    /// The dialog is prefiltered to two document-number kinds, built from the enum's integer
    /// values. The picker is reloaded with the chosen ID only when the dialog reports success. The
    /// dialog is disposed in every case.
    /// </summary>
    private void m_cisloRady_AddNew()
    {
        AgendaItemListModule l_dlg = new AgendaItemListModule(((PaymentTypeCard)BaseObject).BaseApplication);
        try
        {
            l_dlg.PreFilterExpressionList.Add($"enumDruhCislaDokladu = {(int)DruhCislaDokladuEnum.FakturaVystavena} OR enumDruhCislaDokladu = {(int)DruhCislaDokladuEnum.FakturaProformaVystavena}");
            if (l_dlg.RunStandalone())
            {
                m_cmbCisloRady.LoadFromDatabase(((PaymentTypeCard)BaseObject).BaseApplication.SQLServer.AgendaConnection, "CisloDokladuRada", "Nazev", l_dlg.SelectedID);
            }
        }
        finally
        {
            l_dlg.Dispose();
        }
    }

    private void m_btCisloRady_Modify(object sender, EventArgs e)
    {
        m_cisloRady_Modify();
    }

    /// <summary>
    /// Opens the number series editor on the currently selected ID. After a successful edit, the
    /// picker is reloaded so a renamed series shows its new name.
    /// </summary>
    private void m_cisloRady_Modify()
    {
        NumberSeries l_dlg = new NumberSeries(((PaymentTypeCard)BaseObject).BaseApplication);
        try
        {
            if (l_dlg.Edit(m_cmbCisloRady.SelectedId()))
            {
                m_cmbCisloRady.LoadFromDatabase(((PaymentTypeCard)BaseObject).BaseApplication.SQLServer.AgendaConnection, "CisloDokladuRada", "Nazev", l_dlg.ID);
            }
        }
        finally
        {
            l_dlg.Dispose();
        }
    }

    private void m_btBankovniUcet_Add(object sender, EventArgs e)
    {
        m_bankovniUcet_AddNew();
    }

    /// <summary>
    /// The wait cursor is reset explicitly on each early return and at the end, because the finally
    /// blocks only dispose the dialogs. Picking from the list gives only an ID. The BankAccount
    /// dialog then loads that record, and the ID it reports is used to reload the picker.
    /// </summary>
    private void m_bankovniUcet_AddNew()
    {
        this.Cursor = Cursors.WaitCursor;
        AgendaList l_dlg = new AgendaList(((PaymentTypeCard)BaseObject).BaseApplication);
        try
        {
            l_dlg.AllowMultiselect = false;
            if (!l_dlg.PickDefault())
            {
                this.Cursor = Cursors.Default;
                return;
            }

            BankAccount l_editDlg = new BankAccount(((PaymentTypeCard)BaseObject).BaseApplication);
            try
            {
                if (!l_editDlg.LoadRecord(l_dlg.SelectedID))
                {
                    this.Cursor = Cursors.Default;
                    ((PaymentTypeCard)BaseObject).BaseApplication.ShowErrorMessage(l_editDlg.ErrorMessage);
                    return;
                }
                m_cmbBankovniUcet.LoadFromDatabase(((PaymentTypeCard)BaseObject).BaseApplication.SQLServer.AgendaConnection, "BankovniUcet", "Nazev", l_editDlg.ID);
            }
            finally
            {
                l_editDlg.Dispose();
            }
        }
        finally
        {
            l_dlg.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    private void m_btBankovniUcet_Modify(object sender, EventArgs e)
    {
        m_bankovniUcet_Modify();
    }

    /// <summary>
    /// Edits the account currently selected in the picker and reloads the picker with the dialog's
    /// ID after a successful edit.
    /// </summary>
    private void m_bankovniUcet_Modify()
    {
        this.Cursor = Cursors.WaitCursor;
        BankAccount l_dlg = new BankAccount(((PaymentTypeCard)BaseObject).BaseApplication);
        try
        {
            if (l_dlg.Edit(m_cmbBankovniUcet.SelectedId()))
            {
                m_cmbBankovniUcet.LoadFromDatabase(((PaymentTypeCard)BaseObject).BaseApplication.SQLServer.AgendaConnection, "BankovniUcet", "Nazev", l_dlg.ID);
            }
        }
        finally
        {
            l_dlg.Dispose();
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// The percentage box is enabled only while distribution by percent is checked. All other
    /// states come from the base class.
    /// </summary>
    protected override void UpdateControlStates()
    {
        base.UpdateControlStates();
        m_seProcent.Enabled = m_chbPlatbaPodleProcent.Checked;
    }

    /// <summary>
    /// Runs UpdateControlStates only while IsLoading is true.
    /// </summary>
    private void m_chbPlatbaPodleProcent_CheckedChanged(object sender, EventArgs e)
    {
        if (IsLoading) UpdateControlStates();
    }
    #endregion

    #region Uvolnění zdrojů

    /// <summary>
    /// Passes new delegates that target the same method and instance as those added in
    /// InitializeComponent. Delegate equality lets these removals match the earlier subscriptions.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (m_cmbBankovniUcet != null) m_cmbBankovniUcet.RemoveSelectionRequested(new EventHandler(m_btBankovniUcet_Add));
            if (m_cmbBankovniUcet != null) m_cmbBankovniUcet.RemoveClearRequested(new EventHandler(m_btBankovniUcet_Modify));
            if (m_cmbCisloRady != null) m_cmbCisloRady.RemoveSelectionRequested(new EventHandler(m_btCisloRady_Add));
            if (m_cmbCisloRady != null) m_cmbCisloRady.RemoveClearRequested(new EventHandler(m_btCisloRady_Modify));
            if (m_chbPlatbaPodleProcent != null) m_chbPlatbaPodleProcent.CheckedChanged -= new EventHandler(m_chbPlatbaPodleProcent_CheckedChanged);
        }

        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// InitializeComponent never assigns this field, so it stays null, and the null check in
    /// Dispose skips it.
    /// </summary>
    private IContainer components;
    private GuardedTabControl m_tcHlavni;
    private TabPage m_tpZakladni;
    
    private EntityPicker m_cmbCisloRady;
    private Label m_lblCisloRady;
    private IconTextField m_phaZakladni;
    private Label m_lblKod;
    private TextBox m_tbKod;
    private IconTextField m_phaZobrazeni;
    private CheckBox m_chbAutoVarSymbol;
    
    private EntityPicker m_cmbBankovniUcet;    
    private Label m_lblBankovniUcet;
    private DecimalTextBox m_seProcent;
    private CheckBox m_chbPlatbaPodleProcent;        
    private Label m_lblNadpisZalohovaFaktura;
    private Label m_lblVychoziProcento;
    private CheckBox m_chbZalohovaFaktura;
    private TextBox m_tbNadpisZalohovaFaktura;
    private Label m_lblZaokrouhleni;
    private TextBox m_tbNadpis;
    private TextBox m_tbNazev;
    private Label m_lblNazev;
    /// <summary>
    /// Public, unlike the other controls. Its item order is tied to ZaokrouhleniTypeEnum through
    /// the index casts.
    /// </summary>
    public ComboBox RoundingCombo;
    public ComboBox RoundingReleaseCombo;
    private Label m_lblRozpZaokrouhleni;
    private GuardedTabControl m_tcPopisy;
    private TabPage m_tpPopis;
    private TabPage m_tpPopisZa;
    private NoteEditor m_tbpopis;
    private NoteEditor m_tbpPosilatZa;
    #region Kod vygenerovany pomoci "Windows Form konstruktoru"

    /// <summary>
    /// Layout is suspended while the controls are created and configured, then resumed at the end.
    /// Each picker's selection request is wired to its Add handler and its clear request to its
    /// Modify handler. The main tab control has tab selection disabled and a header height of 1, so
    /// only its single page is used.
    /// </summary>
    private void InitializeComponent()
    {
        this.m_tcHlavni = new GuardedTabControl();
        this.m_tpZakladni = new System.Windows.Forms.TabPage();
        this.m_tcPopisy = new GuardedTabControl();
        this.m_tpPopis = new System.Windows.Forms.TabPage();
        this.m_tbpopis = new NoteEditor();
        this.m_tpPopisZa = new System.Windows.Forms.TabPage();
        this.m_tbpPosilatZa = new NoteEditor();
        this.m_lblRozpZaokrouhleni = new System.Windows.Forms.Label();
        this.RoundingReleaseCombo = new System.Windows.Forms.ComboBox();
        this.m_lblZaokrouhleni = new System.Windows.Forms.Label();
        this.RoundingCombo = new System.Windows.Forms.ComboBox();
        this.m_tbNadpisZalohovaFaktura = new System.Windows.Forms.TextBox();
        this.m_lblNadpisZalohovaFaktura = new System.Windows.Forms.Label();
        this.m_tbNadpis = new System.Windows.Forms.TextBox();
        this.m_tbKod = new System.Windows.Forms.TextBox();
        this.m_lblKod = new System.Windows.Forms.Label();
        this.m_chbZalohovaFaktura = new System.Windows.Forms.CheckBox();
        this.m_lblVychoziProcento = new System.Windows.Forms.Label();
        this.m_seProcent = new DecimalTextBox();
        this.m_chbPlatbaPodleProcent = new System.Windows.Forms.CheckBox();
        this.m_cmbBankovniUcet = new EntityPicker();
        this.m_lblBankovniUcet = new System.Windows.Forms.Label();
        this.m_chbAutoVarSymbol = new System.Windows.Forms.CheckBox();
        this.m_cmbCisloRady = new EntityPicker();
        this.m_lblCisloRady = new System.Windows.Forms.Label();
        this.m_phaZakladni = new IconTextField();
        this.m_lblNazev = new System.Windows.Forms.Label();
        this.m_tbNazev = new System.Windows.Forms.TextBox();
        this.m_phaZobrazeni = new IconTextField();
        this.m_tcHlavni.SuspendLayout();
        this.m_tpZakladni.SuspendLayout();
        this.m_tcPopisy.SuspendLayout();
        this.m_tpPopis.SuspendLayout();
        this.m_tpPopisZa.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_tcHlavni
        // 
        this.m_tcHlavni.Controls.Add(this.m_tpZakladni);
        this.m_tcHlavni.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_tcHlavni.ItemSize = new System.Drawing.Size(58, 1);
        this.m_tcHlavni.Location = new System.Drawing.Point(0, 25);
        this.m_tcHlavni.Name = "m_tcHlavni";
        this.m_tcHlavni.SetSelectedIndex(0);
        this.m_tcHlavni.SetSelectionEnabled(false);
        this.m_tcHlavni.Size = new System.Drawing.Size(971, 620);
        this.m_tcHlavni.TabIndex = 5;
        // 
        // m_tpZakladni
        // 
        this.m_tpZakladni.BackColor = System.Drawing.SystemColors.Control;
        this.m_tpZakladni.Controls.Add(this.m_tcPopisy);
        this.m_tpZakladni.Controls.Add(this.m_lblRozpZaokrouhleni);
        this.m_tpZakladni.Controls.Add(this.RoundingReleaseCombo);
        this.m_tpZakladni.Controls.Add(this.m_lblZaokrouhleni);
        this.m_tpZakladni.Controls.Add(this.RoundingCombo);
        this.m_tpZakladni.Controls.Add(this.m_tbNadpisZalohovaFaktura);
        this.m_tpZakladni.Controls.Add(this.m_lblNadpisZalohovaFaktura);
        this.m_tpZakladni.Controls.Add(this.m_tbNadpis);
        this.m_tpZakladni.Controls.Add(this.m_tbKod);
        this.m_tpZakladni.Controls.Add(this.m_lblKod);
        this.m_tpZakladni.Controls.Add(this.m_chbZalohovaFaktura);
        this.m_tpZakladni.Controls.Add(this.m_lblVychoziProcento);
        this.m_tpZakladni.Controls.Add(this.m_seProcent);
        this.m_tpZakladni.Controls.Add(this.m_chbPlatbaPodleProcent);
        this.m_tpZakladni.Controls.Add(this.m_cmbBankovniUcet);
        this.m_tpZakladni.Controls.Add(this.m_lblBankovniUcet);
        this.m_tpZakladni.Controls.Add(this.m_chbAutoVarSymbol);
        this.m_tpZakladni.Controls.Add(this.m_cmbCisloRady);
        this.m_tpZakladni.Controls.Add(this.m_lblCisloRady);
        this.m_tpZakladni.Controls.Add(this.m_phaZakladni);
        this.m_tpZakladni.Controls.Add(this.m_lblNazev);
        this.m_tpZakladni.Controls.Add(this.m_tbNazev);
        this.m_tpZakladni.Controls.Add(this.m_phaZobrazeni);
        this.m_tpZakladni.Location = new System.Drawing.Point(4, 5);
        this.m_tpZakladni.Name = "m_tpZakladni";
        this.m_tpZakladni.Padding = new System.Windows.Forms.Padding(3);
        this.m_tpZakladni.Size = new System.Drawing.Size(963, 611);
        this.m_tpZakladni.TabIndex = 0;
        this.m_tpZakladni.Text = "Základní";
        // 
        // m_tcPopisy
        // 
        this.m_tcPopisy.Controls.Add(this.m_tpPopis);
        this.m_tcPopisy.Controls.Add(this.m_tpPopisZa);
        this.m_tcPopisy.Location = new System.Drawing.Point(16, 216);
        this.m_tcPopisy.Name = "m_tcPopisy";
        this.m_tcPopisy.SetSelectedIndex(0);
        this.m_tcPopisy.SetSelectionEnabled(true);
        this.m_tcPopisy.Size = new System.Drawing.Size(936, 381);
        this.m_tcPopisy.TabIndex = 140;
        // 
        // m_tpPopis
        // 
        this.m_tpPopis.BackColor = System.Drawing.SystemColors.Control;
        this.m_tpPopis.Controls.Add(this.m_tbpopis);
        this.m_tpPopis.Location = new System.Drawing.Point(4, 24);
        this.m_tpPopis.Name = "m_tpPopis";
        this.m_tpPopis.Padding = new System.Windows.Forms.Padding(3);
        this.m_tpPopis.Size = new System.Drawing.Size(928, 353);
        this.m_tpPopis.TabIndex = 0;
        this.m_tpPopis.Text = "Text dokladu před položkami";
        // 
        // m_tbpopis
        // 
        this.m_tbpopis.SetSource(null);
        this.m_tbpopis.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_tbpopis.SetLocked(false);
        this.m_tbpopis.Location = new System.Drawing.Point(3, 3);
        this.m_tbpopis.Name = "m_tbpopis";
        this.m_tbpopis.Size = new System.Drawing.Size(922, 347);
        this.m_tbpopis.TabIndex = 1;
        // 
        // m_tpPopisZa
        // 
        this.m_tpPopisZa.BackColor = System.Drawing.SystemColors.Control;
        this.m_tpPopisZa.Controls.Add(this.m_tbpPosilatZa);
        this.m_tpPopisZa.Location = new System.Drawing.Point(4, 24);
        this.m_tpPopisZa.Name = "m_tpPopisZa";
        this.m_tpPopisZa.Padding = new System.Windows.Forms.Padding(3);
        this.m_tpPopisZa.Size = new System.Drawing.Size(928, 353);
        this.m_tpPopisZa.TabIndex = 1;
        this.m_tpPopisZa.Text = "Text dokladu za položkami";
        // 
        // m_tbpPosilatZa
        // 
        this.m_tbpPosilatZa.SetSource(null);
        this.m_tbpPosilatZa.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_tbpPosilatZa.SetLocked(false);
        this.m_tbpPosilatZa.Location = new System.Drawing.Point(3, 3);
        this.m_tbpPosilatZa.Name = "m_tbpPosilatZa";
        this.m_tbpPosilatZa.Size = new System.Drawing.Size(922, 347);
        this.m_tbpPosilatZa.TabIndex = 2;
        // 
        // m_lblRozpZaokrouhleni
        // 
        this.m_lblRozpZaokrouhleni.AutoSize = true;
        this.m_lblRozpZaokrouhleni.Location = new System.Drawing.Point(40, 181);
        this.m_lblRozpZaokrouhleni.Name = "m_lblRozpZaokrouhleni";
        this.m_lblRozpZaokrouhleni.Size = new System.Drawing.Size(136, 15);
        this.m_lblRozpZaokrouhleni.TabIndex = 139;
        this.m_lblRozpZaokrouhleni.Text = "Rozpuštění zaokrouhlení";
        // 
        // RoundingReleaseCombo
        // 
        this.RoundingReleaseCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.RoundingReleaseCombo.FormattingEnabled = true;
        this.RoundingReleaseCombo.Items.AddRange(new object[] {
            "Do vystavené faktury",
            "Do daňového dokladu",
            "Do položky"});
        this.RoundingReleaseCombo.Location = new System.Drawing.Point(187, 178);
        this.RoundingReleaseCombo.Name = "m_cmbRozpZaokrouhleni";
        this.RoundingReleaseCombo.Size = new System.Drawing.Size(208, 23);
        this.RoundingReleaseCombo.TabIndex = 138;
        // 
        // m_lblZaokrouhleni
        // 
        this.m_lblZaokrouhleni.AutoSize = true;
        this.m_lblZaokrouhleni.Location = new System.Drawing.Point(13, 151);
        this.m_lblZaokrouhleni.Name = "m_lblProcent";
        this.m_lblZaokrouhleni.Size = new System.Drawing.Size(15, 15);
        this.m_lblZaokrouhleni.TabIndex = 137;
        this.m_lblZaokrouhleni.Text = "%";
        // 
        // RoundingCombo
        // 
        this.RoundingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.RoundingCombo.FormattingEnabled = true;
        this.RoundingCombo.Items.AddRange(new object[] {
            "Aritmetické na celé Kč nahoru",
            "Aritmetické na celé Kč",
            "Aritmetické na celé Kč0",
            "Aritmetické neprovádět"});
        this.RoundingCombo.Location = new System.Drawing.Point(187, 148);
        this.RoundingCombo.Name = "m_cmbZaokrouhleni";
        this.RoundingCombo.Size = new System.Drawing.Size(208, 23);
        this.RoundingCombo.TabIndex = 136;
        // 
        // m_tbNadpisZalohovaFaktura
        // 
        this.m_tbNadpisZalohovaFaktura.Location = new System.Drawing.Point(783, 88);
        this.m_tbNadpisZalohovaFaktura.MaxLength = 50;
        this.m_tbNadpisZalohovaFaktura.Name = "m_tbNadpisZalohovaFaktura";
        this.m_tbNadpisZalohovaFaktura.Size = new System.Drawing.Size(168, 23);
        this.m_tbNadpisZalohovaFaktura.TabIndex = 134;
        // 
        // m_lblNadpisZalohovaFaktura
        // 
        this.m_lblNadpisZalohovaFaktura.AutoSize = true;
        this.m_lblNadpisZalohovaFaktura.Location = new System.Drawing.Point(94, 121);
        this.m_lblNadpisZalohovaFaktura.Name = "m_lblNadpisZalohovaFaktura";
        this.m_lblNadpisZalohovaFaktura.Size = new System.Drawing.Size(90, 15);
        this.m_lblNadpisZalohovaFaktura.TabIndex = 133;
        this.m_lblNadpisZalohovaFaktura.Text = "Nadpis na faktuře";
        // 
        // m_tbNadpis
        // 
        this.m_tbNadpis.Location = new System.Drawing.Point(187, 118);
        this.m_tbNadpis.MaxLength = 50;
        this.m_tbNadpis.Name = "m_tbNadpis";
        this.m_tbNadpis.Size = new System.Drawing.Size(238, 23);
        this.m_tbNadpis.TabIndex = 132;
        // 
        // m_tbKod
        // 
        this.m_tbKod.Location = new System.Drawing.Point(491, 30);
        this.m_tbKod.MaxLength = 10;
        this.m_tbKod.Name = "m_tbKod";
        this.m_tbKod.Size = new System.Drawing.Size(52, 23);
        this.m_tbKod.TabIndex = 127;
        // 
        // m_lblKod
        // 
        this.m_lblKod.AutoSize = true;
        this.m_lblKod.Location = new System.Drawing.Point(416, 33);
        this.m_lblKod.Name = "m_lblKod";
        this.m_lblKod.Size = new System.Drawing.Size(72, 15);
        this.m_lblKod.TabIndex = 126;
        this.m_lblKod.Text = "Zkratka v DB:";
        // 
        // m_chbZalohovaFaktura
        // 
        this.m_chbZalohovaFaktura.AutoSize = true;
        this.m_chbZalohovaFaktura.Location = new System.Drawing.Point(446, 91);
        this.m_chbZalohovaFaktura.Name = "m_chbZalohovaFaktura";
        this.m_chbZalohovaFaktura.Size = new System.Drawing.Size(333, 19);
        this.m_chbZalohovaFaktura.TabIndex = 125;
        this.m_chbZalohovaFaktura.Text = "Automaticky vystavovat zálohové faktury (v NP Účetnictví)";
        this.m_chbZalohovaFaktura.UseVisualStyleBackColor = true;
        // 
        // m_lblVychoziProcento
        // 
        this.m_lblVychoziProcento.AutoSize = true;
        this.m_lblVychoziProcento.Location = new System.Drawing.Point(787, 181);
        this.m_lblVychoziProcento.Name = "m_lblVychoziProcento";
        this.m_lblVychoziProcento.Size = new System.Drawing.Size(142, 15);
        this.m_lblVychoziProcento.TabIndex = 124;
        this.m_lblVychoziProcento.Text = "Výchozí procento platby:";
        // 
        // m_seProcent
        // 
        this.m_seProcent.SetIsFormatted(true);
        this.m_seProcent.SetDecimalDigits(0);
        this.m_seProcent.SetDecimalSeparator("N..etRyl..DecimalPlaces=0");
        this.m_seProcent.SetGroupSeparator("-1");
        this.m_seProcent.SetValue(new decimal(new int[] {
            100,
            0,
            0,
            0}));
        this.m_seProcent.Location = new System.Drawing.Point(745, 179);
        this.m_seProcent.SetMaxValue("1");
        this.m_seProcent.SetMinValue("100");
        this.m_seProcent.Name = "m_seProcent";
        this.m_seProcent.ApplyValue(new decimal(new int[] {
            100,
            0,
            0,
            0}));
        this.m_seProcent.Size = new System.Drawing.Size(38, 23);
        this.m_seProcent.TabIndex = 123;
        this.m_seProcent.Text = "1";
        this.m_seProcent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // m_chbPlatbaPodleProcent
        // 
        this.m_chbPlatbaPodleProcent.AutoSize = true;
        this.m_chbPlatbaPodleProcent.Location = new System.Drawing.Point(446, 181);
        this.m_chbPlatbaPodleProcent.Name = "m_chbPlatbaPodleProcent";
        this.m_chbPlatbaPodleProcent.Size = new System.Drawing.Size(282, 19);
        this.m_chbPlatbaPodleProcent.TabIndex = 122;
        this.m_chbPlatbaPodleProcent.Text = "Zadanou platbu na faktuře rozložit podle procent";
        this.m_chbPlatbaPodleProcent.UseVisualStyleBackColor = true;
        this.m_chbPlatbaPodleProcent.CheckedChanged += new System.EventHandler(this.m_chbPlatbaPodleProcent_CheckedChanged);
        // 
        // m_cmbBankovniUcet
        // 
        this.m_cmbBankovniUcet.AllowEdit(false);
        this.m_cmbBankovniUcet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.m_cmbBankovniUcet.Location = new System.Drawing.Point(542, 149);
        this.m_cmbBankovniUcet.MaximumSize = new System.Drawing.Size(2333, 23);
        this.m_cmbBankovniUcet.MaxLength(255);
        this.m_cmbBankovniUcet.Name = "m_cmbBankovniUcet";
        this.m_cmbBankovniUcet.EditBackColor(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(225))));
        this.m_cmbBankovniUcet.Size = new System.Drawing.Size(409, 23);
        this.m_cmbBankovniUcet.TabIndex = 115;
        this.m_cmbBankovniUcet.EmptyTooltip("SELECT ID=NULL,[Text]='< žádný >' UNION ALL SELECT ID,Nazev FROM BankovniUcet ORDER BY Text");
        this.m_cmbBankovniUcet.SelectedTooltip("ID");
        this.m_cmbBankovniUcet.ClearTooltip("Zrušit výběr");
        this.m_cmbBankovniUcet.AddSelectionRequested(new System.EventHandler(this.m_btBankovniUcet_Add));
        this.m_cmbBankovniUcet.AddClearRequested(new System.EventHandler(this.m_btBankovniUcet_Modify));
        // 
        // m_lblBankovniUcet
        // 
        this.m_lblBankovniUcet.AutoSize = true;
        this.m_lblBankovniUcet.Location = new System.Drawing.Point(451, 152);
        this.m_lblBankovniUcet.Name = "m_lblBankovniUcet";
        this.m_lblBankovniUcet.Size = new System.Drawing.Size(88, 15);
        this.m_lblBankovniUcet.TabIndex = 114;
        this.m_lblBankovniUcet.Text = "Bankovní účet:";
        // 
        // m_chbAutoVarSymbol
        // 
        this.m_chbAutoVarSymbol.AutoSize = true;
        this.m_chbAutoVarSymbol.Location = new System.Drawing.Point(446, 121);
        this.m_chbAutoVarSymbol.Name = "m_chbAutoVarSymbol";
        this.m_chbAutoVarSymbol.Size = new System.Drawing.Size(487, 19);
        this.m_chbAutoVarSymbol.TabIndex = 35;
        this.m_chbAutoVarSymbol.Text = "Nastavit variabilní symbol automaticky podle čísla dokladu (viz. poslední číslo p" +
    "osledního vydaného dokladu)";
        this.m_chbAutoVarSymbol.UseVisualStyleBackColor = true;
        // 
        // m_cmbCisloRady
        // 
        this.m_cmbCisloRady.AllowEdit(false);
        this.m_cmbCisloRady.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.m_cmbCisloRady.Location = new System.Drawing.Point(187, 88);
        this.m_cmbCisloRady.MaximumSize = new System.Drawing.Size(2333, 23);
        this.m_cmbCisloRady.MaxLength(32767);
        this.m_cmbCisloRady.Name = "m_cmbCisloRady";
        this.m_cmbCisloRady.EditBackColor(System.Drawing.Color.FromArgb(((byte)(255)), ((byte)(255)), ((byte)(225))));
        this.m_cmbCisloRady.Size = new System.Drawing.Size(239, 23);
        this.m_cmbCisloRady.TabIndex = 1;
        this.m_cmbCisloRady.EmptyTooltip("SELECT ID=NULL,[Text]='< žádný >' UNION ALL SELECT ID,Nazev FROM CisloDokladuRada WHERE Kod IN(\'F\', \'PRO\') ORDER BY Text");
        this.m_cmbCisloRady.SelectedTooltip("ID");
        this.m_cmbCisloRady.ClearTooltip(null);
        this.m_cmbCisloRady.AddSelectionRequested(new System.EventHandler(this.m_btCisloRady_Add));
        this.m_cmbCisloRady.AddClearRequested(new System.EventHandler(this.m_btCisloRady_Modify));
        // 
        // m_lblCisloRady
        // 
        this.m_lblCisloRady.AutoSize = true;
        this.m_lblCisloRady.Location = new System.Drawing.Point(17, 91);
        this.m_lblCisloRady.Name = "m_lblCisloRady";
        this.m_lblCisloRady.Size = new System.Drawing.Size(167, 15);
        this.m_lblCisloRady.TabIndex = 34;
        this.m_lblCisloRady.Text = "Číselná řada účetních dokladů:";
        // 
        // m_phaZakladni
        // 
        this.m_phaZakladni.SetText("Základní údaje");
        this.m_phaZakladni.Location = new System.Drawing.Point(7, 65);
        this.m_phaZakladni.Name = "m_phaZakladni";
        this.m_phaZakladni.Size = new System.Drawing.Size(945, 21);
        this.m_phaZakladni.TabIndex = 33;
        this.m_phaZakladni.TabStop = false;
        // 
        // m_lblNazev
        // 
        this.m_lblNazev.AutoSize = true;
        this.m_lblNazev.Location = new System.Drawing.Point(21, 33);
        this.m_lblNazev.Name = "m_lblNazev";
        this.m_lblNazev.Size = new System.Drawing.Size(83, 15);
        this.m_lblNazev.TabIndex = 32;
        this.m_lblNazev.Text = "Název záložky:";
        // 
        // m_tbNazev
        // 
        this.m_tbNazev.Location = new System.Drawing.Point(107, 30);
        this.m_tbNazev.MaxLength = 50;
        this.m_tbNazev.Name = "m_tbNazev";
        this.m_tbNazev.Size = new System.Drawing.Size(297, 23);
        this.m_tbNazev.TabIndex = 0;
        // 
        // m_phaZobrazeni
        // 
        this.m_phaZobrazeni.SetText("Pomocné");
        this.m_phaZobrazeni.Location = new System.Drawing.Point(7, 7);
        this.m_phaZobrazeni.Name = "m_phaZobrazeni";
        this.m_phaZobrazeni.Size = new System.Drawing.Size(945, 21);
        this.m_phaZobrazeni.TabIndex = 2;
        this.m_phaZobrazeni.TabStop = false;
        // 
        // InvoiceSettingsEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(971, 645);
        this.Controls.Add(this.m_tcHlavni);
        this.Name = "rf";
        this.Text = "rf";
        this.Controls.SetChildIndex(this.m_tcHlavni, 0);
        this.m_tcHlavni.ResumeLayout(false);
        this.m_tpZakladni.ResumeLayout(false);
        this.m_tpZakladni.PerformLayout();
        this.m_tcPopisy.ResumeLayout(false);
        this.m_tpPopis.ResumeLayout(false);
        this.m_tpPopisZa.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}

[PersistentAttribute("SablonaNabidka")]
internal sealed class OfferTemplate : XPLiteObject
{
    #region Pomocny kod    
    
    [KeyAttribute(false)]
    [PersistentAttribute("ID")]
    public Guid TemplateId
    {
        get
        {
            return m_ID;
        }
        set
        {
            SetPropertyValue("ID", ref m_ID, value);
        }
    }    

    public string Nazev
    {
        get
        {
            return m_Nazev;
        }
        set
        {
            SetPropertyValue("Nazev", ref m_Nazev, value);
        }
    }    
    #endregion
    private Guid m_ID;
    private string m_Nazev;
}

/// <summary>
/// Holds the application and a selected server name for the server selection dialog. The dialog
/// receives this instance as its BaseObject.
/// </summary>
internal sealed class ServerSelector : System.IDisposable
{
    private bool disposed;
    private MainApplication BackingBaseApplication;
    private string BackingSelectedSQLServer;

    public ServerSelector(MainApplication BaseApplication)
    {
        this.BaseApplication = BaseApplication;
    }
    public MainApplication BaseApplication
    {
        get
        {
            return BackingBaseApplication;
        }
        set
        {
            BackingBaseApplication = value;
        }
    }
    public string SelectedSQLServer
    {
        get
        {
            return BackingSelectedSQLServer;
        }
        set
        {
            BackingSelectedSQLServer = value;
        }
    }
    /// <summary>
    /// Shows the dialog modally and returns true only when it closes with OK. The form is disposed
    /// whether or not the user confirms.
    /// </summary>
    public bool SelectServer()
    {
        bool result = false;
        SqlServerSelectForm frm = new SqlServerSelectForm();
        try
        {
            frm.BaseObject = this;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }
        finally
        {
            frm.Dispose();
        }
        return result;
    }
    public void Dispose()
    {
        ReleaseResources(true);
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Only sets the disposed flag, so a second call does nothing.
    /// </summary>
    protected void ReleaseResources(bool disposing)
    {
        if (!disposed)
        {
            disposed = true;
        }
    }
}
