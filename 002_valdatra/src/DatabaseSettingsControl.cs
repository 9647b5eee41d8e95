/*
 * Edits the settings of an MdbDataImporter on one database page: connection path, password and
 * name prefix, a set of feature switches, the image folder choice and the stepwise conversion
 * options. LoadFromObject copies the importer's properties into the controls, and SaveToObject
 * copies them back and persists them with Save. UpdateControlStates keeps the conversion folder
 * box enabled only while stepwise conversion is checked. The checkbox's CheckedChanged handler
 * drives that state after loading and is detached again in Dispose.
 */
using System;
using System.Data;
using System.Windows.Forms;

internal sealed class DatabaseSettingsControl : BaseEditForm
{
    // Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    #region  Windows Form Designer generated code 

    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        // The handler subscribed in InitializeComponent is removed before the components are
        // disposed, so a CheckedChanged raised during teardown no longer reaches
        // UpdateControlStates.
        if (disposing && useStepwiseConversionCheckBox != null)
        {
            useStepwiseConversionCheckBox.CheckedChanged -= UseStepwiseConversionCheckBox_CheckedChanged;
        }

        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseSettingsControl));
        mainTabControl = new GuardedTabControl();
        databaseTabPage = new System.Windows.Forms.TabPage();
        continueOnErrorCheckBox = new System.Windows.Forms.CheckBox();
        identifierReplaceCharTextBox = new System.Windows.Forms.TextBox();
        conversionFolderTextBox = new System.Windows.Forms.TextBox();
        useStepwiseConversionCheckBox = new System.Windows.Forms.CheckBox();
        conversionInfoTextBox = new System.Windows.Forms.TextBox();
        companyDataInfoLabel = new System.Windows.Forms.Label();
        useCompanyDataCheckBox = new System.Windows.Forms.CheckBox();
        offerIssuerInfoLabel = new System.Windows.Forms.Label();
        useOfferIssuerCheckBox = new System.Windows.Forms.CheckBox();
        offersInfoLabel = new System.Windows.Forms.Label();
        useOffersCheckBox = new System.Windows.Forms.CheckBox();
        useFreeTextsCheckBox = new System.Windows.Forms.CheckBox();
        useOfferTemplatesCheckBox = new System.Windows.Forms.CheckBox();
        useOrdersCheckBox = new System.Windows.Forms.CheckBox();
        imageFolderGroupBox = new System.Windows.Forms.GroupBox();
        imageFolderLabel = new System.Windows.Forms.Label();
        imageFolderTextBox = new System.Windows.Forms.TextBox();
        serverShareRadioButton = new System.Windows.Forms.RadioButton();
        programFolderInfoLabel = new System.Windows.Forms.Label();
        dataFolderRadioButton = new System.Windows.Forms.RadioButton();
        imageFolderInfoLabel = new System.Windows.Forms.Label();
        usePriceListCheckBox = new System.Windows.Forms.CheckBox();
        useIdentifiersCheckBox = new System.Windows.Forms.CheckBox();
        companyDirectoryInfoLabel = new System.Windows.Forms.Label();
        useCompanyDirectoryCheckBox = new System.Windows.Forms.CheckBox();
        databaseNameLabel = new System.Windows.Forms.Label();
        databaseNameTextBox = new System.Windows.Forms.TextBox();
        userPasswordTextBox = new System.Windows.Forms.TextBox();
        userPasswordLabel = new System.Windows.Forms.Label();
        usePriceGroupsCheckBox = new System.Windows.Forms.CheckBox();
        databasePathTextBox = new System.Windows.Forms.TextBox();
        databasePathLabel = new System.Windows.Forms.Label();
        connectionHeader = new IconTextField();
        mainTabControl.SuspendLayout();
        databaseTabPage.SuspendLayout();
        imageFolderGroupBox.SuspendLayout();
        SuspendLayout();
        // 
        // mainTabControl
        // 
        mainTabControl.Controls.Add(databaseTabPage);
        mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        mainTabControl.ItemSize = new System.Drawing.Size(51, 1);
        mainTabControl.Location = new System.Drawing.Point(0, 25);
        mainTabControl.Name = "kar";
        mainTabControl.SetSelectedIndex(0);
        mainTabControl.SetSelectionEnabled(false);
        mainTabControl.Size = new System.Drawing.Size(1107, 695);
        mainTabControl.TabIndex = 2;
        // 
        // databaseTabPage
        // 
        databaseTabPage.BackColor = System.Drawing.SystemColors.Control;
        databaseTabPage.Controls.Add(continueOnErrorCheckBox);
        databaseTabPage.Controls.Add(identifierReplaceCharTextBox);
        databaseTabPage.Controls.Add(conversionFolderTextBox);
        databaseTabPage.Controls.Add(useStepwiseConversionCheckBox);
        databaseTabPage.Controls.Add(conversionInfoTextBox);
        databaseTabPage.Controls.Add(companyDataInfoLabel);
        databaseTabPage.Controls.Add(useCompanyDataCheckBox);
        databaseTabPage.Controls.Add(offerIssuerInfoLabel);
        databaseTabPage.Controls.Add(useOfferIssuerCheckBox);
        databaseTabPage.Controls.Add(offersInfoLabel);
        databaseTabPage.Controls.Add(useOffersCheckBox);
        databaseTabPage.Controls.Add(useFreeTextsCheckBox);
        databaseTabPage.Controls.Add(useOfferTemplatesCheckBox);
        databaseTabPage.Controls.Add(useOrdersCheckBox);
        databaseTabPage.Controls.Add(imageFolderGroupBox);
        databaseTabPage.Controls.Add(imageFolderInfoLabel);
        databaseTabPage.Controls.Add(usePriceListCheckBox);
        databaseTabPage.Controls.Add(useIdentifiersCheckBox);
        databaseTabPage.Controls.Add(companyDirectoryInfoLabel);
        databaseTabPage.Controls.Add(useCompanyDirectoryCheckBox);
        databaseTabPage.Controls.Add(databaseNameLabel);
        databaseTabPage.Controls.Add(databaseNameTextBox);
        databaseTabPage.Controls.Add(userPasswordTextBox);
        databaseTabPage.Controls.Add(userPasswordLabel);
        databaseTabPage.Controls.Add(usePriceGroupsCheckBox);
        databaseTabPage.Controls.Add(databasePathTextBox);
        databaseTabPage.Controls.Add(databasePathLabel);
        databaseTabPage.Controls.Add(connectionHeader);
        databaseTabPage.Location = new System.Drawing.Point(4, 5);
        databaseTabPage.Name = "Databáze";
        databaseTabPage.Padding = new System.Windows.Forms.Padding(3);
        databaseTabPage.Size = new System.Drawing.Size(1099, 686);
        databaseTabPage.TabIndex = 0;
        databaseTabPage.Text = "Databáze";
        // 
        // continueOnErrorCheckBox
        // 
        continueOnErrorCheckBox.AutoSize = true;
        continueOnErrorCheckBox.Location = new System.Drawing.Point(97, 111);
        continueOnErrorCheckBox.Name = "hsm";
        continueOnErrorCheckBox.Size = new System.Drawing.Size(487, 19);
        continueOnErrorCheckBox.TabIndex = 60;
        continueOnErrorCheckBox.Text = "Při spouštění skriptu SQL pokračovat i v případě výskytu chyby";
        continueOnErrorCheckBox.UseVisualStyleBackColor = true;
        // 
        // identifierReplaceCharTextBox
        // 
        identifierReplaceCharTextBox.Location = new System.Drawing.Point(601, 358);
        identifierReplaceCharTextBox.MaxLength = 1;
        identifierReplaceCharTextBox.Name = "hsl";
        identifierReplaceCharTextBox.Size = new System.Drawing.Size(19, 23);
        identifierReplaceCharTextBox.TabIndex = 59;
        // 
        // conversionFolderTextBox
        // 
        conversionFolderTextBox.Font = new System.Drawing.Font("Arial CE", 9f);
        conversionFolderTextBox.Location = new System.Drawing.Point(628, 81);
        conversionFolderTextBox.Name = "hsj";
        conversionFolderTextBox.Size = new System.Drawing.Size(457, 23);
        conversionFolderTextBox.TabIndex = 58;
        // 
        // useStepwiseConversionCheckBox
        // 
        useStepwiseConversionCheckBox.AutoSize = true;
        useStepwiseConversionCheckBox.Location = new System.Drawing.Point(97, 83);
        useStepwiseConversionCheckBox.Name = "hsk";
        useStepwiseConversionCheckBox.Size = new System.Drawing.Size(498, 19);
        useStepwiseConversionCheckBox.TabIndex = 57;
        useStepwiseConversionCheckBox.Text = "Při instalaci postupný převod Kis verze do Systemu (ruční prohledání složky Data)";
        useStepwiseConversionCheckBox.UseVisualStyleBackColor = true;
        useStepwiseConversionCheckBox.CheckedChanged += UseStepwiseConversionCheckBox_CheckedChanged;
        // 
        // conversionInfoTextBox
        // 
        conversionInfoTextBox.Location = new System.Drawing.Point(22, 144);
        conversionInfoTextBox.Multiline = true;
        conversionInfoTextBox.Name = "hsi";
        conversionInfoTextBox.ReadOnly = true;
        conversionInfoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        conversionInfoTextBox.Size = new System.Drawing.Size(1062, 111);
        conversionInfoTextBox.TabIndex = 56;
        conversionInfoTextBox.Text = resources.GetString("hsi.Text");
        // 
        // companyDataInfoLabel
        // 
        companyDataInfoLabel.Location = new System.Drawing.Point(691, 655);
        companyDataInfoLabel.Name = "hsh";
        companyDataInfoLabel.Size = new System.Drawing.Size(400, 17);
        companyDataInfoLabel.TabIndex = 55;
        companyDataInfoLabel.Text = "adresář na síťovém disku, ke kterému má přístup server Interbase/Firebird";
        // 
        // useCompanyDataCheckBox
        // 
        useCompanyDataCheckBox.AutoSize = true;
        useCompanyDataCheckBox.Location = new System.Drawing.Point(650, 628);
        useCompanyDataCheckBox.Name = "hsg";
        useCompanyDataCheckBox.Size = new System.Drawing.Size(138, 19);
        useCompanyDataCheckBox.TabIndex = 54;
        useCompanyDataCheckBox.Text = "Používat údaje firmy";
        useCompanyDataCheckBox.UseVisualStyleBackColor = true;
        // 
        // offerIssuerInfoLabel
        // 
        offerIssuerInfoLabel.Location = new System.Drawing.Point(691, 498);
        offerIssuerInfoLabel.Name = "hse";
        offerIssuerInfoLabel.Size = new System.Drawing.Size(400, 127);
        offerIssuerInfoLabel.TabIndex = 53;
        offerIssuerInfoLabel.Text = resources.GetString("hse.Text");
        // 
        // useOfferIssuerCheckBox
        // 
        useOfferIssuerCheckBox.AutoSize = true;
        useOfferIssuerCheckBox.Location = new System.Drawing.Point(691, 471);
        useOfferIssuerCheckBox.Name = "hsf";
        useOfferIssuerCheckBox.Size = new System.Drawing.Size(190, 19);
        useOfferIssuerCheckBox.TabIndex = 52;
        useOfferIssuerCheckBox.Text = "Používat osobu pro nabídku";
        useOfferIssuerCheckBox.UseVisualStyleBackColor = true;
        // 
        // offersInfoLabel
        // 
        offersInfoLabel.Location = new System.Drawing.Point(691, 413);
        offersInfoLabel.Name = "hsd";
        offersInfoLabel.Size = new System.Drawing.Size(400, 54);
        offersInfoLabel.TabIndex = 51;
        offersInfoLabel.Text = resources.GetString("hsd.Text");
        // 
        // useOffersCheckBox
        // 
        useOffersCheckBox.AutoSize = true;
        useOffersCheckBox.Location = new System.Drawing.Point(650, 385);
        useOffersCheckBox.Name = "hsc";
        useOffersCheckBox.Size = new System.Drawing.Size(109, 19);
        useOffersCheckBox.TabIndex = 50;
        useOffersCheckBox.Text = "Používat nabídky";
        useOffersCheckBox.UseVisualStyleBackColor = true;
        // 
        // useFreeTextsCheckBox
        // 
        useFreeTextsCheckBox.AutoSize = true;
        useFreeTextsCheckBox.Location = new System.Drawing.Point(650, 328);
        useFreeTextsCheckBox.Name = "hsb";
        useFreeTextsCheckBox.Size = new System.Drawing.Size(186, 19);
        useFreeTextsCheckBox.TabIndex = 49;
        useFreeTextsCheckBox.Text = "Používat standardní volné texty";
        useFreeTextsCheckBox.UseVisualStyleBackColor = true;
        // 
        // useOfferTemplatesCheckBox
        // 
        useOfferTemplatesCheckBox.AutoSize = true;
        useOfferTemplatesCheckBox.Location = new System.Drawing.Point(650, 300);
        useOfferTemplatesCheckBox.Name = "hsa";
        useOfferTemplatesCheckBox.Size = new System.Drawing.Size(153, 19);
        useOfferTemplatesCheckBox.TabIndex = 48;
        useOfferTemplatesCheckBox.Text = "Používat šablony nabídek";
        useOfferTemplatesCheckBox.UseVisualStyleBackColor = true;
        // 
        // useOrdersCheckBox
        // 
        useOrdersCheckBox.AutoSize = true;
        useOrdersCheckBox.Location = new System.Drawing.Point(650, 272);
        useOrdersCheckBox.Name = "hrz";
        useOrdersCheckBox.Size = new System.Drawing.Size(107, 19);
        useOrdersCheckBox.TabIndex = 47;
        useOrdersCheckBox.Text = "Používat zakázky";
        useOrdersCheckBox.UseVisualStyleBackColor = true;
        // 
        // imageFolderGroupBox
        // 
        imageFolderGroupBox.Controls.Add(imageFolderLabel);
        imageFolderGroupBox.Controls.Add(imageFolderTextBox);
        imageFolderGroupBox.Controls.Add(serverShareRadioButton);
        imageFolderGroupBox.Controls.Add(programFolderInfoLabel);
        imageFolderGroupBox.Controls.Add(dataFolderRadioButton);
        imageFolderGroupBox.Location = new System.Drawing.Point(47, 475);
        imageFolderGroupBox.Name = "hrs";
        imageFolderGroupBox.Size = new System.Drawing.Size(574, 196);
        imageFolderGroupBox.TabIndex = 46;
        imageFolderGroupBox.TabStop = false;
        imageFolderGroupBox.Text = "Adresář pro ukládání obrázků výrobků do náhledů katalogových listů";
        // 
        // imageFolderLabel
        // 
        imageFolderLabel.AutoSize = true;
        imageFolderLabel.Location = new System.Drawing.Point(19, 133);
        imageFolderLabel.Name = "hry";
        imageFolderLabel.Size = new System.Drawing.Size(179, 15);
        imageFolderLabel.TabIndex = 5;
        imageFolderLabel.Text = "Adresář pro ukládání obrázků";
        // 
        // imageFolderTextBox
        // 
        imageFolderTextBox.Location = new System.Drawing.Point(19, 151);
        imageFolderTextBox.Name = "hrt";
        imageFolderTextBox.Size = new System.Drawing.Size(544, 23);
        imageFolderTextBox.TabIndex = 4;
        // 
        // serverShareRadioButton
        // 
        serverShareRadioButton.AutoSize = true;
        serverShareRadioButton.Location = new System.Drawing.Point(19, 98);
        serverShareRadioButton.Name = "hru";
        serverShareRadioButton.Size = new System.Drawing.Size(303, 19);
        serverShareRadioButton.TabIndex = 3;
        serverShareRadioButton.TabStop = true;
        serverShareRadioButton.Text = "Použít adresář na sdíleném disku serveru Interbase";
        serverShareRadioButton.UseVisualStyleBackColor = true;
        // 
        // programFolderInfoLabel
        // 
        programFolderInfoLabel.ForeColor = System.Drawing.Color.Gray;
        programFolderInfoLabel.Location = new System.Drawing.Point(47, 46);
        programFolderInfoLabel.Name = "hrv";
        programFolderInfoLabel.Size = new System.Drawing.Size(520, 48);
        programFolderInfoLabel.TabIndex = 2;
        programFolderInfoLabel.Text = resources.GetString("hrv.Text");
        // 
        // dataFolderRadioButton
        // 
        dataFolderRadioButton.AutoSize = true;
        dataFolderRadioButton.Location = new System.Drawing.Point(19, 22);
        dataFolderRadioButton.Name = "hrw";
        dataFolderRadioButton.Size = new System.Drawing.Size(425, 19);
        dataFolderRadioButton.TabIndex = 0;
        dataFolderRadioButton.TabStop = true;
        dataFolderRadioButton.Text = "Přistupovat do adresáře Data a DataProg ve složce instalace programu";
        dataFolderRadioButton.UseVisualStyleBackColor = true;
        // 
        // imageFolderInfoLabel
        // 
        imageFolderInfoLabel.Location = new System.Drawing.Point(47, 436);
        imageFolderInfoLabel.Name = "hrx";
        imageFolderInfoLabel.Size = new System.Drawing.Size(577, 36);
        imageFolderInfoLabel.TabIndex = 45;
        imageFolderInfoLabel.Text = "Program potřebuje pro uložení a načítání obrázků z katalogových listů adresář, do kterého má přístup jak databázový server firebird/interbase tak i všechny klientské stanice. Kde se tento adresář nachází můžete nastavit níže.";
        // 
        // usePriceListCheckBox
        // 
        usePriceListCheckBox.AutoSize = true;
        usePriceListCheckBox.Location = new System.Drawing.Point(19, 413);
        usePriceListCheckBox.Name = "hrr";
        usePriceListCheckBox.Size = new System.Drawing.Size(95, 19);
        usePriceListCheckBox.TabIndex = 44;
        usePriceListCheckBox.Text = "Používat ceník";
        usePriceListCheckBox.UseVisualStyleBackColor = true;
        // 
        // useIdentifiersCheckBox
        // 
        useIdentifiersCheckBox.AutoSize = true;
        useIdentifiersCheckBox.Location = new System.Drawing.Point(19, 385);
        useIdentifiersCheckBox.Name = "hrq";
        useIdentifiersCheckBox.Size = new System.Drawing.Size(545, 19);
        useIdentifiersCheckBox.TabIndex = 43;
        useIdentifiersCheckBox.Text = "Používat identifikátory pro jednotlivé položky a polotovary, pokud je prázdný tak z textu";
        useIdentifiersCheckBox.UseVisualStyleBackColor = true;
        // 
        // companyDirectoryInfoLabel
        // 
        companyDirectoryInfoLabel.Location = new System.Drawing.Point(47, 328);
        companyDirectoryInfoLabel.Name = "hrp";
        companyDirectoryInfoLabel.Size = new System.Drawing.Size(577, 54);
        companyDirectoryInfoLabel.TabIndex = 41;
        companyDirectoryInfoLabel.Text = "Majíte-li povolen pouze tzv. modul \"Agenda default Ing.K.Svoboda\" a chcete používat adresář firem, pak si jistě budete chtít nějakk ty firmy do adresáře přidat. \"Agenda default\" koná tuto činnost pomoci sestav, které nenabízí žádnou cestu pro tuto operaci, proto je tento modul určen pro systémová nastavení.";
        // 
        // useCompanyDirectoryCheckBox
        // 
        useCompanyDirectoryCheckBox.AutoSize = true;
        useCompanyDirectoryCheckBox.Location = new System.Drawing.Point(19, 300);
        useCompanyDirectoryCheckBox.Name = "hro";
        useCompanyDirectoryCheckBox.Size = new System.Drawing.Size(136, 19);
        useCompanyDirectoryCheckBox.TabIndex = 40;
        useCompanyDirectoryCheckBox.Text = "Používat adresář firem";
        useCompanyDirectoryCheckBox.UseVisualStyleBackColor = true;
        // 
        // databaseNameLabel
        // 
        databaseNameLabel.AutoSize = true;
        databaseNameLabel.Location = new System.Drawing.Point(850, 32);
        databaseNameLabel.Name = "hrm";
        databaseNameLabel.Size = new System.Drawing.Size(209, 15);
        databaseNameLabel.TabIndex = 39;
        databaseNameLabel.Text = "Zobrazit databáze začínající na:";
        // 
        // databaseNameTextBox
        // 
        databaseNameTextBox.Font = new System.Drawing.Font("Arial CE", 9f);
        databaseNameTextBox.Location = new System.Drawing.Point(850, 51);
        databaseNameTextBox.Name = "hrn";
        databaseNameTextBox.Size = new System.Drawing.Size(234, 23);
        databaseNameTextBox.TabIndex = 38;
        // 
        // userPasswordTextBox
        // 
        userPasswordTextBox.Font = new System.Drawing.Font("Arial CE", 9f);
        userPasswordTextBox.Location = new System.Drawing.Point(628, 51);
        userPasswordTextBox.Name = "hrk";
        userPasswordTextBox.PasswordChar = '*';
        userPasswordTextBox.Size = new System.Drawing.Size(215, 23);
        userPasswordTextBox.TabIndex = 36;
        // 
        // userPasswordLabel
        // 
        userPasswordLabel.AutoSize = true;
        userPasswordLabel.Location = new System.Drawing.Point(628, 32);
        userPasswordLabel.Name = "hrl";
        userPasswordLabel.Size = new System.Drawing.Size(206, 15);
        userPasswordLabel.TabIndex = 37;
        userPasswordLabel.Text = "Heslo pro zobrazení databáze (USER)";
        // 
        // usePriceGroupsCheckBox
        // 
        usePriceGroupsCheckBox.AutoSize = true;
        usePriceGroupsCheckBox.Location = new System.Drawing.Point(19, 272);
        usePriceGroupsCheckBox.Name = "hrj";
        usePriceGroupsCheckBox.Size = new System.Drawing.Size(241, 19);
        usePriceGroupsCheckBox.TabIndex = 35;
        usePriceGroupsCheckBox.Text = "Používat tzv. široce vztažné číselníky";
        usePriceGroupsCheckBox.UseVisualStyleBackColor = true;
        // 
        // databasePathTextBox
        // 
        databasePathTextBox.Font = new System.Drawing.Font("Arial CE", 9f);
        databasePathTextBox.Location = new System.Drawing.Point(19, 51);
        databasePathTextBox.Name = "hrg";
        databasePathTextBox.Size = new System.Drawing.Size(601, 23);
        databasePathTextBox.TabIndex = 32;
        // 
        // databasePathLabel
        // 
        databasePathLabel.AutoSize = true;
        databasePathLabel.Location = new System.Drawing.Point(19, 32);
        databasePathLabel.Name = "hrh";
        databasePathLabel.Size = new System.Drawing.Size(446, 15);
        databasePathLabel.TabIndex = 34;
        databasePathLabel.Text = "Cesta, umístění databáze Firebird/IBase (například firm001.gdb nebo firm001.fdb)";
        // 
        // connectionHeader
        // 
        connectionHeader.SetText("Připojení k databázi");
        connectionHeader.Location = new System.Drawing.Point(7, 7);
        connectionHeader.Name = "hri";
        connectionHeader.Size = new System.Drawing.Size(614, 21);
        connectionHeader.TabIndex = 33;
        connectionHeader.TabStop = false;
        // 
        // DatabaseSettingsControl
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1107, 720);
        Controls.Add(mainTabControl);
        Name = "Databáze";
        Text = "Databáze";
        Controls.SetChildIndex(mainTabControl, 0);
        mainTabControl.ResumeLayout(false);
        databaseTabPage.ResumeLayout(false);
        databaseTabPage.PerformLayout();
        imageFolderGroupBox.ResumeLayout(false);
        imageFolderGroupBox.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
    private System.Windows.Forms.CheckBox continueOnErrorCheckBox;
    /// <summary>
    /// MaxLength 1 limits what the user types to one character, but text assigned in LoadFromObject
    /// is not trimmed by it, so IdentifikatorReplaceChar can round-trip a longer value unchanged.
    /// </summary>
    private System.Windows.Forms.TextBox identifierReplaceCharTextBox;
    private System.Windows.Forms.TextBox conversionFolderTextBox;
    private System.Windows.Forms.CheckBox useStepwiseConversionCheckBox;
    private System.Windows.Forms.TextBox conversionInfoTextBox;
    private System.Windows.Forms.Label companyDataInfoLabel;
    private System.Windows.Forms.CheckBox useCompanyDataCheckBox;
    private System.Windows.Forms.Label offerIssuerInfoLabel;
    private System.Windows.Forms.CheckBox useOfferIssuerCheckBox;
    private System.Windows.Forms.Label offersInfoLabel;
    private System.Windows.Forms.CheckBox useOffersCheckBox;
    private System.Windows.Forms.CheckBox useFreeTextsCheckBox;
    private System.Windows.Forms.CheckBox useOfferTemplatesCheckBox;
    private System.Windows.Forms.CheckBox useOrdersCheckBox;
    private System.Windows.Forms.GroupBox imageFolderGroupBox;
    private System.Windows.Forms.Label imageFolderLabel;
    private System.Windows.Forms.TextBox imageFolderTextBox;
    /// <summary>
    /// serverShareRadioButton is not read or written by LoadFromObject or SaveToObject; loading a
    /// false UseImageSharedFolder only unchecks dataFolderRadioButton and does not check this
    /// button.
    /// </summary>
    private System.Windows.Forms.RadioButton serverShareRadioButton;
    private System.Windows.Forms.Label programFolderInfoLabel;
    private System.Windows.Forms.RadioButton dataFolderRadioButton;
    private System.Windows.Forms.Label imageFolderInfoLabel;
    private System.Windows.Forms.CheckBox usePriceListCheckBox;
    private System.Windows.Forms.CheckBox useIdentifiersCheckBox;
    private System.Windows.Forms.Label companyDirectoryInfoLabel;
    private System.Windows.Forms.CheckBox useCompanyDirectoryCheckBox;
    private System.Windows.Forms.Label databaseNameLabel;
    private System.Windows.Forms.TextBox databaseNameTextBox;
    /// <summary>
    /// The '*' mask affects only the display; LoadFromObject and SaveToObject move MDBUserPwd in
    /// and out as the plain Text value.
    /// </summary>
    private System.Windows.Forms.TextBox userPasswordTextBox;
    private System.Windows.Forms.Label userPasswordLabel;
    private System.Windows.Forms.CheckBox usePriceGroupsCheckBox;
    private System.Windows.Forms.TextBox databasePathTextBox;
    private System.Windows.Forms.Label databasePathLabel;
    /// <summary>
    /// Holds the single databaseTabPage; InitializeComponent selects index 0 and calls
    /// SetSelectionEnabled(false) on it.
    /// </summary>
    private GuardedTabControl mainTabControl;
    private System.Windows.Forms.TabPage databaseTabPage;
    private IconTextField connectionHeader;

    #endregion
    public DatabaseSettingsControl()
    {

        //This call is required by the Windows Form Designer.
        InitializeComponent();
    }

    /// <summary>
    /// BaseObject must be an MdbDataImporter, since every line reads it through an as cast that
    /// yields null for any other type. The base load runs first, then each importer field is copied
    /// to its control. Only after all values are in place does PrepareControls run and
    /// DoNotUseSaveQuestionDialogBeforeClose get set.
    /// </summary>
    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        TitleLabel.Text = "Databáze";
        databasePathTextBox.Text = (BaseObject as MdbDataImporter).MDBProgramPath;
        userPasswordTextBox.Text = (BaseObject as MdbDataImporter).MDBUserPwd;
        databaseNameTextBox.Text = (BaseObject as MdbDataImporter).MDBDatabaseName;
        usePriceGroupsCheckBox.Checked = (BaseObject as MdbDataImporter).UseCenoveSkupiny;
        useCompanyDirectoryCheckBox.Checked = (BaseObject as MdbDataImporter).UseAdresarFirem;
        useIdentifiersCheckBox.Checked = (BaseObject as MdbDataImporter).UseIdentifikatory;
        identifierReplaceCharTextBox.Text = (BaseObject as MdbDataImporter).IdentifikatorReplaceChar;
        usePriceListCheckBox.Checked = (BaseObject as MdbDataImporter).UseCenik;
        // Only dataFolderRadioButton carries this flag, both here and in SaveToObject, so the
        // value makes a round trip through that one button.
        dataFolderRadioButton.Checked = (BaseObject as MdbDataImporter).UseImageSharedFolder;
        imageFolderTextBox.Text = (BaseObject as MdbDataImporter).ImageFolder;
        useOrdersCheckBox.Checked = (BaseObject as MdbDataImporter).UseZakazky;
        useOfferTemplatesCheckBox.Checked = (BaseObject as MdbDataImporter).UseSablonyNabidek;
        useFreeTextsCheckBox.Checked = (BaseObject as MdbDataImporter).UseVolneTexty;
        useOffersCheckBox.Checked = (BaseObject as MdbDataImporter).UseNabidky;
        useOfferIssuerCheckBox.Checked = (BaseObject as MdbDataImporter).UseNabidkaVystavil;
        useCompanyDataCheckBox.Checked = (BaseObject as MdbDataImporter).UseUdajeFirma;
        useStepwiseConversionCheckBox.Checked = (BaseObject as MdbDataImporter).UsePostupnyPrevod;
        conversionFolderTextBox.Text = (BaseObject as MdbDataImporter).PomocnaSlozkaPostupnyPrevod;
        continueOnErrorCheckBox.Checked = (BaseObject as MdbDataImporter).UsePokracovatPriChybe;

        PrepareControls(Controls);
        DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    /// <summary>
    /// Nothing is written to the importer if the base save fails. Otherwise every control value is
    /// copied back, with the image folder passed through NormalizePath first, and the result is
    /// true only when the importer's Save also succeeds. The conversion folder text is written even
    /// while its box is disabled.
    /// </summary>
    protected override bool SaveToObject()
    {
        bool result = false;
        if (!base.SaveToObject())
            return result;
        (BaseObject as MdbDataImporter).MDBProgramPath = databasePathTextBox.Text;
        (BaseObject as MdbDataImporter).MDBUserPwd = userPasswordTextBox.Text;
        (BaseObject as MdbDataImporter).MDBDatabaseName = databaseNameTextBox.Text;
        (BaseObject as MdbDataImporter).UseCenoveSkupiny = usePriceGroupsCheckBox.Checked;
        (BaseObject as MdbDataImporter).UseAdresarFirem = useCompanyDirectoryCheckBox.Checked;
        (BaseObject as MdbDataImporter).UseIdentifikatory = useIdentifiersCheckBox.Checked;
        (BaseObject as MdbDataImporter).IdentifikatorReplaceChar = identifierReplaceCharTextBox.Text;
        (BaseObject as MdbDataImporter).UseCenik = usePriceListCheckBox.Checked;
        (BaseObject as MdbDataImporter).UseImageSharedFolder = dataFolderRadioButton.Checked;
        (BaseObject as MdbDataImporter).ImageFolder = SettingsContainer.DatabaseSettings.NormalizePath(imageFolderTextBox.Text);
        (BaseObject as MdbDataImporter).UseZakazky = useOrdersCheckBox.Checked;
        (BaseObject as MdbDataImporter).UseSablonyNabidek = useOfferTemplatesCheckBox.Checked;
        (BaseObject as MdbDataImporter).UseVolneTexty = useFreeTextsCheckBox.Checked;
        (BaseObject as MdbDataImporter).UseNabidky = useOffersCheckBox.Checked;
        (BaseObject as MdbDataImporter).UseNabidkaVystavil = useOfferIssuerCheckBox.Checked;
        (BaseObject as MdbDataImporter).UseUdajeFirma = useCompanyDataCheckBox.Checked;
        (BaseObject as MdbDataImporter).UsePostupnyPrevod = useStepwiseConversionCheckBox.Checked;
        (BaseObject as MdbDataImporter).PomocnaSlozkaPostupnyPrevod = conversionFolderTextBox.Text;
        (BaseObject as MdbDataImporter).UsePokracovatPriChybe = continueOnErrorCheckBox.Checked;
        // On a failed Save, the importer's ErrorMessage is shown through its application and false
        // is returned, while the property values already assigned stay on the importer object.
        if (!(BaseObject as MdbDataImporter).Save())
        {
            (BaseObject as MdbDataImporter).BaseApplication.ShowErrorMessage(string.Format("Nepodařilo se uložit změny do databáze (MDB_PROGRAM_PATH). Chyba: {0}", (BaseObject as MdbDataImporter).ErrorMessage));
            return result;
        }

        result = true;
        return result;
    }

    /// <summary>
    /// For example, clearing the stepwise conversion checkbox disables the conversion folder box on
    /// the next call, while the text already in that box stays in place.
    /// </summary>
    protected override void UpdateControlStates()
    {
        base.UpdateControlStates();
        conversionFolderTextBox.Enabled = useStepwiseConversionCheckBox.Checked;
    }

    /// <summary>
    /// Setting Checked in LoadFromObject raises this event. The IsLoading guard skips
    /// UpdateControlStates while the page is still being filled.
    /// </summary>
    private void UseStepwiseConversionCheckBox_CheckedChanged(object sender, System.EventArgs e)
    {
        if (!IsLoading)
            UpdateControlStates();
    }
}
