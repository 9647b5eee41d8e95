/*
 * Dialog that edits the recipient address and the extern-documents flag of the EmailDispatch held
 * in BaseObject. LoadFromObject copies these values into the address box and the check box, hiding
 * the browse button when the print properties list no address sources and the check box when they
 * list no extern documents. SaveToObject writes the values back and saves the dispatch. The browse
 * button builds a context menu with BuildRecipientList. Clicking a menu item either replaces the
 * address text or, with Ctrl held, appends the address after a semicolon unless it is already
 * listed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;

/// <span class="code-SummaryComment"><summary></span>
/// Definuje okno pro odeslání mailu
/// <span class="code-SummaryComment"></summary></span>
internal sealed class EmailRecipientsForm : BaseEditForm
{
    private System.ComponentModel.IContainer components;
    private GuardedTabControl xtraTabControl1;
    private TabPage xtraTabPage1;
    private IconTextField ctrlInputBoxTypeEmail1;
    private IconTextField ctrlInputBoxTypeEmail2;
    private CheckBox ChbSendExternDocuments;
    private FilePathBox ctrlInputBoxTypeEmailWithHelpSelect1;
    private ContextMenuStrip ctxMenuEmailAddresHelpSelect;
    private Label Label2;
    private Button BtnSelectFileAttachmentFromDB;
    internal LabelControl infoLabel;

    public EmailRecipientsForm()
    {
        this.InitializeComponent();
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Slouží k nastevelení zobrazovaných dat formuláře
    /// <span class="code-SummaryComment"></summary></span>
    protected override void LoadFromObject()
    {
        base.LoadFromObject();

        this.ctrlInputBoxTypeEmailWithHelpSelect1.SetPath((this.BaseObject as EmailDispatch).EmailAdress);
        this.ctrlInputBoxTypeEmailWithHelpSelect1.browseButton.Visible = (this.BaseObject as EmailDispatch).CurrentPrintProperties.AdresaListForNextEmailSelect.Count > 0;
        
        this.ChbSendExternDocuments.Checked = (this.BaseObject as EmailDispatch).SendExternDocuments;
        this.ChbSendExternDocuments.Visible = (this.BaseObject as EmailDispatch).CurrentPrintProperties.ReportExternDocumentsList.Count > 0;

        this._InitTabStopOrder(this.Controls);

        // Set so that the base form does not ask whether to save when the dialog closes.
        this.DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Slouží k akci před uložením data komponenty
    /// <span class="code-SummaryComment"></summary></span>
    protected override bool SaveToObject()
    {
        bool Result = false;

        if (!base.SaveToObject()) return Result;

        (this.BaseObject as EmailDispatch).EmailAdress = this.ctrlInputBoxTypeEmailWithHelpSelect1.GetPath();
        (this.BaseObject as EmailDispatch).SendExternDocuments = ChbSendExternDocuments.Checked;

        // A failed save shows the dispatch's error to the user and returns false, so the form's
        // save does not complete.
        if (!(this.BaseObject as EmailDispatch).Save())
        {
            (this.BaseObject as EmailDispatch).BaseApplication.ShowErrorMessage(string.Format("Požadovanou operaci nelze dokončit z důvodu technické chyby:\n\n{0}",((EmailDispatch)this.BaseObject).ErrorMessage));
            return Result;
        }

        Result = true;

        return (Result);
    }

    /// <summary>
    /// Puts focus in the address text box once the form is shown; any exception from Select is
    /// ignored.
    /// </summary>
    private void OnShown(object sender, EventArgs e)
    {
        try
        {
            this.ctrlInputBoxTypeEmailWithHelpSelect1.pathTextBox.Select();
        }
        catch { }
    }

    private void ctrlButton3_Click(object sender, EventArgs e)
    {
        this.ProcessShowHelpSelectMenu();
    }

    /// <summary>
    /// Rebuilds the menu on every call. Each source with at least one recipient gets a bold header
    /// item, followed by one item per recipient tagged with Item[0]. A gray hint item ends the
    /// menu. Header and hint items carry no Tag, so OnMenuItemClick ignores them. The first source
    /// whose BuildRecipientList fails shows its error, and the method returns with no menu shown.
    /// </summary>
    private void ProcessShowHelpSelectMenu()
    {
        Cursor = Cursors.WaitCursor;

        this.ctxMenuEmailAddresHelpSelect.Items.Clear();

        ToolStripMenuItem ToolStripMenuItem = null;
        List<string[]> TempList = null;

        bool ExistDataToMenu = false;

        foreach (KeyValuePair<Guid, string> Pair in (this.BaseObject as EmailDispatch).CurrentPrintProperties.AdresaListForNextEmailSelect)
        {
            if (!(this.BaseObject as EmailDispatch).BuildRecipientList(Pair.Key, out TempList))
            {
                this.Cursor = Cursors.Default;
                (this.BaseObject as EmailDispatch).BaseApplication.ShowErrorMessage((this.BaseObject as EmailDispatch).ErrorMessage);
                return;
            }

            if (TempList.Count > 0)
            {
                ExistDataToMenu = true;

                //Adresát je položka který shrnuje adresy pod sebou
                ToolStripMenuItem = new ToolStripMenuItem(Pair.Value);
                ToolStripMenuItem.Image = ImageResources.GetBitmapResource12();
                ToolStripMenuItem.Font = new Font(ToolStripMenuItem.Font, FontStyle.Bold);
                ToolStripMenuItem.ForeColor = Color.SteelBlue;
                ToolStripMenuItem.Click += new EventHandler(this.OnMenuItemClick);

                this.ctxMenuEmailAddresHelpSelect.Items.Add(ToolStripMenuItem);

                foreach (string[] Item in TempList)
                {
                    // Example: an entry {"x", "y"} gives the text " - x (y)" and the Tag "x".
                    ToolStripMenuItem = new ToolStripMenuItem(string.Format(" - {0} ({1})", Item[0], Item[1]));
                    ToolStripMenuItem.Tag = Item[0];
                    ToolStripMenuItem.Click += new EventHandler(this.OnMenuItemClick);

                    this.ctxMenuEmailAddresHelpSelect.Items.Add(ToolStripMenuItem);
                }
            }
        }

        // The hint text depends on whether any source yielded at least one recipient.
        ToolStripMenuItem = new ToolStripMenuItem(ExistDataToMenu ? @"Doporučení k použití klávesové zkratky Ctrl + klik - pro přidání Emailové adresy na konec (připojení)" : "Nejsou nalezeny žádné validní Emailové adresy ze zdrojů dat v databázi");
        ToolStripMenuItem.ForeColor = Color.Gray;
        ToolStripMenuItem.Click += new EventHandler(this.OnMenuItemClick);

        this.ctxMenuEmailAddresHelpSelect.Items.Add(ToolStripMenuItem);

        this.Cursor = Cursors.Default;

        this.ctxMenuEmailAddresHelpSelect.Show(this.ctrlInputBoxTypeEmailWithHelpSelect1, 0, this.ctrlInputBoxTypeEmailWithHelpSelect1.Height);
    }

    private void OnMenuItemClick(object sender, EventArgs e)
    {
        ToolStripItem ToolStripItem = sender as ToolStripItem;
        if (ToolStripItem.Tag == null) return;

        // ModifierKeys must equal exactly Control, so a click with Ctrl and Shift held replaces
        // the text instead of appending to it.
        bool ModifierKeys = System.Windows.Forms.Control.ModifierKeys == Keys.Control;
        if (ModifierKeys)
        {
            if (!this.IsInAddressList(ToolStripItem.Tag.ToString()))
            {
                // A separator is added only when the trimmed text is not empty and does not
                // already end in a semicolon. For example, "a" plus tag "b" gives "a;b", and "a;"
                // plus "b" also gives "a;b".
                if ((!string.IsNullOrEmpty(this.ctrlInputBoxTypeEmailWithHelpSelect1.GetPath().Trim())) && (!this.ctrlInputBoxTypeEmailWithHelpSelect1.GetPath().Trim().EndsWith(@";"))) this.ctrlInputBoxTypeEmailWithHelpSelect1.SetPath(this.ctrlInputBoxTypeEmailWithHelpSelect1.GetPath() + @";");
                this.ctrlInputBoxTypeEmailWithHelpSelect1.SetPath(this.ctrlInputBoxTypeEmailWithHelpSelect1.GetPath() + ToolStripItem.Tag.ToString());
            }
        }
        else
        {
            this.ctrlInputBoxTypeEmailWithHelpSelect1.SetPath(ToolStripItem.Tag.ToString());
        }
    }

    private bool IsInAddressList(string Value)
    {
        bool Result = false;

        // Spaces and letter case are ignored on both sides. For example, "A x; b" splits into "ax"
        // and "b", so the value "B" is found.
        string[] EmailAdressList = this.ctrlInputBoxTypeEmailWithHelpSelect1.GetPath().Replace(@" ",string.Empty).ToLower().Split(new char[] { ';' });

        string EmailForCheck = Value.Replace(@" ", string.Empty).ToLower();

        foreach (string TempItem in EmailAdressList)
        {
            if (TempItem == EmailForCheck)
            {
                Result = true;
                break;
            }
        }

        return (Result);
    }

    private void OnClick(object sender, EventArgs e)
    {
        this.GetExternalFileAddAttachmentDialogResultFromDBObjectFile();
    }

    private void GetExternalFileAddAttachmentDialogResultFromDBObjectFile()
    {
        bool Ret = (this.BaseObject as EmailDispatch).EmailClient.Edit();
    }

    /// <summary>
    /// Detaches the Shown, browse and menu-item handlers before disposing components. A new
    /// EventHandler for the same method and target equals the one attached, so each removal
    /// matches.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this != null)) this.Shown -= new EventHandler(this.OnShown);

        if (disposing && (this.ctrlInputBoxTypeEmailWithHelpSelect1 != null)) this.ctrlInputBoxTypeEmailWithHelpSelect1.RemoveBrowseRequested(new EventHandler(this.ctrlButton3_Click));

        if (disposing && (this.ctxMenuEmailAddresHelpSelect != null) && (this.ctxMenuEmailAddresHelpSelect.Items != null))
        {
            foreach (ToolStripItem Item in this.ctxMenuEmailAddresHelpSelect.Items)
            {
                Item.Click -= new EventHandler(this.OnMenuItemClick);
            }
        }


        if (disposing && (this.components != null)) this.components.Dispose();

        base.Dispose(disposing);
    }

    /// <span class="code-SummaryComment"><summary></span>
    /// Inicializuje jednotlivé komponenty formuláře
    /// <span class="code-SummaryComment"></summary></span>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailRecipientsForm));
        this.xtraTabControl1 = new GuardedTabControl();
        this.xtraTabPage1 = new System.Windows.Forms.TabPage();
        this.infoLabel = new DevExpress.XtraEditors.LabelControl();
        this.BtnSelectFileAttachmentFromDB = new System.Windows.Forms.Button();
        this.Label2 = new System.Windows.Forms.Label();
        this.ctrlInputBoxTypeEmailWithHelpSelect1 = new FilePathBox();
        this.ChbSendExternDocuments = new System.Windows.Forms.CheckBox();
        this.ctrlInputBoxTypeEmail2 = new IconTextField();
        this.ctrlInputBoxTypeEmail1 = new IconTextField();
        this.ctxMenuEmailAddresHelpSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.xtraTabControl1.SuspendLayout();
        this.xtraTabPage1.SuspendLayout();
        this.SuspendLayout();
        // 
        // xtraTabControl1
        // 
        this.xtraTabControl1.Controls.Add(this.xtraTabPage1);
        this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.xtraTabControl1.ItemSize = new System.Drawing.Size(74, 1);
        this.xtraTabControl1.Location = new System.Drawing.Point(0, 25);
        this.xtraTabControl1.Name = "xtraTabControl1";
        this.xtraTabControl1.SetSelectedIndex(0);
        this.xtraTabControl1.SetSelectionEnabled(false);
        this.xtraTabControl1.Size = new System.Drawing.Size(387, 188);
        this.xtraTabControl1.TabIndex = 9;
        // 
        // xtraTabPage1
        // 
        this.xtraTabPage1.BackColor = System.Drawing.SystemColors.Control;
        this.xtraTabPage1.Controls.Add(this.infoLabel);
        this.xtraTabPage1.Controls.Add(this.BtnSelectFileAttachmentFromDB);
        this.xtraTabPage1.Controls.Add(this.Label2);
        this.xtraTabPage1.Controls.Add(this.ctrlInputBoxTypeEmailWithHelpSelect1);
        this.xtraTabPage1.Controls.Add(this.ChbSendExternDocuments);
        this.xtraTabPage1.Controls.Add(this.ctrlInputBoxTypeEmail2);
        this.xtraTabPage1.Controls.Add(this.ctrlInputBoxTypeEmail1);
        this.xtraTabPage1.Location = new System.Drawing.Point(4, 5);
        this.xtraTabPage1.Name = "xtraTabPage1";
        this.xtraTabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.xtraTabPage1.Size = new System.Drawing.Size(379, 179);
        this.xtraTabPage1.TabIndex = 0;
        this.xtraTabPage1.Text = "xtraTabPage1";
        // 
        // infoLabel
        // 
        this.infoLabel.AllowHtmlString = true;
        this.infoLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
        this.infoLabel.Appearance.ForeColor = System.Drawing.Color.SlateGray;
        this.infoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.infoLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.infoLabel.Location = new System.Drawing.Point(14, 153);
        this.infoLabel.Name = "LabelFilesAttachmentSummarizing";
        this.infoLabel.Size = new System.Drawing.Size(347, 15);
        this.infoLabel.TabIndex = 198;
        this.infoLabel.Text = "... nelze zobrazit z důvodu chybného formátu dat ...";
        // 
        // BtnSelectFileAttachmentFromDB
        // 
        this.BtnSelectFileAttachmentFromDB.Location = new System.Drawing.Point(14, 114);
        this.BtnSelectFileAttachmentFromDB.Name = "BtnSelectFileAttachmentFromDB";
        this.BtnSelectFileAttachmentFromDB.Size = new System.Drawing.Size(130, 28);
        this.BtnSelectFileAttachmentFromDB.TabIndex = 106;
        this.BtnSelectFileAttachmentFromDB.Text = "Připojit z DB";
        this.BtnSelectFileAttachmentFromDB.UseVisualStyleBackColor = true;
        this.BtnSelectFileAttachmentFromDB.Click += new System.EventHandler(this.OnClick);
        // 
        // Label2
        // 
        this.Label2.AutoSize = true;
        this.Label2.Location = new System.Drawing.Point(14, 60);
        this.Label2.Name = "Label2";
        this.Label2.Size = new System.Drawing.Size(237, 15);
        this.Label2.TabIndex = 105;
        this.Label2.Text = "E-mail adresa příjemce";
        // 
        // ctrlInputBoxTypeEmailWithHelpSelect1
        // 
        this.ctrlInputBoxTypeEmailWithHelpSelect1.SetPath(string.Empty);
        this.ctrlInputBoxTypeEmailWithHelpSelect1.SetReadOnly(false);
        this.ctrlInputBoxTypeEmailWithHelpSelect1.Font = new System.Drawing.Font("Tahoma", 9F);
        this.ctrlInputBoxTypeEmailWithHelpSelect1.Location = new System.Drawing.Point(14, 30);
        this.ctrlInputBoxTypeEmailWithHelpSelect1.MaximumSize = new System.Drawing.Size(2333, 23);
        this.ctrlInputBoxTypeEmailWithHelpSelect1.SetMaxLength(32767);
        this.ctrlInputBoxTypeEmailWithHelpSelect1.Name = "ctrlInputBoxTypeEmailWithHelpSelect1";
        this.ctrlInputBoxTypeEmailWithHelpSelect1.SetBrowseEnabled(true);
        this.ctrlInputBoxTypeEmailWithHelpSelect1.SetButtonImage(((System.Drawing.Image)(resources.GetObject("ctrlInputBoxTypeEmailWithHelpSelect1.ButtonImage"))));
        this.ctrlInputBoxTypeEmailWithHelpSelect1.Size = new System.Drawing.Size(345, 23);
        this.ctrlInputBoxTypeEmailWithHelpSelect1.TabIndex = 104;
        this.ctrlInputBoxTypeEmailWithHelpSelect1.SetToolTipText("Výběr emailové adresy ze zdrojů");
        this.ctrlInputBoxTypeEmailWithHelpSelect1.AddBrowseRequested(new System.EventHandler(this.ctrlButton3_Click));
        // 
        // ChbSendExternDocuments
        // 
        this.ChbSendExternDocuments.AutoSize = true;
        this.ChbSendExternDocuments.Location = new System.Drawing.Point(191, 120);
        this.ChbSendExternDocuments.Name = "ChbSendExternDocuments";
        this.ChbSendExternDocuments.Size = new System.Drawing.Size(173, 19);
        this.ChbSendExternDocuments.TabIndex = 2;
        this.ChbSendExternDocuments.Text = "Odeslat také komponenty";
        this.ChbSendExternDocuments.UseVisualStyleBackColor = true;
        // 
        // ctrlInputBoxTypeEmail2
        // 
        this.ctrlInputBoxTypeEmail2.SetText("Předmět");
        this.ctrlInputBoxTypeEmail2.Location = new System.Drawing.Point(7, 92);
        this.ctrlInputBoxTypeEmail2.Name = "ctrlInputBoxTypeEmail2";
        this.ctrlInputBoxTypeEmail2.Size = new System.Drawing.Size(352, 21);
        this.ctrlInputBoxTypeEmail2.TabIndex = 103;
        this.ctrlInputBoxTypeEmail2.TabStop = false;
        // 
        // ctrlInputBoxTypeEmail1
        // 
        this.ctrlInputBoxTypeEmail1.SetText("Komu");
        this.ctrlInputBoxTypeEmail1.Location = new System.Drawing.Point(7, 7);
        this.ctrlInputBoxTypeEmail1.Name = "ctrlInputBoxTypeEmail1";
        this.ctrlInputBoxTypeEmail1.Size = new System.Drawing.Size(352, 21);
        this.ctrlInputBoxTypeEmail1.TabIndex = 1;
        this.ctrlInputBoxTypeEmail1.TabStop = false;
        // 
        // ctxMenuEmailAddresHelpSelect
        // 
        this.ctxMenuEmailAddresHelpSelect.Name = "ctxMenuCard";
        this.ctxMenuEmailAddresHelpSelect.Size = new System.Drawing.Size(61, 4);
        // 
        // EmailRecipientsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(387, 213);
        this.Controls.Add(this.xtraTabControl1);
        this.Name = "EmailMessageTemplate";
        this.Text = "EmailMessageTemplate";
        this.Shown += new System.EventHandler(this.OnShown);
        this.Controls.SetChildIndex(this.xtraTabControl1, 0);
        this.xtraTabControl1.ResumeLayout(false);
        this.xtraTabPage1.ResumeLayout(false);
        this.xtraTabPage1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
