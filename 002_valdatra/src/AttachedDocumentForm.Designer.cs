using System;
using System.IO;
using System.Windows.Forms;
using valdatra;

internal sealed class AttachedDocumentForm : BaseEditForm
{
    private System.ComponentModel.IContainer components = null;
    private IconTextField AdvancedFooter1;
    private System.Windows.Forms.TextBox PopisTextBox;
    private System.Windows.Forms.Label PopisLabel;
    private System.Windows.Forms.Label JakPripojitLabel;
    private System.Windows.Forms.ComboBox JakPripojitComboBox;
    private System.Windows.Forms.Label CestaKeSouboruLabel;
    private EntityPicker CestaKeSouboruTextBox;
    private IconTextField AdvancedFooter2;
    private System.Windows.Forms.TextBox PoznamkaTextBox;
    private System.Windows.Forms.ComboBox CoSeStaneComboBox;
    private System.Windows.Forms.Label CoSeStaneLabel;
    private System.Windows.Forms.Label PosledniVerzeLabel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    public AttachedDocumentForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        AdvancedFooter1.SetText((BaseObject as DocumentAttachment).PripojenyDokumentBaseType == PripojenyDokumentBaseTypeEnum.Image ? ResStrings.srsPripojenyObrazek : ResStrings.srsPripojenyDokument);
        PopisLabel.Text = (BaseObject as DocumentAttachment).PripojenyDokumentBaseType == PripojenyDokumentBaseTypeEnum.Image ? ResStrings.srsObrazek : ResStrings.srsSoubor;
        PopisTextBox.Text = (BaseObject as DocumentAttachment).Description;
        PoznamkaTextBox.Text = (BaseObject as DocumentAttachment).Remark;

        //JakPripojit
        JakPripojitComboBox.Items.Add(ResStrings.srsJakPripojitSoubor);
        JakPripojitComboBox.Items.Add(ResStrings.srsJakPripojitOdkaz);
        switch ((BaseObject as DocumentAttachment).PripojenyDokumentBaseType)
        {
            case PripojenyDokumentBaseTypeEnum.Image:
                JakPripojitComboBox.SelectedIndex = 0;
                JakPripojitLabel.Visible = false;
                JakPripojitComboBox.Visible = false;
                break;
            default:
                if ((BaseObject as DocumentAttachment).CardActionWithForm == CardActionWithFormEnum.AddNew)
                {
                    JakPripojitComboBox.SelectedIndex = (BaseObject as DocumentAttachment).BaseApplication.UserSettings.GetSetting((BaseObject as DocumentAttachment).ObjectName, SettingsPosition.SpPripojDok_JakPripojit, 0, (BaseObject as DocumentAttachment).ObjectLocation);
                }
                else
                {
                    JakPripojitComboBox.SelectedIndex = (int)(BaseObject as DocumentAttachment).LocationType;
                }

                break;
        }

        //CoSeStane
        CoSeStaneComboBox.Items.Add(ResStrings.srsNoveVerzeDokumentu);
        CoSeStaneComboBox.Items.Add(ResStrings.srsNoveVerzeDokumentuSKopii);
        CoSeStaneComboBox.Items.Add(ResStrings.srsChcikKopiiDokumentu);
        if ((BaseObject as DocumentAttachment).CardActionWithForm == CardActionWithFormEnum.AddNew)
        {
            CoSeStaneComboBox.SelectedIndex = (BaseObject as DocumentAttachment).BaseApplication.UserSettings.GetSetting((BaseObject as DocumentAttachment).ObjectName, SettingsPosition.SpPripojDok_CoSeStane, 0, (BaseObject as DocumentAttachment).ObjectLocation);
        }
        else
        {
            CoSeStaneComboBox.SelectedIndex = 0;
            CoSeStaneLabel.Visible = false;
            CoSeStaneComboBox.Visible = false;
        }

        switch ((PripojenyDokumentLocationTypeEnum)JakPripojitComboBox.SelectedIndex)
        {
            case PripojenyDokumentLocationTypeEnum.FileLink:
                CestaKeSouboruTextBox.SetValue(Guid.Empty, (BaseObject as DocumentAttachment).GetFullPath());
                break;
            case PripojenyDokumentLocationTypeEnum.WebLink:
                CestaKeSouboruTextBox.SetValue(Guid.Empty, (BaseObject as DocumentAttachment).Location);
                break;
        }

        SetControlReadonlyProperty(Controls);
        if ((BaseObject as DocumentAttachment).CardActionWithForm == CardActionWithFormEnum.AddNew)
        {
            if (JakPripojitComboBox.SelectedIndex == 0)
            {
                SetNameProperties();
            }
        }
    }

    protected override bool SaveToObject()
    {
        bool __result = false;

        if (!base.SaveToObject())
        {
            return __result;
        }

        PripojenyDokumentLocationTypeEnum locationType = (PripojenyDokumentLocationTypeEnum)JakPripojitComboBox.SelectedIndex;
        PripojenyDokumentSaveActionEnum saveAction = (PripojenyDokumentSaveActionEnum)CoSeStaneComboBox.SelectedIndex;

        if (locationType == PripojenyDokumentLocationTypeEnum.FileLink)
        {
            if (!string.IsNullOrEmpty(CestaKeSouboruTextBox.DisplayText()))
            {
                if (!File.Exists(CestaKeSouboruTextBox.DisplayText()))
                {
                    if ((BaseObject as DocumentAttachment).BaseApplication.ShowMessage(string.Format(ResStrings.srsPripojenyDokumentNeexistujiciCesta, CestaKeSouboruTextBox.DisplayText()), ResStrings.srsUpozorneni, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return __result;
                    }
                }
            }

            if (saveAction != PripojenyDokumentSaveActionEnum.AddNewVersionWithFile)
            {
                string ShowNoPathDocumentSharedWarningText = string.Empty;

                if (string.IsNullOrEmpty((BaseObject as DocumentAttachment).BaseApplication.DocumentSharedFolderPath))
                {
                    ShowNoPathDocumentSharedWarningText = ResStrings.srsPripojenyDokumentShowNoPathDocumentSharedNullWarningText;
                }
                else if (!(BaseObject as DocumentAttachment).BaseApplication.ExistsDocumentSharedFolderPath)
                {
                    ShowNoPathDocumentSharedWarningText = string.Format(ResStrings.srsPripojenyDokumentShowNoPathDocumentSharedNoFolderWarningText, (BaseObject as DocumentAttachment).BaseApplication.DocumentSharedFolderPath);
                }

                if (!string.IsNullOrEmpty(ShowNoPathDocumentSharedWarningText))
                {
                    if ((BaseObject as DocumentAttachment).BaseApplication.ShowMessage(ShowNoPathDocumentSharedWarningText, ResStrings.srsPripojenyDokumentShowNoPathDocumentSharedWarningCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        using (DocumentSettingsObject settings = new DocumentSettingsObject((BaseObject as DocumentAttachment).BaseApplication))
                        {
                            settings.Edit(settings.GetNewId());
                        }
                    }

                    return __result;
                }
            }
        }

        (BaseObject as DocumentAttachment).Description = PopisTextBox.Text;
        (BaseObject as DocumentAttachment).Location = CestaKeSouboruTextBox.DisplayText();
        (BaseObject as DocumentAttachment).LocationType = locationType;
        (BaseObject as DocumentAttachment).Remark = PoznamkaTextBox.Text;
        (BaseObject as DocumentAttachment).SaveAction = saveAction;
        (BaseObject as DocumentAttachment).FileActionCompleted = false;

        if (!(BaseObject as DocumentAttachment).Save())
        {
            (BaseObject as DocumentAttachment).BaseApplication.ShowErrorMessage(string.Format(ResStrings.srsCanNotReadFromControl, (BaseObject as DocumentAttachment).ErrorMessage));
            (BaseObject as DocumentAttachment).FileActionCompleted = true;
            return __result;
        }

        if ((BaseObject as DocumentAttachment).CardActionWithForm == CardActionWithFormEnum.AddNew)
        {
            (BaseObject as DocumentAttachment).BaseApplication.UserSettings.SetSetting((BaseObject as DocumentAttachment).ObjectName, SettingsPosition.SpPripojDok_CoSeStane, (int)saveAction, (BaseObject as DocumentAttachment).ObjectLocation);
        }
        (BaseObject as DocumentAttachment).BaseApplication.UserSettings.SetSetting((BaseObject as DocumentAttachment).ObjectName, SettingsPosition.SpPripojDok_JakPripojit, (int)locationType, (BaseObject as DocumentAttachment).ObjectLocation);

        __result = true;
        return __result;
    }

    private void UpdateLastVersionLabel()
    {
        PosledniVerzeLabel.Visible = false;
        if (JakPripojitComboBox.SelectedIndex == 0)
        {
            PosledniVerzeLabel.Visible = (BaseObject as DocumentAttachment).IsInSharedFolder(CestaKeSouboruTextBox.DisplayText());
        }
    }

    override protected void UpdateControlStates()
    {
        base.UpdateControlStates();

        PopisTextBox.Enabled = true;
        CestaKeSouboruTextBox.AllowEdit(true);
        CoSeStaneLabel.Visible = false;
        CoSeStaneComboBox.Visible = false;

        switch ((PripojenyDokumentLocationTypeEnum)JakPripojitComboBox.SelectedIndex)
        {
            case PripojenyDokumentLocationTypeEnum.FileLink:
                CestaKeSouboruLabel.Text = ResStrings.srsFileName;
                if ((BaseObject as DocumentAttachment).CardActionWithForm == CardActionWithFormEnum.AddNew)
                {
                    CoSeStaneLabel.Visible = true;
                    CoSeStaneComboBox.Visible = true;
                }
                break;
            case PripojenyDokumentLocationTypeEnum.WebLink:
                CestaKeSouboruLabel.Text = ResStrings.srsUrl;
                break;
        }

        UpdateLastVersionLabel();
    }

    private void JakPripojitComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!IsFillingControls)
        {
            PopisTextBox.Text = string.Empty;
            CestaKeSouboruTextBox.ClearValue();
        }

        UpdateControlStates();
    }

    private void CestaKeSouboruTextBox_SelectionRequested(object sender, EventArgs e)
    {
        SelectLocation();
    }

    private void SelectLocation()
    {
        switch ((PripojenyDokumentLocationTypeEnum)JakPripojitComboBox.SelectedIndex)
        {
            case PripojenyDokumentLocationTypeEnum.FileLink:
                SetNameProperties();
                break;
            case PripojenyDokumentLocationTypeEnum.WebLink:
                SetUrlProperties();
                break;
        }
    }

    private bool SetNameProperties()
    {
        bool Result = false;

        using (System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog())
        {
            try
            {
                string path = (!string.IsNullOrEmpty(CestaKeSouboruTextBox.DisplayText()))
                                ? SettingsContainer.DatabaseSettings.GetDirectoryName(CestaKeSouboruTextBox.DisplayText())
                                : (BaseObject as DocumentAttachment).BaseApplication.UserSettings.GetSetting((BaseObject as DocumentAttachment).ObjectName, SettingsPosition.SpPripojDok_RecentDir, Environment.GetFolderPath(Environment.SpecialFolder.Personal), (BaseObject as DocumentAttachment).ObjectLocation);

                if (Directory.Exists(path))
                {
                    openFileDialog1.InitialDirectory = path;
                }
            }
            catch
            {
            }

            if ((BaseObject as DocumentAttachment).PripojenyDokumentBaseType == PripojenyDokumentBaseTypeEnum.Image)
            {
                openFileDialog1.Filter = ResStrings.srsImagesFilter;
            }
            else
            {
                openFileDialog1.Filter = ResStrings.srsAllFileFilter;
            }

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CestaKeSouboruTextBox.SetValue(Guid.Empty, openFileDialog1.FileName);
                if (string.IsNullOrEmpty(PopisTextBox.Text))
                {
                    PopisTextBox.Text = SettingsContainer.DatabaseSettings.GetFileName(openFileDialog1.FileName);
                }
                (BaseObject as DocumentAttachment).BaseApplication.UserSettings.SetSetting((BaseObject as DocumentAttachment).ObjectName, SettingsPosition.SpPripojDok_RecentDir, SettingsContainer.DatabaseSettings.GetDirectoryName(openFileDialog1.FileName), (BaseObject as DocumentAttachment).ObjectLocation);
                WasChangeInComponent = true;
                UpdateLastVersionLabel();
                Result = true;
            }
        }

        return Result;
    }

    private bool SetUrlProperties()
    {
        if (string.IsNullOrEmpty(CestaKeSouboruTextBox.DisplayText()))
        {
            CestaKeSouboruTextBox.SetValue(Guid.Empty, ResStrings.srsPripojenyDokumentDefaultUrl);
            WasChangeInComponent = true;
        }
        return true;
    }

    override protected void HandleKeyDown(object sender, KeyEventArgs e)
    {
        if (!(PoznamkaTextBox.Focused && !e.Control && e.KeyCode == Keys.Return))
        {
            base.HandleKeyDown(sender, e);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (CestaKeSouboruTextBox != null)
            {
                CestaKeSouboruTextBox.RemoveSelectionRequested(new System.EventHandler(CestaKeSouboruTextBox_SelectionRequested));
            }
            if (JakPripojitComboBox != null)
            {
                JakPripojitComboBox.SelectedIndexChanged -= new System.EventHandler(JakPripojitComboBox_SelectedIndexChanged);
            }
        }

        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.CoSeStaneLabel = new System.Windows.Forms.Label();
        this.CoSeStaneComboBox = new System.Windows.Forms.ComboBox();
        this.CestaKeSouboruTextBox = new EntityPicker();
        this.CestaKeSouboruLabel = new System.Windows.Forms.Label();
        this.JakPripojitComboBox = new System.Windows.Forms.ComboBox();
        this.JakPripojitLabel = new System.Windows.Forms.Label();
        this.PopisTextBox = new System.Windows.Forms.TextBox();
        this.PopisLabel = new System.Windows.Forms.Label();
        this.AdvancedFooter1 = new IconTextField();
        this.PoznamkaTextBox = new System.Windows.Forms.TextBox();
        this.AdvancedFooter2 = new IconTextField();
        this.PosledniVerzeLabel = new System.Windows.Forms.Label();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // CoSeStaneLabel
        // 
        this.CoSeStaneLabel.AutoSize = true;
        this.CoSeStaneLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.CoSeStaneLabel.Location = new System.Drawing.Point(12, 120);
        this.CoSeStaneLabel.Margin = new System.Windows.Forms.Padding(0);
        this.CoSeStaneLabel.Name = "CoSeStaneLabel";
        this.CoSeStaneLabel.Size = new System.Drawing.Size(263, 24);
        this.CoSeStaneLabel.TabIndex = 29;
        this.CoSeStaneLabel.Text = "CoSeStaneLabel";
        this.CoSeStaneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // CoSeStaneComboBox
        // 
        this.CoSeStaneComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.CoSeStaneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CoSeStaneComboBox.FormattingEnabled = true;
        this.CoSeStaneComboBox.Location = new System.Drawing.Point(12, 144);
        this.CoSeStaneComboBox.Margin = new System.Windows.Forms.Padding(0);
        this.CoSeStaneComboBox.Name = "CoSeStaneComboBox";
        this.CoSeStaneComboBox.Size = new System.Drawing.Size(263, 23);
        this.CoSeStaneComboBox.TabIndex = 3;
        // 
        // CestaKeSouboruTextBox
        // 
        this.CestaKeSouboruTextBox.AllowEdit(false);
        this.tableLayoutPanel1.SetColumnSpan(this.CestaKeSouboruTextBox, 5);
        this.CestaKeSouboruTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.CestaKeSouboruTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.CestaKeSouboruTextBox.Location = new System.Drawing.Point(12, 96);
        this.CestaKeSouboruTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.CestaKeSouboruTextBox.MaximumSize = new System.Drawing.Size(2333, 23);
        this.CestaKeSouboruTextBox.MaxLength(0);
        this.CestaKeSouboruTextBox.Name = "CestaKeSouboruTextBox";
        this.CestaKeSouboruTextBox.EditBackColor(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225))))));
        this.CestaKeSouboruTextBox.Size = new System.Drawing.Size(620, 23);
        this.CestaKeSouboruTextBox.TabIndex = 2;
        this.CestaKeSouboruTextBox.EmptyTooltip(ResStrings.srsCestaKeSouboruEmptyTooltip);
        this.CestaKeSouboruTextBox.SelectedTooltip(ResStrings.srsCestaKeSouboruSelectedTooltip);
        this.CestaKeSouboruTextBox.ClearTooltip(ResStrings.srsCestaKeSouboruClearTooltip);
        this.CestaKeSouboruTextBox.AddSelectionRequested(new System.EventHandler(this.CestaKeSouboruTextBox_SelectionRequested));
        // 
        // CestaKeSouboruLabel
        // 
        this.CestaKeSouboruLabel.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.CestaKeSouboruLabel, 5);
        this.CestaKeSouboruLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.CestaKeSouboruLabel.Location = new System.Drawing.Point(12, 72);
        this.CestaKeSouboruLabel.Margin = new System.Windows.Forms.Padding(0);
        this.CestaKeSouboruLabel.Name = "CestaKeSouboruLabel";
        this.CestaKeSouboruLabel.Size = new System.Drawing.Size(620, 24);
        this.CestaKeSouboruLabel.TabIndex = 25;
        this.CestaKeSouboruLabel.Text = "CestaKeSouboru";
        this.CestaKeSouboruLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // JakPripojitComboBox
        // 
        this.JakPripojitComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.JakPripojitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.JakPripojitComboBox.FormattingEnabled = true;
        this.JakPripojitComboBox.Location = new System.Drawing.Point(506, 48);
        this.JakPripojitComboBox.Margin = new System.Windows.Forms.Padding(0);
        this.JakPripojitComboBox.Name = "JakPripojitComboBox";
        this.JakPripojitComboBox.Size = new System.Drawing.Size(126, 23);
        this.JakPripojitComboBox.TabIndex = 1;
        this.JakPripojitComboBox.SelectedIndexChanged += new System.EventHandler(this.JakPripojitComboBox_SelectedIndexChanged);
        // 
        // JakPripojitLabel
        // 
        this.JakPripojitLabel.AutoSize = true;
        this.JakPripojitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.JakPripojitLabel.Location = new System.Drawing.Point(506, 24);
        this.JakPripojitLabel.Margin = new System.Windows.Forms.Padding(0);
        this.JakPripojitLabel.Name = "JakPripojitLabel";
        this.JakPripojitLabel.Size = new System.Drawing.Size(126, 24);
        this.JakPripojitLabel.TabIndex = 23;
        this.JakPripojitLabel.Text = "JakPripojit";
        this.JakPripojitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // PopisTextBox
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.PopisTextBox, 3);
        this.PopisTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PopisTextBox.Location = new System.Drawing.Point(12, 48);
        this.PopisTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.PopisTextBox.MaxLength = 255;
        this.PopisTextBox.Name = "PopisTextBox";
        this.PopisTextBox.Size = new System.Drawing.Size(488, 23);
        this.PopisTextBox.TabIndex = 0;
        // 
        // PopisLabel
        // 
        this.PopisLabel.AutoSize = true;
        this.PopisLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PopisLabel.Location = new System.Drawing.Point(12, 24);
        this.PopisLabel.Margin = new System.Windows.Forms.Padding(0);
        this.PopisLabel.Name = "PopisLabel";
        this.PopisLabel.Size = new System.Drawing.Size(263, 24);
        this.PopisLabel.TabIndex = 21;
        this.PopisLabel.Text = "Popis";
        this.PopisLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // AdvancedFooter1
        // 
        this.AdvancedFooter1.SetText("Popis");
        this.tableLayoutPanel1.SetColumnSpan(this.AdvancedFooter1, 5);
        this.AdvancedFooter1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.AdvancedFooter1.Location = new System.Drawing.Point(12, 6);
        this.AdvancedFooter1.Margin = new System.Windows.Forms.Padding(0);
        this.AdvancedFooter1.Name = "AdvancedFooter1";
        this.AdvancedFooter1.Size = new System.Drawing.Size(620, 18);
        this.AdvancedFooter1.TabIndex = 20;
        this.AdvancedFooter1.TabStop = false;
        // 
        // PoznamkaTextBox
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.PoznamkaTextBox, 5);
        this.PoznamkaTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PoznamkaTextBox.Location = new System.Drawing.Point(12, 186);
        this.PoznamkaTextBox.Margin = new System.Windows.Forms.Padding(0);
        this.PoznamkaTextBox.MaxLength = 0;
        this.PoznamkaTextBox.Multiline = true;
        this.PoznamkaTextBox.Name = "PoznamkaTextBox";
        this.PoznamkaTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.PoznamkaTextBox.Size = new System.Drawing.Size(620, 172);
        this.PoznamkaTextBox.TabIndex = 3;
        // 
        // AdvancedFooter2
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.AdvancedFooter2, 5);
        this.AdvancedFooter2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.AdvancedFooter2.Location = new System.Drawing.Point(12, 168);
        this.AdvancedFooter2.Margin = new System.Windows.Forms.Padding(0);
        this.AdvancedFooter2.Name = "AdvancedFooter2";
        this.AdvancedFooter2.Size = new System.Drawing.Size(620, 18);
        this.AdvancedFooter2.SetText(ResStrings.srsFundLabelPoznamka);
        this.AdvancedFooter2.TabIndex = 21;
        this.AdvancedFooter2.TabStop = false;
        // 
        // PosledniVerzeLabel
        // 
        this.PosledniVerzeLabel.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.PosledniVerzeLabel, 3);
        this.PosledniVerzeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PosledniVerzeLabel.ForeColor = System.Drawing.Color.ForestGreen;
        this.PosledniVerzeLabel.Location = new System.Drawing.Point(281, 144);
        this.PosledniVerzeLabel.Margin = new System.Windows.Forms.Padding(0);
        this.PosledniVerzeLabel.Name = "PosledniVerzeLabel";
        this.PosledniVerzeLabel.Size = new System.Drawing.Size(351, 24);
        this.PosledniVerzeLabel.TabIndex = 31;
        this.PosledniVerzeLabel.Text = "PosledniVerzeLabel";
        this.PosledniVerzeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 5;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 263F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
        this.tableLayoutPanel1.Controls.Add(this.PoznamkaTextBox, 0, 8);
        this.tableLayoutPanel1.Controls.Add(this.AdvancedFooter1, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.AdvancedFooter2, 0, 7);
        this.tableLayoutPanel1.Controls.Add(this.PosledniVerzeLabel, 2, 6);
        this.tableLayoutPanel1.Controls.Add(this.PopisLabel, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.CoSeStaneComboBox, 0, 6);
        this.tableLayoutPanel1.Controls.Add(this.PopisTextBox, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.CoSeStaneLabel, 0, 5);
        this.tableLayoutPanel1.Controls.Add(this.JakPripojitLabel, 4, 1);
        this.tableLayoutPanel1.Controls.Add(this.CestaKeSouboruTextBox, 0, 4);
        this.tableLayoutPanel1.Controls.Add(this.JakPripojitComboBox, 4, 2);
        this.tableLayoutPanel1.Controls.Add(this.CestaKeSouboruLabel, 0, 3);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 25);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(12, 6, 12, 12);
        this.tableLayoutPanel1.RowCount = 9;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(644, 370);
        this.tableLayoutPanel1.TabIndex = 4;
        // 
        // PripojenyDokumentDlg
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(644, 395);
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "PripojenyDokumentDlg";
        this.Text = "PripojenyDokumentDlg";
        this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
