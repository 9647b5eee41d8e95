internal sealed class PriceTableForm : BaseEditForm
{

	private System.ComponentModel.IContainer components;

	private GuardedTabControl tabControl;

	private System.Windows.Forms.TabPage settingsTabPage;

	private PriceColumnEditor priceColumn1Editor;

	private System.Windows.Forms.Panel headerPanel;

	private System.Windows.Forms.PictureBox infoPictureBox;

	private System.Windows.Forms.Panel contentPanel;

	private System.Windows.Forms.Label infoLabel;

	private System.Windows.Forms.TextBox titleTextBox;

	private System.Windows.Forms.Label titleLabel;

	private IconTextField contentHeaderField;

	private IconTextField headerField;

	private PriceColumnEditor priceColumn6Editor;

	private PriceColumnEditor priceColumn5Editor;

	private PriceColumnEditor priceColumn4Editor;

	private PriceColumnEditor priceColumn3Editor;

	private PriceColumnEditor priceColumn2Editor;

	private System.Windows.Forms.Label noteLabel;

	private System.Windows.Forms.CheckBox missingLevelCheckBox;

	private System.Windows.Forms.CheckBox hideSheetNamesCheckBox;

	private System.Windows.Forms.TableLayoutPanel headerLayoutPanel;

	private System.Windows.Forms.TableLayoutPanel contentLayoutPanel;

	private ColumnHeaderBar columnHeaderBar;



	public PriceTableForm()
	{
		this.InitializeComponent();
	}

	protected override void LoadFromObject()
	{
		base.LoadFromObject();
		this.SaveButton.Text = StringResources.hic(-1775883004);
		this.priceColumn1Editor.Setup((BaseObject as PriceListPrintSettings).BaseApplication, StringResources.hic(-1775882757), (BaseObject as PriceListPrintSettings).KurzovniListek);
		this.priceColumn2Editor.Setup((BaseObject as PriceListPrintSettings).BaseApplication, StringResources.hic(-1775882776), (BaseObject as PriceListPrintSettings).KurzovniListek);
		this.priceColumn3Editor.Setup((BaseObject as PriceListPrintSettings).BaseApplication, StringResources.hic(-1775882791), (BaseObject as PriceListPrintSettings).KurzovniListek);
		this.priceColumn4Editor.Setup((BaseObject as PriceListPrintSettings).BaseApplication, StringResources.hic(-1775882826), (BaseObject as PriceListPrintSettings).KurzovniListek);
		this.priceColumn5Editor.Setup((BaseObject as PriceListPrintSettings).BaseApplication, StringResources.hic(-1775882841), (BaseObject as PriceListPrintSettings).KurzovniListek);
		this.priceColumn6Editor.Setup((BaseObject as PriceListPrintSettings).BaseApplication, StringResources.hic(-1775882860), (BaseObject as PriceListPrintSettings).KurzovniListek);
		if (!(BaseObject as PriceListPrintSettings).BaseApplication.CurrentFirma.PlatceDPH)
		{
			this.columnHeaderBar.ColumnFiveLabel.Text = string.Empty;
		}
		this.LoadFromSettings();
		base.RegisterControls(base.Controls);
		DoNotUseSaveQuestionDialogBeforeClose = true;
	}

	protected override bool SaveToObject()
	{
		bool result = false;
		if (!base.SaveToObject())
		{
			return result;
		}
		this.SaveToSettings();
		if (!(BaseObject as PriceListPrintSettings).Save())
		{
			(BaseObject as PriceListPrintSettings).BaseApplication.ShowErrorMessage(string.Format(StringResources.hic(-1775824133), (BaseObject as PriceListPrintSettings).ErrorMessage));
			return result;
		}
		return true;
	}

	private void LoadFromSettings()
	{
		this.titleTextBox.Text = (BaseObject as PriceListPrintSettings).NadpisCeniku;
		this.priceColumn1Editor.LoadOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[0]);
		this.priceColumn2Editor.LoadOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[1]);
		this.priceColumn3Editor.LoadOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[2]);
		this.priceColumn4Editor.LoadOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[3]);
		this.priceColumn5Editor.LoadOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[4]);
		this.priceColumn6Editor.LoadOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[5]);
		this.missingLevelCheckBox.Checked = (BaseObject as PriceListPrintSettings).NeexistujiciHladinaTiskZPC;
		this.hideSheetNamesCheckBox.Checked = (BaseObject as PriceListPrintSettings).NetisknoutNazvyListu;
	}

	private void SaveToSettings()
	{
		(BaseObject as PriceListPrintSettings).NadpisCeniku = this.titleTextBox.Text;
		this.priceColumn1Editor.SaveOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[0]);
		this.priceColumn2Editor.SaveOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[1]);
		this.priceColumn3Editor.SaveOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[2]);
		this.priceColumn4Editor.SaveOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[3]);
		this.priceColumn5Editor.SaveOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[4]);
		this.priceColumn6Editor.SaveOptions((BaseObject as PriceListPrintSettings).CenoveSloupce[5]);
		(BaseObject as PriceListPrintSettings).NeexistujiciHladinaTiskZPC = this.missingLevelCheckBox.Checked;
		(BaseObject as PriceListPrintSettings).NetisknoutNazvyListu = this.hideSheetNamesCheckBox.Checked;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PriceTableForm));
		this.tabControl = new GuardedTabControl();
		this.settingsTabPage = new System.Windows.Forms.TabPage();
		this.contentPanel = new System.Windows.Forms.Panel();
		this.contentLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		this.hideSheetNamesCheckBox = new System.Windows.Forms.CheckBox();
		this.missingLevelCheckBox = new System.Windows.Forms.CheckBox();
		this.priceColumn6Editor = new PriceColumnEditor();
		this.titleTextBox = new System.Windows.Forms.TextBox();
		this.priceColumn5Editor = new PriceColumnEditor();
		this.priceColumn4Editor = new PriceColumnEditor();
		this.titleLabel = new System.Windows.Forms.Label();
		this.priceColumn3Editor = new PriceColumnEditor();
		this.priceColumn2Editor = new PriceColumnEditor();
		this.contentHeaderField = new IconTextField();
		this.priceColumn1Editor = new PriceColumnEditor();
		this.columnHeaderBar = new ColumnHeaderBar();
		this.headerPanel = new System.Windows.Forms.Panel();
		this.headerLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		this.headerField = new IconTextField();
		this.noteLabel = new System.Windows.Forms.Label();
		this.infoPictureBox = new System.Windows.Forms.PictureBox();
		this.infoLabel = new System.Windows.Forms.Label();
		this.tabControl.SuspendLayout();
		this.settingsTabPage.SuspendLayout();
		this.contentPanel.SuspendLayout();
		this.contentLayoutPanel.SuspendLayout();
		this.headerPanel.SuspendLayout();
		this.headerLayoutPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.infoPictureBox).BeginInit();
		base.SuspendLayout();
		this.tabControl.Controls.Add(this.settingsTabPage);
		this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabControl.ItemSize = new System.Drawing.Size(51, 1);
		this.tabControl.Location = new System.Drawing.Point(0, 25);
		this.tabControl.Name = StringResources.hic(-1775813084);
		this.tabControl.SetSelectedIndex(0);
		this.tabControl.SetSelectionEnabled(false);
		this.tabControl.Size = new System.Drawing.Size(786, 418);
		this.tabControl.TabIndex = 2;
		this.settingsTabPage.BackColor = System.Drawing.SystemColors.Control;
		this.settingsTabPage.Controls.Add(this.contentPanel);
		this.settingsTabPage.Controls.Add(this.headerPanel);
		this.settingsTabPage.Location = new System.Drawing.Point(4, 5);
		this.settingsTabPage.Name = StringResources.hic(-1775882875);
		this.settingsTabPage.Padding = new System.Windows.Forms.Padding(3);
		this.settingsTabPage.Size = new System.Drawing.Size(778, 409);
		this.settingsTabPage.TabIndex = 0;
		this.settingsTabPage.Text = StringResources.hic(-1775882875);
		this.contentPanel.Controls.Add(this.contentLayoutPanel);
		this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentPanel.Location = new System.Drawing.Point(3, 104);
		this.contentPanel.Name = StringResources.hic(-1775883148);
		this.contentPanel.Size = new System.Drawing.Size(772, 302);
		this.contentPanel.TabIndex = 2;
		this.contentLayoutPanel.ColumnCount = 6;
		this.contentLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
		this.contentLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
		this.contentLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
		this.contentLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
		this.contentLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
		this.contentLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667f));
		this.contentLayoutPanel.Controls.Add(this.hideSheetNamesCheckBox, 0, 14);
		this.contentLayoutPanel.Controls.Add(this.missingLevelCheckBox, 0, 13);
		this.contentLayoutPanel.Controls.Add(this.priceColumn6Editor, 0, 11);
		this.contentLayoutPanel.Controls.Add(this.titleTextBox, 0, 2);
		this.contentLayoutPanel.Controls.Add(this.priceColumn5Editor, 0, 10);
		this.contentLayoutPanel.Controls.Add(this.priceColumn4Editor, 0, 9);
		this.contentLayoutPanel.Controls.Add(this.titleLabel, 0, 1);
		this.contentLayoutPanel.Controls.Add(this.priceColumn3Editor, 0, 8);
		this.contentLayoutPanel.Controls.Add(this.priceColumn2Editor, 0, 7);
		this.contentLayoutPanel.Controls.Add(this.contentHeaderField, 0, 0);
		this.contentLayoutPanel.Controls.Add(this.priceColumn1Editor, 0, 6);
		this.contentLayoutPanel.Controls.Add(this.columnHeaderBar, 0, 4);
		this.contentLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentLayoutPanel.Location = new System.Drawing.Point(0, 0);
		this.contentLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
		this.contentLayoutPanel.Name = StringResources.hic(-1775883168);
		this.contentLayoutPanel.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
		this.contentLayoutPanel.RowCount = 16;
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.contentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
		this.contentLayoutPanel.Size = new System.Drawing.Size(772, 302);
		this.contentLayoutPanel.TabIndex = 26;
		this.hideSheetNamesCheckBox.AutoSize = true;
		this.contentLayoutPanel.SetColumnSpan(this.hideSheetNamesCheckBox, 6);
		this.hideSheetNamesCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.hideSheetNamesCheckBox.Location = new System.Drawing.Point(12, 271);
		this.hideSheetNamesCheckBox.Margin = new System.Windows.Forms.Padding(0);
		this.hideSheetNamesCheckBox.Name = StringResources.hic(-1775883176);
		this.hideSheetNamesCheckBox.Size = new System.Drawing.Size(748, 24);
		this.hideSheetNamesCheckBox.TabIndex = 12;
		this.hideSheetNamesCheckBox.Text = StringResources.hic(-1775883205);
		this.hideSheetNamesCheckBox.UseVisualStyleBackColor = true;
		this.missingLevelCheckBox.AutoSize = true;
		this.contentLayoutPanel.SetColumnSpan(this.missingLevelCheckBox, 6);
		this.missingLevelCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.missingLevelCheckBox.Location = new System.Drawing.Point(12, 247);
		this.missingLevelCheckBox.Margin = new System.Windows.Forms.Padding(0);
		this.missingLevelCheckBox.Name = StringResources.hic(-1775883018);
		this.missingLevelCheckBox.Size = new System.Drawing.Size(748, 24);
		this.missingLevelCheckBox.TabIndex = 11;
		this.missingLevelCheckBox.Text = StringResources.hic(-1775883053);
		this.missingLevelCheckBox.UseVisualStyleBackColor = true;
		this.priceColumn6Editor.BaseApplication = null;
		this.contentLayoutPanel.SetColumnSpan(this.priceColumn6Editor, 6);
		this.priceColumn6Editor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.priceColumn6Editor.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
		this.priceColumn6Editor.Location = new System.Drawing.Point(12, 220);
		this.priceColumn6Editor.Margin = new System.Windows.Forms.Padding(0);
		this.priceColumn6Editor.Name = StringResources.hic(-1775882474);
		this.priceColumn6Editor.Size = new System.Drawing.Size(748, 24);
		this.priceColumn6Editor.TabIndex = 9;
		this.contentLayoutPanel.SetColumnSpan(this.titleTextBox, 6);
		this.titleTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.titleTextBox.Location = new System.Drawing.Point(12, 46);
		this.titleTextBox.Margin = new System.Windows.Forms.Padding(0);
		this.titleTextBox.Name = StringResources.hic(-1775882492);
		this.titleTextBox.Size = new System.Drawing.Size(748, 23);
		this.titleTextBox.TabIndex = 0;
		this.priceColumn5Editor.BaseApplication = null;
		this.contentLayoutPanel.SetColumnSpan(this.priceColumn5Editor, 6);
		this.priceColumn5Editor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.priceColumn5Editor.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
		this.priceColumn5Editor.Location = new System.Drawing.Point(12, 196);
		this.priceColumn5Editor.Margin = new System.Windows.Forms.Padding(0);
		this.priceColumn5Editor.Name = StringResources.hic(-1775882255);
		this.priceColumn5Editor.Size = new System.Drawing.Size(748, 24);
		this.priceColumn5Editor.TabIndex = 8;
		this.priceColumn4Editor.BaseApplication = null;
		this.contentLayoutPanel.SetColumnSpan(this.priceColumn4Editor, 6);
		this.priceColumn4Editor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.priceColumn4Editor.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
		this.priceColumn4Editor.Location = new System.Drawing.Point(12, 172);
		this.priceColumn4Editor.Margin = new System.Windows.Forms.Padding(0);
		this.priceColumn4Editor.Name = StringResources.hic(-1775882257);
		this.priceColumn4Editor.Size = new System.Drawing.Size(748, 24);
		this.priceColumn4Editor.TabIndex = 7;
		this.titleLabel.AutoSize = true;
		this.contentLayoutPanel.SetColumnSpan(this.titleLabel, 6);
		this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.titleLabel.Location = new System.Drawing.Point(12, 24);
		this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
		this.titleLabel.Name = StringResources.hic(-1775820265);
		this.titleLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
		this.titleLabel.Size = new System.Drawing.Size(748, 22);
		this.titleLabel.TabIndex = 23;
		this.titleLabel.Text = StringResources.hic(-1775882275);
		this.titleLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.priceColumn3Editor.BaseApplication = null;
		this.contentLayoutPanel.SetColumnSpan(this.priceColumn3Editor, 6);
		this.priceColumn3Editor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.priceColumn3Editor.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
		this.priceColumn3Editor.Location = new System.Drawing.Point(12, 148);
		this.priceColumn3Editor.Margin = new System.Windows.Forms.Padding(0);
		this.priceColumn3Editor.Name = StringResources.hic(-1775882295);
		this.priceColumn3Editor.Size = new System.Drawing.Size(748, 24);
		this.priceColumn3Editor.TabIndex = 6;
		this.priceColumn2Editor.BaseApplication = null;
		this.contentLayoutPanel.SetColumnSpan(this.priceColumn2Editor, 6);
		this.priceColumn2Editor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.priceColumn2Editor.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
		this.priceColumn2Editor.Location = new System.Drawing.Point(12, 124);
		this.priceColumn2Editor.Margin = new System.Windows.Forms.Padding(0);
		this.priceColumn2Editor.Name = StringResources.hic(-1775882329);
		this.priceColumn2Editor.Size = new System.Drawing.Size(748, 24);
		this.priceColumn2Editor.TabIndex = 5;
		this.contentHeaderField.SetText(StringResources.hic(-1775882347));
		this.contentLayoutPanel.SetColumnSpan(this.contentHeaderField, 6);
		this.contentHeaderField.Dock = System.Windows.Forms.DockStyle.Fill;
		this.contentHeaderField.Location = new System.Drawing.Point(12, 0);
		this.contentHeaderField.Margin = new System.Windows.Forms.Padding(0);
		this.contentHeaderField.Name = StringResources.hic(-1775882353);
		this.contentHeaderField.Size = new System.Drawing.Size(748, 24);
		this.contentHeaderField.TabIndex = 22;
		this.contentHeaderField.TabStop = false;
		this.priceColumn1Editor.BaseApplication = null;
		this.contentLayoutPanel.SetColumnSpan(this.priceColumn1Editor, 6);
		this.priceColumn1Editor.Dock = System.Windows.Forms.DockStyle.Fill;
		this.priceColumn1Editor.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
		this.priceColumn1Editor.Location = new System.Drawing.Point(12, 100);
		this.priceColumn1Editor.Margin = new System.Windows.Forms.Padding(0);
		this.priceColumn1Editor.Name = StringResources.hic(-1775882637);
		this.priceColumn1Editor.Size = new System.Drawing.Size(748, 24);
		this.priceColumn1Editor.TabIndex = 0;
		this.contentLayoutPanel.SetColumnSpan(this.columnHeaderBar, 6);
		this.columnHeaderBar.Dock = System.Windows.Forms.DockStyle.Fill;
		this.columnHeaderBar.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9f);
		this.columnHeaderBar.Location = new System.Drawing.Point(12, 73);
		this.columnHeaderBar.Margin = new System.Windows.Forms.Padding(0);
		this.columnHeaderBar.Name = StringResources.hic(-1775882655);
		this.columnHeaderBar.Size = new System.Drawing.Size(748, 24);
		this.columnHeaderBar.TabIndex = 25;
		this.headerPanel.Controls.Add(this.headerLayoutPanel);
		this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.headerPanel.Location = new System.Drawing.Point(3, 3);
		this.headerPanel.Name = StringResources.hic(-1775810672);
		this.headerPanel.Size = new System.Drawing.Size(772, 101);
		this.headerPanel.TabIndex = 1;
		this.headerLayoutPanel.ColumnCount = 2;
		this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40f));
		this.headerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
		this.headerLayoutPanel.Controls.Add(this.headerField, 0, 0);
		this.headerLayoutPanel.Controls.Add(this.noteLabel, 1, 2);
		this.headerLayoutPanel.Controls.Add(this.infoPictureBox, 0, 1);
		this.headerLayoutPanel.Controls.Add(this.infoLabel, 1, 1);
		this.headerLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.headerLayoutPanel.Location = new System.Drawing.Point(0, 0);
		this.headerLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
		this.headerLayoutPanel.Name = StringResources.hic(-1775802838);
		this.headerLayoutPanel.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
		this.headerLayoutPanel.RowCount = 3;
		this.headerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24f));
		this.headerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		this.headerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		this.headerLayoutPanel.Size = new System.Drawing.Size(772, 101);
		this.headerLayoutPanel.TabIndex = 25;
		this.headerField.SetText(StringResources.hic(-1775810686));
		this.headerLayoutPanel.SetColumnSpan(this.headerField, 2);
		this.headerField.Dock = System.Windows.Forms.DockStyle.Fill;
		this.headerField.Location = new System.Drawing.Point(12, 0);
		this.headerField.Margin = new System.Windows.Forms.Padding(0);
		this.headerField.Name = StringResources.hic(-1775819807);
		this.headerField.Size = new System.Drawing.Size(748, 24);
		this.headerField.TabIndex = 23;
		this.headerField.TabStop = false;
		this.noteLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.noteLabel.Location = new System.Drawing.Point(52, 62);
		this.noteLabel.Margin = new System.Windows.Forms.Padding(0);
		this.noteLabel.Name = StringResources.hic(-1775882674);
		this.noteLabel.Size = new System.Drawing.Size(708, 39);
		this.noteLabel.TabIndex = 24;
		this.noteLabel.Text = StringResources.hic(-1775882703);
		this.infoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.infoPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringResources.hic(-1775810992));
		this.infoPictureBox.Location = new System.Drawing.Point(12, 24);
		this.infoPictureBox.Margin = new System.Windows.Forms.Padding(0);
		this.infoPictureBox.Name = StringResources.hic(-1775810993);
		this.infoPictureBox.Size = new System.Drawing.Size(40, 38);
		this.infoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.infoPictureBox.TabIndex = 0;
		this.infoPictureBox.TabStop = false;
		this.infoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.infoLabel.Location = new System.Drawing.Point(52, 24);
		this.infoLabel.Margin = new System.Windows.Forms.Padding(0);
		this.infoLabel.Name = StringResources.hic(-1775801787);
		this.infoLabel.Size = new System.Drawing.Size(708, 38);
		this.infoLabel.TabIndex = 1;
		this.infoLabel.Text = componentResourceManager.GetString(StringResources.hic(-1775810971));
		this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(786, 443);
		base.Controls.Add(this.tabControl);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringResources.hic(-1775815097));
		base.Name = StringResources.hic(-1775890146);
		this.Text = StringResources.hic(-1775890146);
		base.Controls.SetChildIndex(this.tabControl, 0);
		this.tabControl.ResumeLayout(false);
		this.settingsTabPage.ResumeLayout(false);
		this.contentPanel.ResumeLayout(false);
		this.contentLayoutPanel.ResumeLayout(false);
		this.contentLayoutPanel.PerformLayout();
		this.headerPanel.ResumeLayout(false);
		this.headerLayoutPanel.ResumeLayout(false);
		this.headerLayoutPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.infoPictureBox).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
