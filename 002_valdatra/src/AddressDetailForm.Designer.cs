using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using valdatra;
using System.Drawing;
using System.Windows.Forms;

internal sealed class AddressDetailForm : BaseEditForm
{
    private ToolStripButton RefreshButton;
    private BindingSource AddressBindingSource;
    private BindingSource DocumentBindingSource;
    private BindingSource ItemBindingSource;
    private IContainer components;
    private TableLayoutPanel MainLayoutPanel;
    internal LabelControl FooterLabel;
    private Label AddressCaptionLabel;
    internal AddressGrid AddressGrid;
    private Label DocumentCaptionLabel;
    internal AddressGrid DocumentGrid;
    private Label ItemCaptionLabel;
    internal AddressGrid ItemGrid;

    public AddressDetailForm()
    {
        InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        SaveButton.Visible = false;

        // ------------------------------------------
        // OkButton
        // ------------------------------------------
        OkButton.Text = StringResources.GetString(-1775814059);
        // ------------------------------------------
        // RefreshButton
        // ------------------------------------------
        RefreshButton = new ToolStripButton();
        RefreshButton.Text = StringResources.GetString(-1775804087);
        RefreshButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        RefreshButton.AutoToolTip = false;
        RefreshButton.Image = ImageResources.GetBitmapResource16();
        RefreshButton.Click += RefreshButton_Click;
        MainToolStrip.Items.Add(RefreshButton);

        bool VisibleCena = ((DocumentAddressReport)BaseObject).BaseApplication.CurrentUser.AllowNakupniCena;
        AddressCaptionLabel.Text = (BaseObject as DocumentAddressReport).AdresyIDs.Count == 1 ? StringResources.GetString(-1775804130) : StringResources.GetString(-1775804123);

        AddressGrid.AddRadioGroup(StringResources.GetString(-1775815155));
        AddressGrid.AddColumn(StringResources.GetString(-1775815170), StringResources.GetString(-1775799049), true, 300);
        AddressGrid.AddColumn(StringResources.GetString(-1775819471), StringResources.GetString(-1775819471), true, 150);
        AddressGrid.AddColumn(StringResources.GetString(-1775819483), StringResources.GetString(-1775822402), true, 80);
        AddressGrid.AddColumn(StringResources.GetString(-1775819477), StringResources.GetString(-1775822561), true, 150);

        AddressGrid.AllowSearch = true;
        AddressGrid.SelectionChanged += AddressGrid_SelectionChanged;

        SettingsContainer.DatabaseSettings.SetGridInterface(AddressGrid, ((DocumentAddressReport)BaseObject).BaseApplication, ObjectNameForUserSettings, StringResources.GetString(-1775797294), StringResources.GetString(-1775815170), ColumnSortOrder.Ascending, ((DocumentAddressReport)BaseObject).ObjectLocation, false);

        AddressBindingSource = new BindingSource();
        AddressBindingSource.DataSource = ((DocumentAddressReport)BaseObject).ReportDataSet.Tables[StringResources.GetString(-1775797294)];
        AddressGrid.GridControl.DataSource = AddressBindingSource;

        DocumentGrid.AddRadioGroup(StringResources.GetString(-1775815155));
        DocumentGrid.AddSortColumn(StringResources.GetString(-1775799341), StringResources.GetString(-1775804149), true, 105);
        DocumentGrid.AddColumn(StringResources.GetString(-1775797241), StringResources.GetString(-1775803931), true, 100);
        DocumentGrid.AddColumn(StringResources.GetString(-1775799406), StringResources.GetString(-1775803949), true, 85);
        DocumentGrid.AddColumn(StringResources.GetString(-1775796994), StringResources.GetString(-1775803964), true, 200);
        DocumentGrid.AddColumn(StringResources.GetString(-1775797022), StringResources.GetString(-1775803984), true, 200);

        if (VisibleCena)
            DocumentGrid.AddColumn(StringResources.GetString(-1775797090), ((DocumentAddressReport)BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775804028) : StringResources.GetString(-1775803991), false, 130, StringResources.GetString(-1775804292));

        if (((DocumentAddressReport)BaseObject).BaseApplication.CurrentFirma.PlatceDPH)
            DocumentGrid.AddColumn(StringResources.GetString(-1775796366), StringResources.GetString(-1775804315), true, 100, StringResources.GetString(-1775804292));

        DocumentGrid.AddColumn(StringResources.GetString(-1775796381), ((DocumentAddressReport)BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775804349) : StringResources.GetString(-1775804322), true, 100, StringResources.GetString(-1775804292));
        if (VisibleCena)
            DocumentGrid.AddColumn(StringResources.GetString(-1775797087), StringResources.GetString(-1775804354), true, 100, StringResources.GetString(-1775804292));
        DocumentGrid.AddColumn(StringResources.GetString(-1775797048), StringResources.GetString(-1775804371), true, 80);
        DocumentGrid.AddColumn(StringResources.GetString(-1775797028), StringResources.GetString(-1775804388), false, 200);
        DocumentGrid.AddColumn(StringResources.GetString(-1775796400), StringResources.GetString(-1775804185), true, 80);

        DocumentGrid.AllowSearch = true;
        DocumentGrid.SelectionChanged += DocumentGrid_SelectionChanged;
        DocumentGrid.GridView.CustomDrawCell += DocumentGrid_CustomDrawCell;

        SettingsContainer.DatabaseSettings.SetGridInterface(DocumentGrid, ((DocumentAddressReport)BaseObject).BaseApplication, ObjectNameForUserSettings, StringResources.GetString(-1775797305), StringResources.GetString(-1775799341), ColumnSortOrder.Descending, ((DocumentAddressReport)BaseObject).ObjectLocation, false);

        DocumentBindingSource = new BindingSource();
        DocumentBindingSource.DataSource = ((DocumentAddressReport)BaseObject).ReportDataSet.Tables[StringResources.GetString(-1775797305)];
        DocumentGrid.GridControl.DataSource = DocumentBindingSource;

        ItemGrid.AddRadioGroup(StringResources.GetString(-1775815155));
        ItemGrid.AddSortColumn(StringResources.GetString(-1775799341), StringResources.GetString(-1775804149), true, 105);
        ItemGrid.AddColumn(StringResources.GetString(-1775797241), StringResources.GetString(-1775803931), true, 100);
        ItemGrid.AddColumn(StringResources.GetString(-1775797022), StringResources.GetString(-1775803984), true, 200);
        ItemGrid.AddColumn(StringResources.GetString(-1775796994), StringResources.GetString(-1775804206), true, 300);
        ItemGrid.AddColumn(StringResources.GetString(-1775796694), StringResources.GetString(-1775796694), true, 160);
        ItemGrid.AddColumn(StringResources.GetString(-1775796735), StringResources.GetString(-1775804237), true, 90, StringResources.GetString(-1775804256));
        ItemGrid.AddColumn(StringResources.GetString(-1775796708), StringResources.GetString(-1775804247), true, 50);

        if (VisibleCena)
            ItemGrid.AddColumn(StringResources.GetString(-1775796493), StringResources.GetString(-1775804260), true, 100, StringResources.GetString(-1775804292));
        if (VisibleCena)
            ItemGrid.AddColumn(StringResources.GetString(-1775796549), StringResources.GetString(-1775803532), true, 95, StringResources.GetString(-1775804292));
        if (VisibleCena)
            ItemGrid.AddColumn(StringResources.GetString(-1775796586), StringResources.GetString(-1775803553), false, 55, StringResources.GetString(-1775804292));
        ItemGrid.AddColumn(StringResources.GetString(-1775796600), StringResources.GetString(-1775803576), true, 55, StringResources.GetString(-1775804292));

        if (((DocumentAddressReport)BaseObject).BaseApplication.CurrentFirma.PlatceDPH)
            ItemGrid.AddColumn(StringResources.GetString(-1775796499), StringResources.GetString(-1775803590), true, 100, StringResources.GetString(-1775804292));
        if (((DocumentAddressReport)BaseObject).BaseApplication.CurrentFirma.PlatceDPH)
            ItemGrid.AddColumn(StringResources.GetString(-1775803628), StringResources.GetString(-1775804315), false, 100, StringResources.GetString(-1775804292));
        if (((DocumentAddressReport)BaseObject).BaseApplication.CurrentFirma.PlatceDPH)
            ItemGrid.AddColumn(StringResources.GetString(-1775796583), StringResources.GetString(-1775803639), false, 55, StringResources.GetString(-1775804292));

        ItemGrid.AddColumn(StringResources.GetString(-1775797048), StringResources.GetString(-1775804371), true, 80);
        if (VisibleCena)
            ItemGrid.AddColumn(StringResources.GetString(-1775797087), StringResources.GetString(-1775803395), true, 100, StringResources.GetString(-1775804292));
        ItemGrid.AddColumn(StringResources.GetString(-1775799406), StringResources.GetString(-1775803949), true, 85);
        ItemGrid.AddColumn(StringResources.GetString(-1775797028), StringResources.GetString(-1775804388), false, 200);
        ItemGrid.AddColumn(StringResources.GetString(-1775796400), StringResources.GetString(-1775804185), true, 80);

        ItemGrid.AllowSearch = true;
        ItemGrid.SelectionChanged += ItemGrid_SelectionChanged;
        ItemGrid.GridView.CustomDrawCell += ItemGrid_CustomDrawCell;

        SettingsContainer.DatabaseSettings.SetGridInterface(ItemGrid, ((DocumentAddressReport)BaseObject).BaseApplication, ObjectNameForUserSettings, StringResources.GetString(-1775797303), StringResources.GetString(-1775799341), ColumnSortOrder.Descending, ((DocumentAddressReport)BaseObject).ObjectLocation, false);

        ItemBindingSource = new BindingSource();
        ItemBindingSource.DataSource = ((DocumentAddressReport)BaseObject).ReportDataSet.Tables[StringResources.GetString(-1775797303)];
        ItemGrid.GridControl.DataSource = ItemBindingSource;

        try
        {
            AddressGrid.Select();
        }
        catch { }

        SetTranslation(Controls);
        DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    protected override bool SaveToObject()
    {
        bool ok = false;
        if (base.SaveToObject() == true)
        {
            SettingsContainer.DatabaseSettings.SaveRadio(AddressGrid, ((DocumentAddressReport)BaseObject).BaseApplication, ObjectNameForUserSettings, StringResources.GetString(-1775797294), ((DocumentAddressReport)BaseObject).ObjectLocation, new Guid());
            SettingsContainer.DatabaseSettings.SaveRadio(DocumentGrid, ((DocumentAddressReport)BaseObject).BaseApplication, ObjectNameForUserSettings, StringResources.GetString(-1775797305), ((DocumentAddressReport)BaseObject).ObjectLocation, new Guid());
            SettingsContainer.DatabaseSettings.SaveRadio(ItemGrid, ((DocumentAddressReport)BaseObject).BaseApplication, ObjectNameForUserSettings, StringResources.GetString(-1775797303), ((DocumentAddressReport)BaseObject).ObjectLocation, new Guid());
            ok = true;
        }

        return ok;
    }

    private void AddressGrid_SelectionChanged(object sender, EventArgs e)
    {
        Guid FaIDo = (Guid)AddressGrid.RadioItem()[StringResources.GetString(-1775797655)];
        if (FaIDo == Guid.Empty)
            ((DocumentAddressReport)BaseObject).BaseApplication.ShowInfoMessage(StringResources.GetString(-1775803413));
        else
        {
            if (FaIDo == ((DocumentAddressReport)BaseObject).CurrentAdresa_ID)
                ((DocumentAddressReport)BaseObject).BaseApplication.ShowInfoMessage(StringResources.GetString(-1775803670));
            else
            {
                Cursor = Cursors.WaitCursor;
                AddressRecord record = new AddressRecord(((DocumentAddressReport)BaseObject).BaseApplication);
                try
                {
                    record.Edit(FaIDo);
                }
                finally
                {
                    record.Dispose();
                }
                Cursor = Cursors.Default;
            }
        }
    }

    private void DocumentGrid_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (e.Column.FieldName == StringResources.GetString(-1775797087))
        {
            if ((decimal)DocumentGrid.GridView.GetDataRow(e.RowHandle)[StringResources.GetString(-1775797087)] > 0)
                e.Appearance.ForeColor = Color.Green;
            else
                e.Appearance.ForeColor = Color.Red;
        }
    }
    private void ItemGrid_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (e.Column.FieldName == StringResources.GetString(-1775797087))
        {
            if ((decimal)ItemGrid.GridView.GetDataRow(e.RowHandle)[StringResources.GetString(-1775797087)] > 0)
                e.Appearance.ForeColor = Color.Green;
            else
                e.Appearance.ForeColor = Color.Red;
        }
    }

    /// <summary>
    /// Souhrnná fce co zajistí otevření dokladu co je momentálně vybraný
    /// </summary>
    private void DocumentGrid_SelectionChanged(object sender, EventArgs e)
    {
        OpenDocument((Guid)DocumentGrid.RadioItem()[StringResources.GetString(-1775797188)], (ProgramModuleEnum)DocumentGrid.RadioItem()[StringResources.GetString(-1775797204)]);
    }

    private void ItemGrid_SelectionChanged(object sender, EventArgs e)
    {
        OpenDocument((Guid)ItemGrid.RadioItem()[StringResources.GetString(-1775797188)], (ProgramModuleEnum)ItemGrid.RadioItem()[StringResources.GetString(-1775797204)]);
    }

    /// <summary>
    /// Otevře doklad v odpovídajícím modulu
    /// </summary>
    public void OpenDocument(Guid DoklInfoIDo, ProgramModuleEnum Module)
    {
        if (DoklInfoIDo == ((DocumentAddressReport)BaseObject).CurrentDoklad_ID)
            ((DocumentAddressReport)BaseObject).BaseApplication.ShowInfoMessage(StringResources.GetString(-1775803747));
        else
        {
            Cursor = Cursors.WaitCursor;
            CommercialDocument document = null;
            switch (Module)
            {
                case ProgramModuleEnum.Poptavky:
                    document = new DisposeForwardingObject(((DocumentAddressReport)BaseObject).BaseApplication);
                    break;
                case ProgramModuleEnum.Nabidky:
                    document = new ApplyStateForm(((DocumentAddressReport)BaseObject).BaseApplication);
                    break;
                case ProgramModuleEnum.Objednavky:
                    document = new StateRelay(((DocumentAddressReport)BaseObject).BaseApplication);
                    break;
            }
            document.DoNotLoadAndSaveWindowPosition = true;
            document.Edit(DoklInfoIDo);
            document.Dispose();
            Cursor = Cursors.Default;
        }
    }

    private void RefreshButton_Click(object sender, EventArgs e)
    {
        RefreshData();
    }

    /// <summary>
    /// Spustíme refresh celého okna
    /// </summary>
    private void RefreshData()
    {
        if (((DocumentAddressReport)BaseObject).Filter.EditAndValidate())
        {
            ((DocumentAddressReport)BaseObject).BaseApplication.CancelFlag = false;

            AddressGrid.GridControl.DataSource = null;
            DocumentGrid.GridControl.DataSource = null;
            ItemGrid.GridControl.DataSource = null;

            if (((DocumentAddressReport)BaseObject).LoadReportData(true) == false)
            {
                ((DocumentAddressReport)BaseObject).BaseApplication.ShowErrorMessage(((DocumentAddressReport)BaseObject).ErrorMessage);
                Close();
            }

            AddressGrid.GridControl.DataSource = AddressBindingSource;
            DocumentGrid.GridControl.DataSource = DocumentBindingSource;
            ItemGrid.GridControl.DataSource = ItemBindingSource;
            AddressGrid.GridView.MoveFirst();
            DocumentGrid.GridView.MoveFirst();
            ItemGrid.GridView.MoveFirst();
        }
    }

    private void AddressDetailForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        SaveToObject();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (RefreshButton != null))
            RefreshButton.Click -= RefreshButton_Click;

        if (disposing && (AddressGrid != null))
            AddressGrid.SelectionChanged -= AddressGrid_SelectionChanged;
        if (disposing && (DocumentGrid != null))
            DocumentGrid.SelectionChanged -= DocumentGrid_SelectionChanged;
        if (disposing && (ItemGrid != null))
            ItemGrid.SelectionChanged -= ItemGrid_SelectionChanged;
        if (disposing && (DocumentGrid != null))
            DocumentGrid.GridView.CustomDrawCell -= DocumentGrid_CustomDrawCell;
        if (disposing && (ItemGrid != null))
            ItemGrid.GridView.CustomDrawCell -= ItemGrid_CustomDrawCell;
        if (disposing)
            this.FormClosed -= AddressDetailForm_FormClosed;
        if (disposing && (AddressBindingSource != null))
        {
            AddressBindingSource.Dispose();
            AddressBindingSource = null;
        }
        if (disposing && (DocumentBindingSource != null))
        {
            DocumentBindingSource.Dispose();
            DocumentBindingSource = null;
        }
        if (disposing && (ItemBindingSource != null))
        {
            ItemBindingSource.Dispose();
            ItemBindingSource = null;
        }
        if (disposing && (components != null))
            components.Dispose();

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.MainLayoutPanel = new TableLayoutPanel();
        this.FooterLabel = new LabelControl();
        this.AddressCaptionLabel = new Label();
        this.AddressGrid = new AddressGrid();
        this.DocumentCaptionLabel = new Label();
        this.DocumentGrid = new AddressGrid();
        this.ItemCaptionLabel = new Label();
        this.ItemGrid = new AddressGrid();
        this.MainLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // MainLayoutPanel
        // 
        this.MainLayoutPanel.ColumnCount = 1;
        this.MainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.MainLayoutPanel.Controls.Add(this.FooterLabel, 0, 8);
        this.MainLayoutPanel.Controls.Add(this.AddressCaptionLabel, 0, 0);
        this.MainLayoutPanel.Controls.Add(this.AddressGrid, 0, 1);
        this.MainLayoutPanel.Controls.Add(this.DocumentCaptionLabel, 0, 3);
        this.MainLayoutPanel.Controls.Add(this.DocumentGrid, 0, 4);
        this.MainLayoutPanel.Controls.Add(this.ItemCaptionLabel, 0, 6);
        this.MainLayoutPanel.Controls.Add(this.ItemGrid, 0, 7);
        this.MainLayoutPanel.Dock = DockStyle.Fill;
        this.MainLayoutPanel.Location = new Point(0, 25);
        this.MainLayoutPanel.Margin = new Padding(0);
        this.MainLayoutPanel.Name = StringResources.GetString(-1775816406);
        this.MainLayoutPanel.Padding = new Padding(12, 6, 12, 12);
        this.MainLayoutPanel.RowCount = 9;
        this.MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
        this.MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
        this.MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 6F));
        this.MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
        this.MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        this.MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 6F));
        this.MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
        this.MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        this.MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
        this.MainLayoutPanel.Size = new Size(1246, 647);
        this.MainLayoutPanel.TabIndex = 3;
        // 
        // FooterLabel
        // 
        this.FooterLabel.AllowHtmlString = true;
        this.FooterLabel.Appearance.Font = new Font(StringResources.GetString(-1775816343), 9F);
        this.FooterLabel.Appearance.ForeColor = Color.SlateGray;
        this.FooterLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.FooterLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
        this.FooterLabel.Cursor = Cursors.Default;
        this.FooterLabel.Dock = DockStyle.Fill;
        this.FooterLabel.Location = new Point(12, 610);
        this.FooterLabel.Margin = new Padding(0);
        this.FooterLabel.Name = StringResources.GetString(-1775803060);
        this.FooterLabel.Padding = new Padding(0, 12, 0, 0);
        this.FooterLabel.Size = new Size(1222, 27);
        this.FooterLabel.TabIndex = 199;
        this.FooterLabel.Text = StringResources.GetString(-1775803099);
        // 
        // AddressCaptionLabel
        // 
        this.AddressCaptionLabel.AutoSize = true;
        this.AddressCaptionLabel.BackColor = Color.FromArgb(52, 165, 111);
        this.AddressCaptionLabel.Dock = DockStyle.Fill;
        this.AddressCaptionLabel.Font = new Font(StringResources.GetString(-1775816343), 9F, FontStyle.Bold);
        this.AddressCaptionLabel.ForeColor = Color.White;
        this.AddressCaptionLabel.Location = new Point(12, 6);
        this.AddressCaptionLabel.Margin = new Padding(0);
        this.AddressCaptionLabel.Name = StringResources.GetString(-1775803392);
        this.AddressCaptionLabel.Size = new Size(1222, 24);
        this.AddressCaptionLabel.TabIndex = 0;
        this.AddressCaptionLabel.Text = StringResources.GetString(-1775815831);
        this.AddressCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // AddressGrid
        // 
        this.AddressGrid.AllowMultiSelect = true;
        this.AddressGrid.AllowSearch = false;
        this.AddressGrid.Dock = DockStyle.Fill;
        this.AddressGrid.FullSearch = true;
        this.AddressGrid.Location = new Point(12, 30);
        this.AddressGrid.Margin = new Padding(0);
        this.AddressGrid.Name = StringResources.GetString(-1775803141);
        this.AddressGrid.SearchColumnTextWidth = 502;
        this.AddressGrid.SelectionBackColor = Color.LightGray;
        this.AddressGrid.SelectionFocusedBackColor = Color.Silver;
        this.AddressGrid.ServerMode = false;
        this.AddressGrid.Size = new Size(1222, 104);
        this.AddressGrid.TabIndex = 2;
        this.AddressGrid.VisibleSearchCloseText = true;
        this.AddressGrid.VisibleSearchColumnCaption = true;
        // 
        // DocumentCaptionLabel
        // 
        this.DocumentCaptionLabel.AutoSize = true;
        this.DocumentCaptionLabel.BackColor = Color.Goldenrod;
        this.DocumentCaptionLabel.Dock = DockStyle.Fill;
        this.DocumentCaptionLabel.Font = new Font(StringResources.GetString(-1775816343), 9F, FontStyle.Bold);
        this.DocumentCaptionLabel.ForeColor = Color.White;
        this.DocumentCaptionLabel.Location = new Point(12, 140);
        this.DocumentCaptionLabel.Margin = new Padding(0);
        this.DocumentCaptionLabel.Name = StringResources.GetString(-1775803158);
        this.DocumentCaptionLabel.Size = new Size(1222, 24);
        this.DocumentCaptionLabel.TabIndex = 4;
        this.DocumentCaptionLabel.Text = StringResources.GetString(-1775803198);
        this.DocumentCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // DocumentGrid
        // 
        this.DocumentGrid.AllowMultiSelect = true;
        this.DocumentGrid.AllowSearch = false;
        this.DocumentGrid.Dock = DockStyle.Fill;
        this.DocumentGrid.FullSearch = true;
        this.DocumentGrid.Location = new Point(12, 164);
        this.DocumentGrid.Margin = new Padding(0);
        this.DocumentGrid.Name = StringResources.GetString(-1775803203);
        this.DocumentGrid.SearchColumnTextWidth = 502;
        this.DocumentGrid.SelectionBackColor = Color.LightGray;
        this.DocumentGrid.SelectionFocusedBackColor = Color.Silver;
        this.DocumentGrid.ServerMode = false;
        this.DocumentGrid.Size = new Size(1222, 208);
        this.DocumentGrid.TabIndex = 5;
        this.DocumentGrid.VisibleSearchCloseText = true;
        this.DocumentGrid.VisibleSearchColumnCaption = true;
        // 
        // ItemCaptionLabel
        // 
        this.ItemCaptionLabel.AutoSize = true;
        this.ItemCaptionLabel.BackColor = Color.Purple;
        this.ItemCaptionLabel.Dock = DockStyle.Fill;
        this.ItemCaptionLabel.Font = new Font(StringResources.GetString(-1775816343), 9F, FontStyle.Bold);
        this.ItemCaptionLabel.ForeColor = Color.White;
        this.ItemCaptionLabel.Location = new Point(12, 378);
        this.ItemCaptionLabel.Margin = new Padding(0);
        this.ItemCaptionLabel.Name = StringResources.GetString(-1775803219);
        this.ItemCaptionLabel.Size = new Size(1222, 24);
        this.ItemCaptionLabel.TabIndex = 6;
        this.ItemCaptionLabel.Text = StringResources.GetString(-1775803259);
        this.ItemCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // ItemGrid
        // 
        this.ItemGrid.AllowMultiSelect = true;
        this.ItemGrid.AllowSearch = false;
        this.ItemGrid.Dock = DockStyle.Fill;
        this.ItemGrid.FullSearch = true;
        this.ItemGrid.Location = new Point(12, 402);
        this.ItemGrid.Margin = new Padding(0);
        this.ItemGrid.Name = StringResources.GetString(-1775802532);
        this.ItemGrid.SearchColumnTextWidth = 502;
        this.ItemGrid.SelectionBackColor = Color.LightGray;
        this.ItemGrid.SelectionFocusedBackColor = Color.Silver;
        this.ItemGrid.ServerMode = false;
        this.ItemGrid.Size = new Size(1222, 208);
        this.ItemGrid.TabIndex = 7;
        this.ItemGrid.VisibleSearchCloseText = true;
        this.ItemGrid.VisibleSearchColumnCaption = true;
        // 
        // AddressDetailForm
        // 
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1246, 672);
        this.Controls.Add(this.MainLayoutPanel);
        this.Name = StringResources.GetString(-1775802548);
        this.Text = StringResources.GetString(-1775802548);
        this.FormClosed += new FormClosedEventHandler(this.AddressDetailForm_FormClosed);
        this.Controls.SetChildIndex(this.MainLayoutPanel, 0);
        this.MainLayoutPanel.ResumeLayout(false);
        this.MainLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
