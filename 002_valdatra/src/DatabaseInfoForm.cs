/*
 * Shows a dialog whose scrollable HTML label lists global parameters, with buttons to scroll the
 * label, run a configuration step, accept or cancel. On Load, ShowInfoText builds the label text
 * and selects the single tab page. Clicks on links in the label go to InfoLabel_HyperlinkClick.
 * BaseObject must be assigned before the copy link or the configure button is used, because both
 * dereference it without a null check. Dispose detaches every handler that InitializeComponent
 * attached, then disposes the component container and finally the base form.
 */
using System;
using System.Windows.Forms;

internal sealed class DatabaseInfoForm : Form
{
    public DatabaseInfoForm()
    {
        this.InitializeComponent();
    }

    #region Properties
    /// <summary>
    /// Supplies BaseApplication, which gives access to the SQL server settings and the message
    /// boxes used by the copy link, and also provides ConfigureLocalDb for the configure button.
    /// </summary>
    public LocalDbVersionSwitcher BaseObject
    {
        get
        {
            return this._baseObject;
        }
        set
        {
            this._baseObject = value;
        }
    }
    #endregion

    #region Methods

    private void ShowInfoText()
    {
        // The builder starts with the heading text, and each AppendLine adds Environment.NewLine.
        // The <b> and <i> tags are rendered as formatting because InitializeComponent sets
        // AllowHtmlString on infoLabel.
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("Globální parametry");
        stringBuilder.AppendLine();
        stringBuilder.AppendLine();

        stringBuilder.AppendLine("<b>Databáze SQL serveru (verze): <i>NPQL42Data</i></b>");
        stringBuilder.AppendLine();
        stringBuilder.AppendLine("<b>NazevFirmy: <i>");

        stringBuilder.AppendLine();
        stringBuilder.AppendLine("<b>ExportSablonyAdresar: <i> ");
        stringBuilder.AppendLine("</i></b>");

        stringBuilder.AppendLine();
        stringBuilder.AppendLine("<b>TiskSablonyAdresar: <i>");

        stringBuilder.AppendLine();
        stringBuilder.AppendLine("<b>Transportni adresar na server: <i>");
        stringBuilder.AppendLine("</i></b>");

        stringBuilder.AppendLine();
        stringBuilder.AppendLine("<b>Transportni adresar pro tiskove vystupy (lokální): <i>");

        stringBuilder.AppendLine();
        stringBuilder.AppendLine("<b>Adresar dodavatelskych faktur: <i>");
        stringBuilder.AppendLine("</i></b>");

        stringBuilder.AppendLine();
        stringBuilder.AppendLine("");

        stringBuilder.AppendLine();
        stringBuilder.AppendLine("");
        stringBuilder.AppendLine("</i></b>");

        stringBuilder.AppendLine();
        stringBuilder.AppendLine("");

        stringBuilder.AppendLine();
        stringBuilder.AppendLine();
        stringBuilder.AppendLine();
        stringBuilder.AppendLine("");
        stringBuilder.AppendLine("</i></b>");

        // HtmlImages gives the label's HTML image tags their source collection; it is assigned
        // before Text is set.
        this.infoLabel.HtmlImages = this.imageCollection;
        infoLabel.Text = stringBuilder.ToString();
        // SetSelectedTab is a GuardedTabControl call. Selection by the user is turned off with
        // SetSelectionEnabled(false), and the tab headers are sized 1 pixel high.
        this.tabControl.SetSelectedTab(this.infoTabPage);
    }

    /// <summary>
    /// Wired to Load in InitializeComponent, so the text is built each time the form loads rather
    /// than in the constructor.
    /// </summary>
    private void DatabaseInfoForm_Load(object sender, EventArgs e)
    {
        this.ShowInfoText();
    }

    private void InfoLabel_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
    {
        // e.Link holds the link target from the label's HTML. Only "copy" is handled; any other
        // value falls to default and nothing happens.
        string uri = e.Link;

        switch (uri)
        {
            case "copy":
                // A LocalDBVersion of 0 maps to 2012 and any other value maps to 2022. For
                // example, a LocalDBVersion of 1 calls GetLocalDbVersionName(2022). The returned
                // name is what goes on the clipboard.
                string dbVersion = SettingsContainer.DatabaseSettings.GetLocalDbVersionName(this._baseObject.BaseApplication.SQLServer.LocalDBVersion == 0 ? 2012 : 2022);
                // The clipboard is written only when the user answers Yes; answering No leaves it
                // untouched.
                if (this._baseObject.BaseApplication.ShowMessage(string.Format("Opravdu chcete celý text Globálních parametrù vložit do schránky?", System.Environment.NewLine, dbVersion), "{646781D8-E8FB-4C8B-88AA-2F70C4C8E516}", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // Clipboard.SetText throws on a null or empty string, so this relies on
                    // GetLocalDbVersionName returning text.
                    Clipboard.SetText(dbVersion);
                    this._baseObject.BaseApplication.ShowInfoMessage($"Text byl vložen do schránky!");
                }
                break;
            default:
                break;
        }
    }

    private void ConfigureButton_Click(object sender, System.EventArgs e)
    {
        this.ConfigureLocalDb();
    }

    private void ConfigureLocalDb()
    {
        // ConfigureLocalDb runs on the UI thread, so the wait cursor stays until it returns. The
        // default cursor is restored only when the call returns normally.
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        this._baseObject.ConfigureLocalDb();

        this.Cursor = System.Windows.Forms.Cursors.Default;
    }

    private void OkButton_Click(object sender, System.EventArgs e)
    {
        this.Accept();
    }

    private void Accept()
    {
        // Setting DialogResult on a form shown with ShowDialog closes it and hands OK to the
        // caller.
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void CancelButton_Click(object sender, System.EventArgs e)
    {
        this.CancelDialog();
    }

    private void CancelDialog()
    {
        // Closes a dialog-shown form and returns Cancel to the caller.
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    private void ScrollDownButton_Click(object sender, System.EventArgs e)
    {
        this.ScrollDown();
    }

    private void ScrollDown()
    {
        // Moves down by 100 and clamps to Maximum. For example, Value 950 with Maximum 1000 gives
        // Min(1050, 1000) = 1000.
        this.scrollableControl.VerticalScroll.Value = Math.Min(this.scrollableControl.VerticalScroll.Value + 100, this.scrollableControl.VerticalScroll.Maximum);
    }

    private void ScrollUpButton_Click(object sender, System.EventArgs e)
    {
        this.ScrollUp();
    }

    private void ScrollUp()
    {
        // Moves up by 100 and clamps to Minimum. For example, Value 40 with Minimum 0 gives
        // Max(-60, 0) = 0.
        this.scrollableControl.VerticalScroll.Value = Math.Max(this.scrollableControl.VerticalScroll.Value - 100, this.scrollableControl.VerticalScroll.Minimum);
    }

    /// <summary>
    /// Each handler attached in InitializeComponent is removed, with a null check per control. This
    /// happens before the component container and the base form are disposed.
    /// </summary>
    protected override void Dispose(bool disposeManagedResources)
    {
        if (disposeManagedResources)
        {
            if (infoLabel != null)
            {
                this.infoLabel.HyperlinkClick -= InfoLabel_HyperlinkClick;
            }

            if (okButton != null)
            {
                this.okButton.Click -= OkButton_Click;
            }

            if (cancelButton != null)
            {
                this.cancelButton.Click -= CancelButton_Click;
            }

            if (scrollUpButton != null)
            {
                this.scrollUpButton.Click -= ScrollUpButton_Click;
            }

            if (scrollDownButton != null)
            {
                this.scrollDownButton.Click -= ScrollDownButton_Click;
            }

            if (configureButton != null)
            {
                this.configureButton.Click -= ConfigureButton_Click;
            }


            if (this != null)
            {
                this.Load -= DatabaseInfoForm_Load;
            }
        }

        // imageCollection was created with this.components as its container, so disposing the
        // container also releases the images.
        if (disposeManagedResources)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose(disposeManagedResources);
    }
    #endregion

    #region Designer

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseInfoForm));
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.tabControl = new GuardedTabControl();
        this.infoTabPage = new System.Windows.Forms.TabPage();
        scrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
        this.infoLabel = new DevExpress.XtraEditors.LabelControl();
        this.buttonPanel = new System.Windows.Forms.Panel();
        this.scrollUpButton = new System.Windows.Forms.Button();
        this.scrollDownButton = new System.Windows.Forms.Button();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.configureButton = new System.Windows.Forms.Button();
        this.imageCollection.BeginInit();
        this.tabControl.SuspendLayout();
        this.infoTabPage.SuspendLayout();
        scrollableControl.SuspendLayout();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(504, 382);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("OkulistaChybidBullet_BlueYellow.ImageStream")));
        this.imageCollection.Images.SetKeyName(0, "option_set_75_1.png");
        this.imageCollection.Images.SetKeyName(1, "option_set_75_2.png");
        this.imageCollection.Images.SetKeyName(2, "option_set_64_1.png");
        this.imageCollection.Images.SetKeyName(3, "OkulistaChybidBullet_BlueYellow.jpg");
        // 
        // tabControl
        // 
        this.tabControl.Controls.Add(this.infoTabPage);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.ItemSize = new System.Drawing.Size(80, 1);
        this.tabControl.Location = new System.Drawing.Point(0, 0);
        this.tabControl.Name = "hif";
        this.tabControl.SetSelectedIndex(0);
        this.tabControl.SetSelectionEnabled(false);
        this.tabControl.Size = new System.Drawing.Size(870, 473);
        this.tabControl.TabIndex = 0;
        // 
        // infoTabPage
        // 
        this.infoTabPage.BackColor = System.Drawing.Color.White;
        this.infoTabPage.Controls.Add(scrollableControl);
        this.infoTabPage.Controls.Add(this.buttonPanel);
        this.infoTabPage.Location = new System.Drawing.Point(4, 5);
        this.infoTabPage.Name = "hie";
        this.infoTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.infoTabPage.Size = new System.Drawing.Size(862, 464);
        this.infoTabPage.TabIndex = 0;
        this.infoTabPage.Text = "hie";
        // 
        // scrollableControl
        // 
        scrollableControl.Appearance.BackColor = System.Drawing.Color.White;
        scrollableControl.Appearance.Options.UseBackColor = true;
        scrollableControl.Controls.Add(this.infoLabel);
        scrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
        scrollableControl.Location = new System.Drawing.Point(3, 3);
        scrollableControl.Name = "iaq";
        scrollableControl.Size = new System.Drawing.Size(856, 403);
        scrollableControl.TabIndex = 4;
        // 
        // infoLabel
        // 
        this.infoLabel.AllowHtmlString = true;
        this.infoLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        this.infoLabel.Appearance.ForeColor = System.Drawing.Color.Black;
        this.infoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.infoLabel.Cursor = System.Windows.Forms.Cursors.Default;
        this.infoLabel.Dock = System.Windows.Forms.DockStyle.Top;
        this.infoLabel.Location = new System.Drawing.Point(0, 0);
        this.infoLabel.Name = "hip";
        this.infoLabel.Padding = new System.Windows.Forms.Padding(12);
        this.infoLabel.Size = new System.Drawing.Size(856, 44);
        this.infoLabel.TabIndex = 2;
        this.infoLabel.Text = "<b>hil</b>";
        this.infoLabel.HyperlinkClick += InfoLabel_HyperlinkClick;
        // 
        // buttonPanel
        // 
        this.buttonPanel.BackColor = System.Drawing.Color.FromArgb(((byte)(56)), ((byte)(105)), ((byte)(146)));
        this.buttonPanel.Controls.Add(this.scrollUpButton);
        this.buttonPanel.Controls.Add(this.scrollDownButton);
        this.buttonPanel.Controls.Add(this.okButton);
        this.buttonPanel.Controls.Add(this.cancelButton);
        this.buttonPanel.Controls.Add(this.configureButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(3, 406);
        this.buttonPanel.Name = "hdx";
        this.buttonPanel.Size = new System.Drawing.Size(856, 55);
        this.buttonPanel.TabIndex = 0;
        // 
        // scrollUpButton
        // 
        this.scrollUpButton.ForeColor = System.Drawing.Color.SteelBlue;
        this.scrollUpButton.Image = ImageResources.GetBitmapResource09();
        this.scrollUpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.scrollUpButton.Location = new System.Drawing.Point(641, 16);
        this.scrollUpButton.Name = "iat";
        this.scrollUpButton.Size = new System.Drawing.Size(208, 27);
        this.scrollUpButton.TabIndex = 4;
        this.scrollUpButton.Text = "Filtr";
        this.scrollUpButton.UseVisualStyleBackColor = true;
        this.scrollUpButton.Click += this.ScrollUpButton_Click;
        // 
        // scrollDownButton
        // 
        this.scrollDownButton.ForeColor = System.Drawing.Color.SteelBlue;
        this.scrollDownButton.Image = ImageResources.GetBitmapResource08();
        this.scrollDownButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.scrollDownButton.Location = new System.Drawing.Point(426, 16);
        this.scrollDownButton.Name = "iax";
        this.scrollDownButton.Size = new System.Drawing.Size(208, 27);
        this.scrollDownButton.TabIndex = 3;
        this.scrollDownButton.Text = "Filtr nastaven";
        this.scrollDownButton.UseVisualStyleBackColor = true;
        this.scrollDownButton.Click += new System.EventHandler(this.ScrollDownButton_Click);
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(156, 16);
        this.okButton.Name = "baw";
        this.okButton.Size = new System.Drawing.Size(188, 27);
        this.okButton.TabIndex = 2;
        this.okButton.Text = "Aktualizovat";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(351, 16);
        this.cancelButton.Name = "iak";
        this.cancelButton.Size = new System.Drawing.Size(69, 27);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = "Zpìt";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // configureButton
        // 
        this.configureButton.Location = new System.Drawing.Point(19, 16);
        this.configureButton.Name = "hbu";
        this.configureButton.Size = new System.Drawing.Size(131, 27);
        this.configureButton.TabIndex = 0;
        this.configureButton.Text = "Kontrola plateb";
        this.configureButton.UseVisualStyleBackColor = true;
        this.configureButton.Click += this.ConfigureButton_Click;
        // 
        // DatabaseInfoForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(870, 473);
        this.Controls.Add(this.tabControl);
        this.Font = new System.Drawing.Font("Tahoma", 9F);
        Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        MinimizeBox = false;
        this.Name = "hdz";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Globální nastavení";
        WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += this.DatabaseInfoForm_Load;
        this.imageCollection.EndInit();
        this.tabControl.ResumeLayout(false);
        this.infoTabPage.ResumeLayout(false);
        scrollableControl.ResumeLayout(false);
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    /// <summary>
    /// Owns imageCollection, and is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private GuardedTabControl tabControl;
    private System.Windows.Forms.TabPage infoTabPage;
    private System.Windows.Forms.Panel buttonPanel;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button configureButton;
    /// <summary>
    /// Hosts infoLabel, which is docked to the top and grows vertically with its text, so long text
    /// is reached through ScrollUp and ScrollDown.
    /// </summary>
    private DevExpress.XtraEditors.XtraScrollableControl scrollableControl;
    private DevExpress.XtraEditors.LabelControl infoLabel;
    private DevExpress.Utils.ImageCollection imageCollection;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button scrollDownButton;
    private System.Windows.Forms.Button scrollUpButton;
    /// <summary>
    /// Backing field for BaseObject; it stays null until the property is set.
    /// </summary>
    private LocalDbVersionSwitcher _baseObject;

    #endregion
}
