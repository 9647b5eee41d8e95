/*
 * Adds a tab to a base detail form that shows an address panel for the row focused in its grid.
 * ConfigureGrid builds three columns, sorted newest date first, and shows the base object's info
 * text when there is any. Selecting the tab builds the panel once and later only reloads it for
 * the focused id.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

internal sealed class AddressInfoTab : BaseDetailForm
{
    private TabPage addressTab;

    private AddressPanel addressPanel;

    private System.ComponentModel.IContainer components = null;

    private PictureBox infoPictureBox;

    private Label infoLabel;

    public AddressInfoTab()
    {
        InitializeComponent();
    }

    protected override bool ConfigureGrid()
    {
        bool result = false;
        // If the base setup fails, nothing below runs and false is returned.
        if (!base.ConfigureGrid())
        {
            return result;
        }
        RefreshButton.Text = StringResources.hic(-1775808289);
        // The summary strip is made visible only when the info text is non-empty.
        if (!string.IsNullOrEmpty((BaseObject as AutomaticActionList).InfoText)) {
            infoLabel.Text = (BaseObject as AutomaticActionList).InfoText;
            summaryPanel.Visible = true;
        }
        groupGridController.AddDateColumn(StringResources.hic(-1775799348), StringResources.hic(-1775808324), true, 115);
        groupGridController.AddColumn(StringResources.hic(-1775801966), StringResources.hic(-1775808367), true, 150);
        groupGridController.AddColumn(StringResources.hic(-1775808386), StringResources.hic(-1775796994), true, 500);
        // Old sorting is cleared so the only sort is descending on the column keyed by the same
        // resource string as the date column added first.
        groupGridController.GridView.SortInfo.ClearSorting();
        string sortColumnName = StringResources.hic(-1775799348);
        ColumnSortOrder sortOrder = ColumnSortOrder.Descending;
        groupGridController.GridView.SortInfo.Add(groupGridController.GridView.Columns[sortColumnName], sortOrder);
        // Focuses the top row, which after the sort holds the latest date.
        groupGridController.GridView.MoveFirst();
        result = true;
        return result;
    }

    protected override void AddTabPages()
    {
        base.AddTabPages();
        addressTab = new TabPage(StringResources.hic(-1775808376));
        addressTab.Name = StringResources.hic(-1775807642);
        mainTabControl.TabPages.Add(addressTab);
    }

    protected override void OnTabSelected()
    {
        base.OnTabSelected();
        if (mainTabControl.SelectedTab == addressTab)
        {
            ShowAddressPanel();
        }
    }

    private void ShowAddressPanel()
    {
        // Read before the branch so both paths show the same focused row.
        System.Guid selectedId = groupGridController.GetFocusedId();
        if (addressPanel == null)
        {
            addressPanel = new AddressPanel();
            addressPanel.SetApplication(BaseObject.BaseApplication);
            addressTab.Controls.Add(addressPanel);
            addressPanel.Dock = DockStyle.Fill;
            addressPanel.ShowAction(selectedId);
            // Keyboard focus goes back to the grid after the new panel is added and loaded.
            groupGridController.Focus();
        }
        else
        {
            addressPanel.ShowAction(selectedId);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The fields are set to null so later code sees these controls as gone.
            if (addressTab != null)
            {
                addressTab.Dispose();
                addressTab = null;
            }

            if (addressPanel != null)
            {
                addressPanel.Dispose();
                addressPanel = null;
            }
        }

        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// The picture is docked left in the summary panel and the label fills the rest, with layout
    /// suspended until every property is set.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressInfoTab));
        infoPictureBox = new PictureBox();
        infoLabel = new Label();
        contentPanel.SuspendLayout();
        summaryPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)infoPictureBox).BeginInit();
        SuspendLayout();
        summaryPanel.Controls.Add(infoLabel);
        summaryPanel.Controls.Add(infoPictureBox);
        toolbarImageList.ImageStream = (ImageListStreamer)resources.GetObject(StringResources.hic(-1775797800));
        toolbarImageList.Images.SetKeyName(0, StringResources.hic(-1775797827));
        toolbarImageList.Images.SetKeyName(1, StringResources.hic(-1775797843));
        toolbarImageList.Images.SetKeyName(2, StringResources.hic(-1775797864));
        toolbarImageList.Images.SetKeyName(3, StringResources.hic(-1775798155));
        toolbarImageList.Images.SetKeyName(4, StringResources.hic(-1775798175));
        toolbarImageList.Images.SetKeyName(5, StringResources.hic(-1775798179));
        toolbarImageList.Images.SetKeyName(6, StringResources.hic(-1775798217));
        toolbarImageList.Images.SetKeyName(7, StringResources.hic(-1775798239));
        toolbarImageList.Images.SetKeyName(8, StringResources.hic(-1775798241));
        toolbarImageList.Images.SetKeyName(9, StringResources.hic(-1775798263));
        toolbarImageList.Images.SetKeyName(10, StringResources.hic(-1775798047));
        toolbarImageList.Images.SetKeyName(11, StringResources.hic(-1775798056));
        toolbarImageList.Images.SetKeyName(12, StringResources.hic(-1775798093));
        toolbarImageList.Images.SetKeyName(13, StringResources.hic(-1775798104));
        toolbarImageList.Images.SetKeyName(14, StringResources.hic(-1775798143));
        infoPictureBox.Dock = DockStyle.Left;
        infoPictureBox.Image = (System.Drawing.Image)resources.GetObject(StringResources.hic(-1775807662));
        infoPictureBox.Location = new System.Drawing.Point(0, 0);
        infoPictureBox.Margin = new Padding(0);
        infoPictureBox.Name = StringResources.hic(-1775807667);
        infoPictureBox.Padding = new Padding(3, 5, 0, 0);
        infoPictureBox.Size = new System.Drawing.Size(19, 28);
        infoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        infoPictureBox.TabIndex = 4;
        infoPictureBox.TabStop = false;
        infoLabel.Dock = DockStyle.Fill;
        infoLabel.Location = new System.Drawing.Point(19, 0);
        infoLabel.Margin = new Padding(0);
        infoLabel.Name = StringResources.hic(-1775807686);
        infoLabel.Padding = new Padding(3, 5, 0, 0);
        infoLabel.Size = new System.Drawing.Size(701, 28);
        infoLabel.TabIndex = 5;
        infoLabel.Text = StringResources.hic(-1775815831);
        infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1242, 539);
        Icon = (System.Drawing.Icon)resources.GetObject(StringResources.hic(-1775815097));
        Name = StringResources.hic(-1775807704);
        Text = StringResources.hic(-1775807704);
        contentPanel.ResumeLayout(false);
        summaryPanel.ResumeLayout(false);
        summaryPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)infoPictureBox).EndInit();
        ResumeLayout(false);
    }
}
