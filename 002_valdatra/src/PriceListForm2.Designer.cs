internal sealed class PriceListForm2 : BaseDetailForm {
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.Label introLabel;
  private System.Windows.Forms.PictureBox introPictureBox;
  public PriceListForm2() {
    InitializeComponent();
  }
  protected override bool ConfigureGrid() {
    bool @return = false;
    if (!base.ConfigureGrid()) {
      return @return;
    }
    RefreshButton.Text = StringResources.GetString(-1775808289/*valdatra.Properties.Resources.Printing*/);
    introLabel.Text = StringResources.GetString(-1775889636/*valdatra.Properties.Resources.Printing + Environment.NewLine + valdatra.Properties.Resources.SmallIntroFin*/);
    summaryPanel.Visible = true;
    bool cena = ((object)BaseObject as AgendaPickerForm).BaseApplication.CurrentUser.AllowNakupniCena;
    groupGridController.AddTextColumn(StringResources.GetString(-1775890299/*@"NazevHladiny"*/), StringResources.GetString(-1775890299/*@"NazevHladiny"*/), true, 115);
    if (cena) {
      groupGridController.AddColumn(StringResources.GetString(-1775796493/*@"NakupniCenaBDPH_DM"*/), string.Format(StringResources.GetString(-1775884503/*valdatra.Properties.Resources.NakupniCenaBDPH1*/), ((object)BaseObject as AgendaPickerForm).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny), true, 150, StringResources.GetString(-1775804292/*"c2"*/));
    }
    groupGridController.AddColumn(StringResources.GetString(-1775890253/*"ProdejniCenaSDPH_DM"*/), string.Format(StringResources.GetString(-1775884461/*"{0} " + valdatra.Properties.Resources.ProdejniCenaSDPH1*/), (BaseObject.BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775884465/*valdatra.Properties.Resources.sVcetneDPH*/) : string.Empty), ((object)BaseObject as AgendaPickerForm).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny), true, 150, StringResources.GetString(-1775804292/*"c2"*/));
    if (BaseObject.BaseApplication.CurrentFirma.PlatceDPH) {
      groupGridController.AddColumn(StringResources.GetString(-1775890262/*"ProdejniCenaBDPH_DM"*/), string.Format(StringResources.GetString(-1775884482/*valdatra.Properties.Resources.ProdejniCenaBDPH1*/), ((object)BaseObject as AgendaPickerForm).BaseApplication.CurrentGlobalniNastaveni.SymbolDomaciMeny), true, 150, StringResources.GetString(-1775804292/*"c2"*/));
    }
    groupGridController.AddColumn(StringResources.GetString(-1775801966/*"CreateUser_Jmeno"*/), StringResources.GetString(-1775889701/*valdatra.Properties.Resources.Autor*/), true, 150);
    ((DevExpress.XtraGrid.Views.Base.ColumnView)groupGridController.MainView).SortInfo.ClearSorting();
    groupGridController.MainView.SortInfo.Add(groupGridController.MainView.Columns[StringResources.GetString(-1775890299/*@"NazevHladiny"*/)], DevExpress.Data.ColumnSortOrder.Descending);
    groupGridController.MainView.MoveFirst();
    @return = true;
    return @return;
  }
  protected override void Dispose(bool disposing) {
    if (disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  private void InitializeComponent() {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceListForm2));
    introLabel = new System.Windows.Forms.Label();
    introPictureBox = new System.Windows.Forms.PictureBox();
    contentPanel.SuspendLayout();
    summaryPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).BeginInit();
    this.SuspendLayout();
    // 
    // panelControl1
    // 
    summaryPanel.Controls.Add(this.introLabel);
    summaryPanel.Controls.Add(this.introPictureBox);
    // 
    // -------------------------------------------------------------------------------------------
    // imageList1
    // -------------------------------------------------------------------------------------------
    // 
    toolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResources.GetString(-1775797800))));
    toolbarImageList.Images.SetKeyName(0, StringResources.GetString(-1775797827));
    toolbarImageList.Images.SetKeyName(1, StringResources.GetString(-1775797843));
    toolbarImageList.Images.SetKeyName(2, StringResources.GetString(-1775797864));
    toolbarImageList.Images.SetKeyName(3, StringResources.GetString(-1775798155));
    toolbarImageList.Images.SetKeyName(4, StringResources.GetString(-1775798175));
    toolbarImageList.Images.SetKeyName(5, StringResources.GetString(-1775798179));
    toolbarImageList.Images.SetKeyName(6, StringResources.GetString(-1775798217));
    toolbarImageList.Images.SetKeyName(7, StringResources.GetString(-1775798239));
    toolbarImageList.Images.SetKeyName(8, StringResources.GetString(-1775798241));
    toolbarImageList.Images.SetKeyName(9, StringResources.GetString(-1775798263));
    toolbarImageList.Images.SetKeyName(10, StringResources.GetString(-1775798047));
    toolbarImageList.Images.SetKeyName(11, StringResources.GetString(-1775798056));
    toolbarImageList.Images.SetKeyName(12, StringResources.GetString(-1775798093));
    toolbarImageList.Images.SetKeyName(13, StringResources.GetString(-1775798104));
    toolbarImageList.Images.SetKeyName(14, StringResources.GetString(-1775798143));
    // 
    // label1
    // 
    this.introLabel.Dock = System.Windows.Forms.DockStyle.Fill;
    this.introLabel.Location = new System.Drawing.Point(19, 0);
    this.introLabel.Margin = new System.Windows.Forms.Padding(0);
    this.introLabel.Name = StringResources.GetString(-1775807686/*"label1"*/);
    this.introLabel.Padding = new System.Windows.Forms.Padding(3, 5, 0, 0);
    this.introLabel.Size = new System.Drawing.Size(701, 28);
    this.introLabel.TabIndex = 7;
    this.introLabel.Text = StringResources.GetString(-1775815831/*"label1"*/);
    // 
    // pictureBox1
    // 
    this.introPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
    this.introPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.GetString(-1775807662/*"pictureBox1.Image"*/))));
    this.introPictureBox.Location = new System.Drawing.Point(0, 0);
    this.introPictureBox.Margin = new System.Windows.Forms.Padding(0);
    this.introPictureBox.Name = StringResources.GetString(-1775807667/*"pictureBox1"*/);
    this.introPictureBox.Padding = new System.Windows.Forms.Padding(3, 5, 0, 0);
    this.introPictureBox.Size = new System.Drawing.Size(19, 28);
    this.introPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
    this.introPictureBox.TabIndex = 6;
    this.introPictureBox.TabStop = false;
    // 
    // PriceListForm2
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(1242, 539);
    this.Name = StringResources.GetString(-1775889736);
    this.Text = StringResources.GetString(-1775889736);
    contentPanel.ResumeLayout(false);
    summaryPanel.ResumeLayout(false);
    summaryPanel.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.introPictureBox)).EndInit();
    this.ResumeLayout(false);
  }
}
