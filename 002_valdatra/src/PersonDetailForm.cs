/*
 * Edit form for a ContactPerson record, built on BaseEditForm. LoadFromObject copies the object's
 * fields into the controls and adds a note tab and an empty GDPR tab at runtime. SaveToObject
 * copies the values back, exports the GDPR editor's data if that editor exists, then saves the
 * object, returning false at the first failure. The GDPR editor is created only when its tab is
 * first selected, and its change events set WasChangeInComponent. The email box's browse button
 * opens a mailto link, and Dispose unhooks these handlers and disposes the controls created at
 * runtime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class PersonDetailForm : BaseEditForm
{
    private TabPage tbPoznamka;
    private TextBox txtPoznamka;
    private TabPage tbGDPR;
    /// <summary>
    /// Stays null until the GDPR tab is first selected, so SaveToObject and Dispose check it before
    /// use.
    /// </summary>
    private ValidityPeriodEditor _ucGDPR;
    private IContainer components = null;
    private FilePathBox txtEmail;
    private Label lblEmail;
    private TextBox txtTelefon;
    private Label lblTelefon;
    private IconTextField itfOsoba;
    private Label lblFunkce;
    private TextBox txtFunkce;
    private Label lblMisto;
    private TextBox txtMisto;
    private TextBox txtPSC;
    private Label lblPSC;
    private Label lblUlice;
    private TextBox txtUlice;
    private TextBox txtPrijmeni;
    private Label lblTitulPred;
    private Label lblPrijmeni;
    private ComboBox cbTitulPred;
    private ComboBox cbTitulZa;
    private Label lblTitulZa;
    private Label lblJmeno;
    private TextBox txtJmeno;
    private CheckBox chbPrimKontakt;
    private TextBox txtMobil;
    private Label lblMobil;
    private IconTextField itfKontakt;
    private TabControl tabPages;
    private TableLayoutPanel tlpHlavni;
    private TableLayoutPanel tlpJmeno;
    private TableLayoutPanel tlpAdresa;

    /// <summary>
    ///     Default construktor
    /// </summary>
    public PersonDetailForm()
    {
        InitializeComponent();
    }
    /// <summary>Is called after default object loading -> set from object to user component</summary>
    protected override void LoadFromObject()
    {
        // The base load runs first, and every line after it casts BaseObject to ContactPerson, so
        // any other object type throws InvalidCastException here.
        base.LoadFromObject();
        cbTitulPred.Text = ((ContactPerson)BaseObject).TitulPred;
        txtPrijmeni.Text = ((ContactPerson)BaseObject).Prijmeni;
        txtJmeno.Text = ((ContactPerson)BaseObject).Jmeno;
        cbTitulZa.Text = ((ContactPerson)BaseObject).TitulZa;
        chbPrimKontakt.Checked = ((ContactPerson)BaseObject).PrimKontakt;
        txtUlice.Text = ((ContactPerson)BaseObject).Ulice;
        txtPSC.Text = ((ContactPerson)BaseObject).PostalCode;
        txtMisto.Text = ((ContactPerson)BaseObject).Misto;
        txtFunkce.Text = ((ContactPerson)BaseObject).Funkce;
        txtTelefon.Text = ((ContactPerson)BaseObject).Telefon;
        txtMobil.Text = ((ContactPerson)BaseObject).Mobil;
        txtEmail.SetPath(((ContactPerson)BaseObject).Email);

        // Poznámka
        tbPoznamka = new TabPage(StringResources.GetString(-1775821716));
        tabPages.TabPages.Add(tbPoznamka);
        txtPoznamka = new TextBox();
        txtPoznamka.Multiline = true;
        txtPoznamka.ScrollBars = ScrollBars.Vertical;
        txtPoznamka.TabIndex = 1;
        txtPoznamka.Dock = DockStyle.Fill;
        txtPoznamka.Name = StringResources.GetString(-1775821697);
        tbPoznamka.Controls.Add(txtPoznamka);
        txtPoznamka.Text = ((ContactPerson)BaseObject).Note;

        // GDPR
        tbGDPR = new TabPage(StringResources.GetString(-1775818512));
        tabPages.TabPages.Add(tbGDPR);

        // Any exception from selecting the surname box is ignored, so loading still reaches
        // RegisterControls.
        try
        {
            txtPrijmeni.Select();
        }
        catch
        {
        }

        // Called last so it also sees the note tab, text box and GDPR tab added above.
        RegisterControls(Controls);
    }

    /// <summary>Is called before save (object validation)</summary>
    protected override bool SaveToObject()
    {

        // Stays false on every early return and becomes true only after the object's Save
        // succeeds.
        bool ret = false;
        if(!base.SaveToObject())
        {
            return ret;
        }
        //Uložení hodnot do objektu - component -> objekt
        ((ContactPerson)BaseObject).TitulPred = cbTitulPred.Text;
        ((ContactPerson)BaseObject).Prijmeni = txtPrijmeni.Text;
        ((ContactPerson)BaseObject).Jmeno = txtJmeno.Text;
        ((ContactPerson)BaseObject).TitulZa = cbTitulZa.Text;
        ((ContactPerson)BaseObject).PrimKontakt = chbPrimKontakt.Checked;
        ((ContactPerson)BaseObject).Ulice = txtUlice.Text;
        ((ContactPerson)BaseObject).PostalCode = txtPSC.Text;
        ((ContactPerson)BaseObject).Misto = txtMisto.Text;
        ((ContactPerson)BaseObject).Funkce = txtFunkce.Text;
        ((ContactPerson)BaseObject).Telefon = txtTelefon.Text;
        ((ContactPerson)BaseObject).Mobil = txtMobil.Text;
        ((ContactPerson)BaseObject).Email = txtEmail.GetPath();

        // Poznámka
        ((ContactPerson)BaseObject).Note = txtPoznamka.Text;

        // If the GDPR tab was never opened, DuvodGDPRSet keeps the value it was loaded with.
        if(_ucGDPR != null)
        {
            string duvod;
            // On export failure the editor's message is shown and Save is skipped, even though the
            // fields above were already written to the object.
            if(!_ucGDPR.TryExportXml(out duvod))
            {
                ((ContactPerson)BaseObject).BaseApplication.ShowInfo(string.Format(StringResources.GetString("DT_DuvodError"), _ucGDPR.ErrorMessage));
                return ret;
            }
            ((ContactPerson)BaseObject).DuvodGDPRSet = duvod;
        }


        if(!((ContactPerson)BaseObject).Save())
        {
            ((ContactPerson)BaseObject).BaseApplication.ShowInfo(string.Format(StringResources.GetString("AD_NELZE_ULOZIT_S_PRICINOU"), ((ContactPerson)BaseObject).ErrorMessage));
            return ret;
        }

        ret = true;
        return ret;
    }

    protected override void HandleKeyDown(object sender, KeyEventArgs e)
    {
        // A plain Enter in the multiline note box skips the base handling, so the box keeps the
        // keystroke; Ctrl+Enter still reaches the base handler.
        if(txtPoznamka.Focused && !e.Control && e.KeyCode == Keys.Return)
        {
            return;
        }

        base.HandleKeyDown(sender, e);
    }

    private void cmdEmail_Click(object sender, EventArgs e)
    {
        OtevriVychoziEmail();
    }

    private void OtevriVychoziEmail()
    {
        // An empty or whitespace-only address shows a message and returns focus to the field
        // instead of launching mail.
        if(string.IsNullOrEmpty(txtEmail.GetPath().Trim()))
        {
            DialogResult dr = ((ContactPerson)BaseObject).BaseApplication.ShowForm(StringResources.GetString("AEM_PRAZDNY_EMAIL"));
            txtEmail.Select();
            return;
        }

        // Starting a "mailto:" URI lets the shell open the system's default mail handler.
        System.Diagnostics.Process.Start("mailto:" + txtEmail.GetPath());
    }

    private void ComponentWasChanged(object sender, EventArgs e)
    {
        WasChangeInComponent = true;
    }
    #region GDPR

    void tabPages_Selected(object sender, TabControlEventArgs e)
    {
        if (e.TabPage == tbGDPR)
        {
            // Komponenta se inicializuje až při prvním přepnutí na záložku
            if (_ucGDPR == null)
            {
                // The null check makes creation and handler wiring happen once, on the first visit
                // to the tab.
                InicializujGDPR();
                _ucGDPR.AddChangedHandler(new EventHandler(ComponentWasChanged));
            }
        }
    }

    void InicializujGDPR()
    {
        // The wait cursor and DoEvents let the cursor change appear before the editor loads its
        // table.
        Cursor = Cursors.WaitCursor;
        Application.DoEvents();

        _ucGDPR = new ValidityPeriodEditor(((ContactPerson) BaseObject).BaseApplication, ((ContactPerson) BaseObject).Id, 
            ((ContactPerson) BaseObject).DuvodGDPRSet);
        _ucGDPR.LoadTable();
        _ucGDPR.EditInDialog(tbGDPR);
        // The key check avoids an ArgumentException from Dictionary.Add if the entry already
        // exists.
        if (!dicControls.ContainsKey("GDPRUserControl"))
            dicControls.Add("GDPRUserControl", 0);
        
        Cursor = Cursors.Default;
    }
    #endregion

    /// <summary>
    ///     Dispose
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The handlers are removed with new delegate instances, and for the Selected event this
        // works because C# delegates compare equal by target and method.
        if (disposing)
        {
            if (txtEmail != null)
                txtEmail.RemoveBrowseRequested(new EventHandler(cmdEmail_Click));

            if (_ucGDPR != null)
                _ucGDPR.RemoveChangedHandler(new EventHandler(ComponentWasChanged));

            if (tabPages != null)
            {
                tabPages.Selected -= new TabControlEventHandler(tabPages_Selected);
            }

            if (txtPoznamka != null)
            {
                txtPoznamka.Dispose();
                txtPoznamka = null;
            }

            if (tbPoznamka != null)
            {
                tbPoznamka.Dispose();
                tbPoznamka = null;
            }

            if (tbGDPR != null)
            {
                tbGDPR.Dispose();
                tbGDPR = null;
            }

            if (_ucGDPR != null)
            {
                _ucGDPR.Dispose();
                _ucGDPR = null;
            }
        }

        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds three nested grids. In tlpHlavni the absolute rows sum to 18+12+48+24+18+12+78+24 =
    /// 234, so with a top padding of 6 the tabs begin at y = 240. In tlpJmeno the absolute columns
    /// sum to 474, which leaves 679 − 474 = 205 for the percent column that holds the surname.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PersonDetailForm));
        itfKontakt = new IconTextField();
        txtMobil = new TextBox();
        lblMobil = new Label();
        chbPrimKontakt = new CheckBox();
        cbTitulZa = new ComboBox();
        lblTitulZa = new Label();
        lblJmeno = new Label();
        txtJmeno = new TextBox();
        lblPrijmeni = new Label();
        cbTitulPred = new ComboBox();
        txtEmail = new FilePathBox();
        lblEmail = new Label();
        txtTelefon = new TextBox();
        lblTelefon = new Label();
        itfOsoba = new IconTextField();
        lblFunkce = new Label();
        txtFunkce = new TextBox();
        lblMisto = new Label();
        txtMisto = new TextBox();
        txtPSC = new TextBox();
        lblPSC = new Label();
        lblUlice = new Label();
        txtUlice = new TextBox();
        txtPrijmeni = new TextBox();
        lblTitulPred = new Label();
        tabPages = new TabControl();
        tlpHlavni = new TableLayoutPanel();
        tlpAdresa = new TableLayoutPanel();
        tlpJmeno = new TableLayoutPanel();
        tlpHlavni.SuspendLayout();
        tlpAdresa.SuspendLayout();
        tlpJmeno.SuspendLayout();
        SuspendLayout();
        // 
        // itfKontakt
        // 
        itfKontakt.SetText(StringResources.GetString(-1775994343));
        itfKontakt.Dock = DockStyle.Fill;
        itfKontakt.Location = new Point(12, 108);
        itfKontakt.Margin = new Padding(0);
        itfKontakt.Name = StringResources.GetString(-1775994125);
        itfKontakt.Size = new Size(679, 18);
        itfKontakt.TabIndex = 50;
        itfKontakt.TabStop = false;
        // 
        // txtMobil
        // 
        txtMobil.Dock = DockStyle.Fill;
        txtMobil.Location = new Point(404, 27);
        txtMobil.MaxLength = 30;
        txtMobil.Name = StringResources.GetString(-1775917581);
        txtMobil.Size = new Size(272, 23);
        txtMobil.TabIndex = 5;
        // 
        // lblMobil
        // 
        lblMobil.AutoSize = true;
        lblMobil.Dock = DockStyle.Fill;
        lblMobil.Location = new Point(341, 24);
        lblMobil.Margin = new Padding(0);
        lblMobil.Name = StringResources.GetString(-1775917651);
        lblMobil.Padding = new Padding(0, 6, 0, 0);
        lblMobil.Size = new Size(60, 24);
        lblMobil.TabIndex = 48;
        lblMobil.Text = StringResources.GetString(-1775802321);
        lblMobil.TextAlign = ContentAlignment.TopRight;
        // 
        // chbPrimKontakt
        // 
        chbPrimKontakt.AutoSize = true;
        chbPrimKontakt.Dock = DockStyle.Fill;
        chbPrimKontakt.Location = new Point(539, 24);
        chbPrimKontakt.Margin = new Padding(0);
        chbPrimKontakt.Name = StringResources.GetString(-1775994134);
        chbPrimKontakt.Size = new Size(140, 24);
        chbPrimKontakt.TabIndex = 4;
        chbPrimKontakt.Text = StringResources.GetString(-1775994172);
        chbPrimKontakt.UseVisualStyleBackColor = true;
        // 
        // cbTitulZa
        // 
        cbTitulZa.Dock = DockStyle.Fill;
        cbTitulZa.FormattingEnabled = true;
        cbTitulZa.Items.AddRange(new object[]
        {
            StringResources.GetString(-1775994177),
            StringResources.GetString(-1775994206)
        });
        cbTitulZa.Location = new Point(463, 24);
        cbTitulZa.Margin = new Padding(0);
        cbTitulZa.MaxLength = 20;
        cbTitulZa.Name = StringResources.GetString(-1775994218);
        cbTitulZa.Size = new Size(70, 23);
        cbTitulZa.TabIndex = 3;
        // 
        // lblTitulZa
        // 
        lblTitulZa.AutoSize = true;
        lblTitulZa.Dock = DockStyle.Fill;
        lblTitulZa.Location = new Point(463, 0);
        lblTitulZa.Margin = new Padding(0);
        lblTitulZa.Name = StringResources.GetString(-1775994233);
        lblTitulZa.Size = new Size(70, 24);
        lblTitulZa.TabIndex = 45;
        lblTitulZa.Text = StringResources.GetString(-1775993484);
        lblTitulZa.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblJmeno
        // 
        lblJmeno.AutoSize = true;
        lblJmeno.Dock = DockStyle.Fill;
        lblJmeno.Location = new Point(287, 0);
        lblJmeno.Margin = new Padding(0);
        lblJmeno.Name = StringResources.GetString(-1775993497);
        lblJmeno.Size = new Size(170, 24);
        lblJmeno.TabIndex = 44;
        lblJmeno.Text = StringResources.GetString(-1775993514);
        lblJmeno.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // txtJmeno
        // 
        txtJmeno.Dock = DockStyle.Fill;
        txtJmeno.Font = new Font(StringResources.GetString(-1775816343), 9f);
        txtJmeno.Location = new Point(287, 24);
        txtJmeno.Margin = new Padding(0);
        txtJmeno.MaxLength = 30;
        txtJmeno.Name = StringResources.GetString(-1775993510);
        txtJmeno.Size = new Size(170, 23);
        txtJmeno.TabIndex = 2;
        // 
        // lblPrijmeni
        // 
        lblPrijmeni.AutoSize = true;
        lblPrijmeni.Dock = DockStyle.Fill;
        lblPrijmeni.Location = new Point(76, 0);
        lblPrijmeni.Margin = new Padding(0);
        lblPrijmeni.Name = StringResources.GetString(-1775993524);
        lblPrijmeni.Size = new Size(205, 24);
        lblPrijmeni.TabIndex = 42;
        lblPrijmeni.Text = StringResources.GetString(-1775993542);
        lblPrijmeni.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cbTitulPred
        // 
        cbTitulPred.Dock = DockStyle.Fill;
        cbTitulPred.FormattingEnabled = true;
        cbTitulPred.Items.AddRange(new object[]
        {
            StringResources.GetString(-1775993579),
            StringResources.GetString(-1775993576),
            StringResources.GetString(-1775993586),
            StringResources.GetString(-1775993355),
            StringResources.GetString(-1775993351),
            StringResources.GetString(-1775993364),
            StringResources.GetString(-1775993392),
            StringResources.GetString(-1775993404),
            StringResources.GetString(-1775993399),
            StringResources.GetString(-1775993411),
            StringResources.GetString(-1775993439),
            StringResources.GetString(-1775993451),
            StringResources.GetString(-1775993447)
        });
        cbTitulPred.Location = new Point(0, 24);
        cbTitulPred.Margin = new Padding(0);
        cbTitulPred.MaxLength = 20;
        cbTitulPred.Name = StringResources.GetString(-1775993459);
        cbTitulPred.Size = new Size(70, 23);
        cbTitulPred.TabIndex = 0;
        // 
        // txtEmail
        // 
        txtEmail.Dock = DockStyle.Fill;
        txtEmail.SetPath(string.Empty);
        txtEmail.SetReadOnly(false);
        txtEmail.Font = new Font(StringResources.GetString(-1775816343), 9f);
        txtEmail.Location = new Point(404, 51);
        txtEmail.MaximumSize = new Size(2333, 23);
        txtEmail.SetMaxLength(50);
        txtEmail.Name = StringResources.GetString(-1775821943);
        txtEmail.SetBrowseEnabled(true);
        txtEmail.SetButtonImage((Image)resources.GetObject(StringResources.GetString(-1775822213)));
        txtEmail.Size = new Size(272, 23);
        txtEmail.TabIndex = 6;
        txtEmail.SetToolTipText(StringResources.GetString(-1775822245));
        txtEmail.AddBrowseRequested(new EventHandler(cmdEmail_Click));
        // 
        // lblEmail
        // 
        lblEmail.AutoSize = true;
        lblEmail.Dock = DockStyle.Fill;
        lblEmail.Location = new Point(341, 48);
        lblEmail.Margin = new Padding(0);
        lblEmail.Name = StringResources.GetString(-1775821473);
        lblEmail.Padding = new Padding(0, 6, 0, 0);
        lblEmail.Size = new Size(60, 30);
        lblEmail.TabIndex = 32;
        lblEmail.Text = StringResources.GetString(-1775821490);
        lblEmail.TextAlign = ContentAlignment.TopRight;
        // 
        // txtTelefon
        // 
        txtTelefon.Dock = DockStyle.Fill;
        txtTelefon.Location = new Point(404, 3);
        txtTelefon.MaxLength = 30;
        txtTelefon.Name = StringResources.GetString(-1775821528);
        txtTelefon.Size = new Size(272, 23);
        txtTelefon.TabIndex = 4;
        // 
        // lblTelefon
        // 
        lblTelefon.AutoSize = true;
        lblTelefon.Dock = DockStyle.Fill;
        lblTelefon.Location = new Point(341, 0);
        lblTelefon.Margin = new Padding(0);
        lblTelefon.Name = StringResources.GetString(-1775821544);
        lblTelefon.Padding = new Padding(0, 6, 0, 0);
        lblTelefon.Size = new Size(60, 24);
        lblTelefon.TabIndex = 27;
        lblTelefon.Text = StringResources.GetString(-1775819266);
        lblTelefon.TextAlign = ContentAlignment.TopRight;
        // 
        // itfOsoba
        // 
        itfOsoba.SetText(StringResources.GetString(-1775993514));
        itfOsoba.Dock = DockStyle.Fill;
        itfOsoba.Location = new Point(12, 6);
        itfOsoba.Margin = new Padding(0);
        itfOsoba.Name = StringResources.GetString(-1775993736);
        itfOsoba.Size = new Size(679, 18);
        itfOsoba.TabIndex = 20;
        itfOsoba.TabStop = false;
        // 
        // lblFunkce
        // 
        lblFunkce.AutoSize = true;
        lblFunkce.Dock = DockStyle.Fill;
        lblFunkce.Location = new Point(0, 48);
        lblFunkce.Margin = new Padding(0);
        lblFunkce.Name = StringResources.GetString(-1775993750);
        lblFunkce.Padding = new Padding(0, 6, 0, 0);
        lblFunkce.Size = new Size(76, 30);
        lblFunkce.TabIndex = 19;
        lblFunkce.Text = StringResources.GetString(-1775802349);
        lblFunkce.TextAlign = ContentAlignment.TopRight;
        // 
        // txtFunkce
        // 
        tlpAdresa.SetColumnSpan(txtFunkce, 3);
        txtFunkce.Dock = DockStyle.Fill;
        txtFunkce.Location = new Point(79, 51);
        txtFunkce.MaxLength = 40;
        txtFunkce.Name = StringResources.GetString(-1775993766);
        txtFunkce.Size = new Size(259, 23);
        txtFunkce.TabIndex = 3;
        // 
        // lblMisto
        // 
        lblMisto.AutoSize = true;
        lblMisto.Dock = DockStyle.Fill;
        lblMisto.Location = new Point(146, 24);
        lblMisto.Margin = new Padding(0);
        lblMisto.Name = StringResources.GetString(-1775822548);
        lblMisto.Padding = new Padding(0, 6, 0, 0);
        lblMisto.Size = new Size(45, 24);
        lblMisto.TabIndex = 17;
        lblMisto.Text = StringResources.GetString(-1775822561);
        lblMisto.TextAlign = ContentAlignment.TopRight;
        // 
        // txtMisto
        // 
        txtMisto.Dock = DockStyle.Fill;
        txtMisto.Location = new Point(194, 27);
        txtMisto.MaxLength = 100;
        txtMisto.Name = StringResources.GetString(-1775822538);
        txtMisto.Size = new Size(144, 23);
        txtMisto.TabIndex = 2;
        // 
        // txtPSC
        // 
        txtPSC.Dock = DockStyle.Fill;
        txtPSC.Location = new Point(79, 27);
        txtPSC.MaxLength = 10;
        txtPSC.Name = StringResources.GetString(-1775822536);
        txtPSC.Size = new Size(64, 23);
        txtPSC.TabIndex = 1;
        // 
        // lblPSC
        // 
        lblPSC.AutoSize = true;
        lblPSC.Dock = DockStyle.Fill;
        lblPSC.Location = new Point(0, 24);
        lblPSC.Margin = new Padding(0);
        lblPSC.Name = StringResources.GetString(-1775822387);
        lblPSC.Padding = new Padding(0, 6, 0, 0);
        lblPSC.Size = new Size(76, 24);
        lblPSC.TabIndex = 14;
        lblPSC.Text = StringResources.GetString(-1775822402);
        lblPSC.TextAlign = ContentAlignment.TopRight;
        // 
        // lblUlice
        // 
        lblUlice.AutoSize = true;
        lblUlice.Dock = DockStyle.Fill;
        lblUlice.Location = new Point(0, 0);
        lblUlice.Margin = new Padding(0);
        lblUlice.Name = StringResources.GetString(-1775822374);
        lblUlice.Padding = new Padding(0, 6, 0, 0);
        lblUlice.Size = new Size(76, 24);
        lblUlice.TabIndex = 13;
        lblUlice.Text = StringResources.GetString(-1775819471);
        lblUlice.TextAlign = ContentAlignment.TopRight;
        // 
        // txtUlice
        // 
        tlpAdresa.SetColumnSpan(txtUlice, 3);
        txtUlice.Dock = DockStyle.Fill;
        txtUlice.Location = new Point(79, 3);
        txtUlice.MaxLength = 100;
        txtUlice.Name = StringResources.GetString(-1775822589);
        txtUlice.Size = new Size(259, 23);
        txtUlice.TabIndex = 0;
        // 
        // txtPrijmeni
        // 
        txtPrijmeni.Dock = DockStyle.Fill;
        txtPrijmeni.Font = new Font(StringResources.GetString(-1775816343), 9f);
        txtPrijmeni.Location = new Point(76, 24);
        txtPrijmeni.Margin = new Padding(0);
        txtPrijmeni.MaxLength = 30;
        txtPrijmeni.Name = StringResources.GetString(-1775993779);
        txtPrijmeni.Size = new Size(205, 23);
        txtPrijmeni.TabIndex = 1;
        // 
        // lblTitulPred
        // 
        lblTitulPred.AutoSize = true;
        lblTitulPred.Dock = DockStyle.Fill;
        lblTitulPred.Location = new Point(0, 0);
        lblTitulPred.Margin = new Padding(0);
        lblTitulPred.Name = StringResources.GetString(-1775993798);
        lblTitulPred.Size = new Size(70, 24);
        lblTitulPred.TabIndex = 10;
        lblTitulPred.Text = StringResources.GetString(-1775993815);
        lblTitulPred.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // tabPages
        // 
        tabPages.Dock = DockStyle.Fill;
        tabPages.Location = new Point(12, 240);
        tabPages.Margin = new Padding(0);
        tabPages.Name = StringResources.GetString(-1775821748);
        tabPages.SelectedIndex = 0;
        tabPages.Size = new Size(679, 205);
        tabPages.TabIndex = 90;
        tabPages.Selected += new TabControlEventHandler(tabPages_Selected);
        // 
        // tlpHlavni
        // 
        tlpHlavni.ColumnCount = 1;
        tlpHlavni.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tlpHlavni.Controls.Add(tlpAdresa, 0, 6);
        tlpHlavni.Controls.Add(tabPages, 0, 8);
        tlpHlavni.Controls.Add(itfKontakt, 0, 4);
        tlpHlavni.Controls.Add(tlpJmeno, 0, 2);
        tlpHlavni.Controls.Add(itfOsoba, 0, 0);
        tlpHlavni.Dock = DockStyle.Fill;
        tlpHlavni.Location = new Point(0, 25);
        tlpHlavni.Margin = new Padding(0);
        tlpHlavni.Name = StringResources.GetString(-1775802838);
        tlpHlavni.Padding = new Padding(12, 6, 12, 12);
        tlpHlavni.RowCount = 9;
        tlpHlavni.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        tlpHlavni.RowStyles.Add(new RowStyle(SizeType.Absolute, 12f));
        tlpHlavni.RowStyles.Add(new RowStyle(SizeType.Absolute, 48f));
        tlpHlavni.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        tlpHlavni.RowStyles.Add(new RowStyle(SizeType.Absolute, 18f));
        tlpHlavni.RowStyles.Add(new RowStyle(SizeType.Absolute, 12f));
        tlpHlavni.RowStyles.Add(new RowStyle(SizeType.Absolute, 78f));
        tlpHlavni.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        tlpHlavni.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tlpHlavni.Size = new Size(703, 457);
        tlpHlavni.TabIndex = 4;
        // 
        // tlpAdresa
        // 
        tlpAdresa.ColumnCount = 6;
        tlpAdresa.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 76f));
        tlpAdresa.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
        tlpAdresa.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45f));
        tlpAdresa.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
        tlpAdresa.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60f));
        tlpAdresa.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tlpAdresa.Controls.Add(txtEmail, 5, 2);
        tlpAdresa.Controls.Add(txtMobil, 5, 1);
        tlpAdresa.Controls.Add(lblEmail, 4, 2);
        tlpAdresa.Controls.Add(lblUlice, 0, 0);
        tlpAdresa.Controls.Add(txtFunkce, 1, 2);
        tlpAdresa.Controls.Add(lblFunkce, 0, 2);
        tlpAdresa.Controls.Add(lblMobil, 4, 1);
        tlpAdresa.Controls.Add(txtUlice, 1, 0);
        tlpAdresa.Controls.Add(lblTelefon, 4, 0);
        tlpAdresa.Controls.Add(txtTelefon, 5, 0);
        tlpAdresa.Controls.Add(lblPSC, 0, 1);
        tlpAdresa.Controls.Add(txtPSC, 1, 1);
        tlpAdresa.Controls.Add(txtMisto, 3, 1);
        tlpAdresa.Controls.Add(lblMisto, 2, 1);
        tlpAdresa.Dock = DockStyle.Fill;
        tlpAdresa.Location = new Point(12, 138);
        tlpAdresa.Margin = new Padding(0);
        tlpAdresa.Name = StringResources.GetString(-1775847582);
        tlpAdresa.RowCount = 3;
        tlpAdresa.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        tlpAdresa.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        tlpAdresa.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        tlpAdresa.Size = new Size(679, 78);
        tlpAdresa.TabIndex = 0;
        // 
        // tlpJmeno
        // 
        tlpJmeno.ColumnCount = 9;
        tlpJmeno.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
        tlpJmeno.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
        tlpJmeno.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        tlpJmeno.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
        tlpJmeno.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170f));
        tlpJmeno.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
        tlpJmeno.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
        tlpJmeno.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6f));
        tlpJmeno.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140f));
        tlpJmeno.Controls.Add(lblTitulPred, 0, 0);
        tlpJmeno.Controls.Add(lblPrijmeni, 2, 0);
        tlpJmeno.Controls.Add(lblJmeno, 4, 0);
        tlpJmeno.Controls.Add(chbPrimKontakt, 8, 1);
        tlpJmeno.Controls.Add(lblTitulZa, 6, 0);
        tlpJmeno.Controls.Add(cbTitulZa, 6, 1);
        tlpJmeno.Controls.Add(cbTitulPred, 0, 1);
        tlpJmeno.Controls.Add(txtJmeno, 4, 1);
        tlpJmeno.Controls.Add(txtPrijmeni, 2, 1);
        tlpJmeno.Dock = DockStyle.Fill;
        tlpJmeno.Location = new Point(12, 36);
        tlpJmeno.Margin = new Padding(0);
        tlpJmeno.Name = StringResources.GetString(-1775883168);
        tlpJmeno.RowCount = 2;
        tlpJmeno.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        tlpJmeno.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
        tlpJmeno.Size = new Size(679, 48);
        tlpJmeno.TabIndex = 5;
        // 
        // PersonDetailForm
        // 
        AutoScaleDimensions = new SizeF(7f, 15f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(703, 482);
        Controls.Add(tlpHlavni);
        Name = StringResources.GetString(-1775993844);
        Text = StringResources.GetString(-1775993844);
        Controls.SetChildIndex(tlpHlavni, 0);
        tlpHlavni.ResumeLayout(false);
        tlpAdresa.ResumeLayout(false);
        tlpAdresa.PerformLayout();
        tlpJmeno.ResumeLayout(false);
        tlpJmeno.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
