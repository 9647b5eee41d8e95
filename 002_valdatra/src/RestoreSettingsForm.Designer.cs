using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

sealed partial class RestoreSettingsForm
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;
    private GuardedTabControl tabMaster;
    private TabPage tpOptions;
    private IconTextField helpInfoControl;
    private GroupBox gbSource;
    private TextBox txtLoadBackupLocalFileName;
    private Button btnOpen;
    private TextBox txtLoadBackupLocalPath;
    private Label lblInfo1;
    private IconTextField sourceInfoControl;
    private RadioButton rdSystemLocation;
    private RadioButton rdDatabaseLocation;
    private Label lblLoadBackup;
    private Button btnFileLink;
    private Panel pnlWarning;
    private PictureBox picWarning;
    internal LabelControl descriptionLabel;
    internal LabelControl warningLabel;
    internal LabelControl noteLabel;

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RestoreSettingsForm));
        this.tabMaster = new GuardedTabControl();
        this.tpOptions = new TabPage();
        this.descriptionLabel = new LabelControl();
        this.helpInfoControl = new IconTextField();
        this.gbSource = new GroupBox();
        this.pnlWarning = new Panel();
        this.warningLabel = new LabelControl();
        this.picWarning = new PictureBox();
        this.btnFileLink = new Button();
        this.lblLoadBackup = new Label();
        this.rdSystemLocation = new RadioButton();
        this.rdDatabaseLocation = new RadioButton();
        this.txtLoadBackupLocalFileName = new TextBox();
        this.btnOpen = new Button();
        this.txtLoadBackupLocalPath = new TextBox();
        this.lblInfo1 = new Label();
        this.sourceInfoControl = new IconTextField();
        this.noteLabel = new LabelControl();
        this.tabMaster.SuspendLayout();
        this.tpOptions.SuspendLayout();
        this.gbSource.SuspendLayout();
        this.pnlWarning.SuspendLayout();
        ((ISupportInitialize)this.picWarning).BeginInit();
        this.SuspendLayout();
        // 
        // tabMaster
        // 
        this.tabMaster.Controls.Add(this.tpOptions);
        this.tabMaster.Dock = DockStyle.Fill;
        this.tabMaster.ItemSize = new Size(74, 1);
        this.tabMaster.Location = new Point(0, 25);
        this.tabMaster.Name = "_tabMaster";
        this.tabMaster.SetSelectedIndex(0);
        this.tabMaster.SetSelectionEnabled(false);
        this.tabMaster.Size = new Size(876, 484);
        this.tabMaster.TabIndex = 4;
        // 
        // tpOptions
        // 
        this.tpOptions.BackColor = SystemColors.Control;
        this.tpOptions.Controls.Add(this.descriptionLabel);
        this.tpOptions.Controls.Add(this.helpInfoControl);
        this.tpOptions.Controls.Add(this.gbSource);
        this.tpOptions.Controls.Add(this.sourceInfoControl);
        this.tpOptions.Location = new Point(4, 5);
        this.tpOptions.Name = "_tpOptions";
        this.tpOptions.Padding = new Padding(3);
        this.tpOptions.Size = new Size(868, 475);
        this.tpOptions.TabIndex = 0;
        this.tpOptions.Text = "DBOptions";
        // 
        // descriptionLabel
        // 
        this.descriptionLabel.AllowHtmlString = true;
        this.descriptionLabel.Appearance.Font = new Font("Tahoma", 9F);
        this.descriptionLabel.Appearance.ForeColor = SystemColors.ControlText;
        this.descriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.descriptionLabel.Cursor = Cursors.Default;
        this.descriptionLabel.Location = new Point(14, 28);
        this.descriptionLabel.Name = "lblDefaultRestoreLocation";
        this.descriptionLabel.Size = new Size(846, 120);
        this.descriptionLabel.TabIndex = 197;
        this.descriptionLabel.Text = resources.GetString(StringResources.hic(-1775820003));
        // 
        // helpInfoControl
        // 
        this.helpInfoControl.SetText(StringResources.hic(-1776066893));
        this.helpInfoControl.Location = new Point(7, 7);
        this.helpInfoControl.Name = "helpInfoControl";
        this.helpInfoControl.Size = new Size(855, 21);
        this.helpInfoControl.TabIndex = 105;
        // 
        // gbSource
        // 
        this.gbSource.Controls.Add(this.noteLabel);
        this.gbSource.Controls.Add(this.pnlWarning);
        this.gbSource.Controls.Add(this.btnFileLink);
        this.gbSource.Controls.Add(this.lblLoadBackup);
        this.gbSource.Controls.Add(this.rdSystemLocation);
        this.gbSource.Controls.Add(this.rdDatabaseLocation);
        this.gbSource.Controls.Add(this.txtLoadBackupLocalFileName);
        this.gbSource.Controls.Add(this.btnOpen);
        this.gbSource.Controls.Add(this.txtLoadBackupLocalPath);
        this.gbSource.Controls.Add(this.lblInfo1);
        this.gbSource.Location = new Point(14, 189);
        this.gbSource.Name = StringResources.hic(-1775807949);
        this.gbSource.Size = new Size(848, 282);
        this.gbSource.TabIndex = 37;
        this.gbSource.TabStop = false;
        this.gbSource.Text = StringResources.hic(-1776074396);
        // 
        // pnlWarning
        // 
        this.pnlWarning.BackColor = Color.FromArgb(255, 255, 128);
        this.pnlWarning.Controls.Add(this.warningLabel);
        this.pnlWarning.Controls.Add(this.picWarning);
        this.pnlWarning.Location = new Point(290, 14);
        this.pnlWarning.Name = StringResources.hic(-1776074447);
        this.pnlWarning.Size = new Size(551, 90);
        this.pnlWarning.TabIndex = 111;
        // 
        // warningLabel
        // 
        this.warningLabel.AllowHtmlString = true;
        this.warningLabel.Appearance.Font = new Font("Tahoma", 9F);
        this.warningLabel.Appearance.ForeColor = SystemColors.ControlText;
        this.warningLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.warningLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.warningLabel.Cursor = Cursors.Default;
        this.warningLabel.Location = new Point(33, 9);
        this.warningLabel.Name = StringResources.hic(-1776074455);
        this.warningLabel.Size = new Size(507, 15);
        this.warningLabel.TabIndex = 198;
        this.warningLabel.Text = StringResources.hic(-1775815831);
        // 
        // picWarning
        // 
        this.picWarning.Image = (Image)resources.GetObject(StringResources.hic(-1776074495));
        this.picWarning.Location = new Point(7, 7);
        this.picWarning.Name = StringResources.hic(-1776074270);
        this.picWarning.Size = new Size(16, 16);
        this.picWarning.SizeMode = PictureBoxSizeMode.AutoSize;
        this.picWarning.TabIndex = 0;
        this.picWarning.TabStop = false;
        // 
        // btnFileLink
        // 
        this.btnFileLink.Location = new Point(734, 174);
        this.btnFileLink.Name = "_btnFileLink";
        this.btnFileLink.Size = new Size(111, 25);
        this.btnFileLink.TabIndex = 110;
        this.btnFileLink.Text = StringResources.hic(-1776074310);
        this.btnFileLink.UseVisualStyleBackColor = true;
        this.btnFileLink.Click += new EventHandler(btnFileLink_Click);
        // 
        // lblLoadBackup
        // 
        this.lblLoadBackup.AutoSize = true;
        this.lblLoadBackup.Location = new Point(478, 157);
        this.lblLoadBackup.Name = "_lblLoadBackup";
        this.lblLoadBackup.Size = new Size(148, 15);
        this.lblLoadBackup.TabIndex = 109;
        this.lblLoadBackup.Text = StringResources.hic(-1776074341);
        // 
        // rdSystemLocation
        // 
        this.rdSystemLocation.AutoSize = true;
        this.rdSystemLocation.Location = new Point(14, 51);
        this.rdSystemLocation.Name = "rdSystemLocation";
        this.rdSystemLocation.Size = new Size(180, 19);
        this.rdSystemLocation.TabIndex = 108;
        this.rdSystemLocation.TabStop = true;
        this.rdSystemLocation.Text = "DBOSystemLocationWarning";
        this.rdSystemLocation.UseVisualStyleBackColor = true;
        this.rdSystemLocation.CheckedChanged += new EventHandler(rdSystemLocation_CheckedChanged);
        // 
        // rdDatabaseLocation
        // 
        this.rdDatabaseLocation.AutoSize = true;
        this.rdDatabaseLocation.Location = new Point(14, 22);
        this.rdDatabaseLocation.Name = "rdDatabaseLocation";
        this.rdDatabaseLocation.Size = new Size(155, 19);
        this.rdDatabaseLocation.TabIndex = 107;
        this.rdDatabaseLocation.TabStop = true;
        this.rdDatabaseLocation.Text = "DBODatabaseLocation";
        this.rdDatabaseLocation.UseVisualStyleBackColor = true;
        this.rdDatabaseLocation.CheckedChanged += new EventHandler(rdDatabaseLocation_CheckedChanged);
        // 
        // txtLoadBackupLocalFileName
        // 
        this.txtLoadBackupLocalFileName.Location = new Point(478, 175);
        this.txtLoadBackupLocalFileName.Name = StringResources.hic(-1776074738);
        this.txtLoadBackupLocalFileName.Size = new Size(254, 23);
        this.txtLoadBackupLocalFileName.TabIndex = 35;
        // 
        // btnOpen
        // 
        this.btnOpen.Location = new Point(734, 128);
        this.btnOpen.Name = "_btnOpen";
        this.btnOpen.Size = new Size(110, 25);
        this.btnOpen.TabIndex = 33;
        this.btnOpen.Text = StringResources.hic(-1776074576);
        this.btnOpen.UseVisualStyleBackColor = true;
        this.btnOpen.Click += new EventHandler(btnOpen_Click);
        // 
        // txtLoadBackupLocalPath
        // 
        this.txtLoadBackupLocalPath.Location = new Point(14, 129);
        this.txtLoadBackupLocalPath.Name = StringResources.hic(-1776074590);
        this.txtLoadBackupLocalPath.Size = new Size(718, 23);
        this.txtLoadBackupLocalPath.TabIndex = 32;
        // 
        // lblInfo1
        // 
        this.lblInfo1.AutoSize = true;
        this.lblInfo1.Location = new Point(14, 111);
        this.lblInfo1.Name = "_lblInfo1";
        this.lblInfo1.Size = new Size(15, 15);
        this.lblInfo1.TabIndex = 31;
        this.lblInfo1.Text = StringResources.hic(-1775815831);
        // 
        // sourceInfoControl
        // 
        this.sourceInfoControl.SetText(StringResources.hic(-1775815831));
        this.sourceInfoControl.Location = new Point(7, 162);
        this.sourceInfoControl.Name = StringResources.hic(-1776073887);
        this.sourceInfoControl.Size = new Size(855, 21);
        this.sourceInfoControl.TabIndex = 1;
        this.sourceInfoControl.TabStop = false;
        // 
        // noteLabel
        // 
        this.noteLabel.AllowHtmlString = true;
        this.noteLabel.Appearance.Font = new Font("Tahoma", 9F);
        this.noteLabel.Appearance.ForeColor = SystemColors.ControlText;
        this.noteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.noteLabel.Cursor = Cursors.Default;
        this.noteLabel.Location = new Point(14, 211);
        this.noteLabel.Name = StringResources.hic(-1776073903);
        this.noteLabel.Size = new Size(827, 15);
        this.noteLabel.TabIndex = 199;
        this.noteLabel.Text = StringResources.hic(-1775815831);
        // 
        // RestoreSettingsForm
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(876, 509);
        this.Controls.Add(this.tabMaster);
        this.Name = StringResources.hic(-1776073921);
        this.Text = StringResources.hic(-1776073921);
        this.Controls.SetChildIndex(this.tabMaster, 0);
        this.tabMaster.ResumeLayout(false);
        this.tpOptions.ResumeLayout(false);
        this.gbSource.ResumeLayout(false);
        this.gbSource.PerformLayout();
        this.pnlWarning.ResumeLayout(false);
        this.pnlWarning.PerformLayout();
        ((ISupportInitialize)this.picWarning).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
