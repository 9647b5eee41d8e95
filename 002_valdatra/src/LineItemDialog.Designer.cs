partial class LineItemDialog
{
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;
  private GuardedTabControl Kontejner;
  private System.Windows.Forms.TabPage TabSeznam;
  private System.Windows.Forms.Label lblKurzCasovehoListku;
  private DecimalTextBox txtKurzTicketu;
  private System.Windows.Forms.Label lblMnozstviHodin;
  private System.Windows.Forms.Label lblKod;
  private IconTextField txtNadpis;
  private System.Windows.Forms.CheckBox chkEnableKod;
  private FilePathBox txtKod;
  private DecimalTextBox txtMnozstviHodin;
  private System.Windows.Forms.Label lblUserFullName;
  private System.Windows.Forms.PictureBox pictListek;
  private System.Windows.Forms.ToolStripButton btnUpdate = new System.Windows.Forms.ToolStripButton();

  #region Component Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LineItemDialog));
    this.Kontejner = new GuardedTabControl();
    this.TabSeznam = new System.Windows.Forms.TabPage();
    this.lblUserFullName = new System.Windows.Forms.Label();
    this.pictListek = new System.Windows.Forms.PictureBox();
    this.txtMnozstviHodin = new DecimalTextBox();
    this.txtKod = new FilePathBox();
    this.chkEnableKod = new System.Windows.Forms.CheckBox();
    this.lblKurzCasovehoListku = new System.Windows.Forms.Label();
    this.txtKurzTicketu = new DecimalTextBox();
    this.lblMnozstviHodin = new System.Windows.Forms.Label();
    this.lblKod = new System.Windows.Forms.Label();
    this.txtNadpis = new IconTextField();
    this.Kontejner.SuspendLayout();
    this.TabSeznam.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictListek)).BeginInit();
    this.SuspendLayout();
    // 
    // Kontejner
    // 
    this.Kontejner.Controls.Add(this.TabSeznam);
    this.Kontejner.Dock = System.Windows.Forms.DockStyle.Fill;
    this.Kontejner.ItemSize = new System.Drawing.Size(74, 1);
    this.Kontejner.Location = new System.Drawing.Point(0, 25);
    this.Kontejner.Name = StringResources.GetString(-1775813084);
    this.Kontejner.SetSelectedIndex(0);
    this.Kontejner.SetSelectionEnabled(false);
    this.Kontejner.Size = new System.Drawing.Size(386, 158);
    this.Kontejner.TabIndex = 4;
    // 
    // TabSeznam
    // 
    this.TabSeznam.BackColor = System.Drawing.SystemColors.Control;
    this.TabSeznam.Controls.Add(this.lblUserFullName);
    this.TabSeznam.Controls.Add(this.pictListek);
    this.TabSeznam.Controls.Add(this.txtMnozstviHodin);
    this.TabSeznam.Controls.Add(this.txtKod);
    this.TabSeznam.Controls.Add(this.chkEnableKod);
    this.TabSeznam.Controls.Add(this.lblKurzCasovehoListku);
    this.TabSeznam.Controls.Add(this.txtKurzTicketu);
    this.TabSeznam.Controls.Add(this.lblMnozstviHodin);
    this.TabSeznam.Controls.Add(this.lblKod);
    this.TabSeznam.Controls.Add(this.txtNadpis);
    this.TabSeznam.Location = new System.Drawing.Point(4, 5);
    this.TabSeznam.Name = StringResources.GetString(-1775888915);
    this.TabSeznam.Padding = new System.Windows.Forms.Padding(3);
    this.TabSeznam.Size = new System.Drawing.Size(378, 149);
    this.TabSeznam.TabIndex = 0;
    this.TabSeznam.Text = StringResources.GetString(-1775888915);
    // 
    // lblUserFullName
    // 
    this.lblUserFullName.AutoSize = true;
    this.lblUserFullName.Location = new System.Drawing.Point(32, 122);
    this.lblUserFullName.Name = StringResources.GetString(-1775937959);
    this.lblUserFullName.Size = new System.Drawing.Size(15, 15);
    this.lblUserFullName.TabIndex = 44;
    this.lblUserFullName.Text = StringResources.GetString(-1775815831);
    // 
    // pictListek
    // 
    this.pictListek.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1775937991))));
    this.pictListek.Location = new System.Drawing.Point(14, 121);
    this.pictListek.Name = StringResources.GetString(-1775938046);
    this.pictListek.Size = new System.Drawing.Size(16, 16);
    this.pictListek.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
    this.pictListek.TabIndex = 43;
    this.pictListek.TabStop = false;
    // 
    // txtMnozstviHodin
    // 
    this.txtMnozstviHodin.SetIsFormatted(true);
    this.txtMnozstviHodin.SetDecimalDigits(0);
    this.txtMnozstviHodin.SetDecimalSeparator(StringResources.GetString(-1775816275));
    this.txtMnozstviHodin.SetGroupSeparator(StringResources.GetString(-1775816299));
    this.txtMnozstviHodin.SetValue(new decimal(new int[] {
          1,
          0,
          0,
          0}));
    this.txtMnozstviHodin.Location = new System.Drawing.Point(117, 85);
    this.txtMnozstviHodin.SetMaxValue(StringResources.GetString(-1775937819));
    this.txtMnozstviHodin.SetMinValue(StringResources.GetString(-1775814339));
    this.txtMnozstviHodin.Name = StringResources.GetString(-1775937834);
    this.txtMnozstviHodin.ApplyValue(new decimal(new int[] {
          1,
          0,
          0,
          0}));
    this.txtMnozstviHodin.ReadOnly = true;
    this.txtMnozstviHodin.Size = new System.Drawing.Size(133, 23);
    this.txtMnozstviHodin.TabIndex = 2;
    this.txtMnozstviHodin.Text = StringResources.GetString(-1775814339);
    this.txtMnozstviHodin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // txtKod
    // 
    this.txtKod.SetPath(string.Empty);
    this.txtKod.SetReadOnly(true);
    this.txtKod.Font = new System.Drawing.Font(StringResources.GetString(-1775816343), 9F);
    this.txtKod.Location = new System.Drawing.Point(14, 85);
    this.txtKod.MaximumSize = new System.Drawing.Size(2333, 23);
    this.txtKod.SetMaxLength(32767);
    this.txtKod.Name = StringResources.GetString(-1775937852);
    this.txtKod.SetBrowseEnabled(true);
    this.txtKod.SetButtonImage((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1775937848))));
    this.txtKod.Size = new System.Drawing.Size(96, 23);
    this.txtKod.TabIndex = 1;
    this.txtKod.SetToolTipText(null);
    this.txtKod.AddBrowseRequested(new System.EventHandler(this.txtKod_BrowseRequested));
    // 
    // chkEnableKod
    // 
    this.chkEnableKod.AutoSize = true;
    this.chkEnableKod.Location = new System.Drawing.Point(14, 37);
    this.chkEnableKod.Name = StringResources.GetString(-1775937878);
    this.chkEnableKod.Size = new System.Drawing.Size(171, 19);
    this.chkEnableKod.TabIndex = 0;
    this.chkEnableKod.Text = StringResources.GetString(-1775937913);
    this.chkEnableKod.UseVisualStyleBackColor = true;
    this.chkEnableKod.CheckedChanged += new System.EventHandler(this.chkEnableKod_CheckedChanged);
    // 
    // lblKurzCasovehoListku
    // 
    this.lblKurzCasovehoListku.AutoSize = true;
    this.lblKurzCasovehoListku.Location = new System.Drawing.Point(260, 67);
    this.lblKurzCasovehoListku.Name = StringResources.GetString(-1775937192);
    this.lblKurzCasovehoListku.Size = new System.Drawing.Size(30, 15);
    this.lblKurzCasovehoListku.TabIndex = 42;
    this.lblKurzCasovehoListku.Text = StringResources.GetString(-1775937206);
    // 
    // txtKurzTicketu
    // 
    this.txtKurzTicketu.SetIsFormatted(true);
    this.txtKurzTicketu.SetDecimalDigits(4);
    this.txtKurzTicketu.SetDecimalSeparator(StringResources.GetString(-1775816275));
    this.txtKurzTicketu.SetGroupSeparator(StringResources.GetString(-1775816299));
    this.txtKurzTicketu.SetValue(new decimal(new int[] {
          0,
          0,
          0,
          262144}));
    this.txtKurzTicketu.Location = new System.Drawing.Point(260, 85);
    this.txtKurzTicketu.SetMaxValue(StringResources.GetString(-1775816137));
    this.txtKurzTicketu.SetMinValue(StringResources.GetString(-1775816315));
    this.txtKurzTicketu.Name = StringResources.GetString(-1775937231);
    this.txtKurzTicketu.ApplyValue(new decimal(new int[] {
          0,
          0,
          0,
          262144}));
    this.txtKurzTicketu.Size = new System.Drawing.Size(112, 23);
    this.txtKurzTicketu.TabIndex = 3;
    this.txtKurzTicketu.Text = StringResources.GetString(-1775879897);
    this.txtKurzTicketu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
    // 
    // lblMnozstviHodin
    // 
    this.lblMnozstviHodin.AutoSize = true;
    this.lblMnozstviHodin.Location = new System.Drawing.Point(117, 67);
    this.lblMnozstviHodin.Name = StringResources.GetString(-1775937245);
    this.lblMnozstviHodin.Size = new System.Drawing.Size(55, 15);
    this.lblMnozstviHodin.TabIndex = 39;
    this.lblMnozstviHodin.Text = StringResources.GetString(-1775937263);
    // 
    // lblKod
    // 
    this.lblKod.AutoSize = true;
    this.lblKod.Location = new System.Drawing.Point(14, 67);
    this.lblKod.Name = StringResources.GetString(-1775810563);
    this.lblKod.Size = new System.Drawing.Size(37, 15);
    this.lblKod.TabIndex = 36;
    this.lblKod.Text = StringResources.GetString(-1775804371);
    // 
    // txtNadpis
    // 
    this.txtNadpis.SetText(StringResources.GetString(-1775937272));
    this.txtNadpis.Location = new System.Drawing.Point(7, 7);
    this.txtNadpis.Name = StringResources.GetString(-1775819807);
    this.txtNadpis.Size = new System.Drawing.Size(366, 21);
    this.txtNadpis.TabIndex = 1;
    this.txtNadpis.TabStop = false;
    // 
    // LineItemDialog
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(386, 183);
    this.Controls.Add(this.Kontejner);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(-1775815097))));
    this.Name = StringResources.GetString(-1775937055);
    this.Text = StringResources.GetString(-1775937055);
    this.Controls.SetChildIndex(this.Kontejner, 0);
    this.Kontejner.ResumeLayout(false);
    this.TabSeznam.ResumeLayout(false);
    this.TabSeznam.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictListek)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();

  }

  #endregion
}
