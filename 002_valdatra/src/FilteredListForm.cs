/*
 * Shows a grid of records that the user can narrow by selection, with an optional button that
 * drops the selection entirely. ConfigureGrid sets up the grid columns; when the AgendaListView
 * behind BaseObject enables it, ConfigureGrid also adds the show-all button and the info panel and
 * pre-selects the current IDs. UpdateMenuState refuses to refresh menus while more rows are
 * selected than that view's MaxFilterSelectedCount. Add, edit, copy and delete each go through a
 * short-lived CodedEntity built from the view's application and EntityName. After a successful
 * edit or create, the grid is refreshed and the new or edited record is selected.
 */
using System.Data;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using valdatra;
using System.ComponentModel;
using System.Drawing;
using System.Text;

internal sealed class FilteredListForm : BaseDetailForm
{
    /// <summary>
    /// Created only in ConfigureGrid when UseShowAllButton is set, so it stays null otherwise and
    /// Dispose checks for that before unhooking.
    /// </summary>
    private ToolStripButton showAllButton;
    private IContainer components;
    private Label infoLabel;
    private PictureBox infoPictureBox;
    #region Constructors and Destructors

    public FilteredListForm()
    {
        this.InitializeComponent();
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Adds nothing if the base configuration fails. The first column is also the initial ascending
    /// sort key. The show-all button goes in at index 1 of the secondary toolbar, after the first
    /// existing item.
    /// </summary>
    protected override bool ConfigureGrid()
    {
        if (!base.ConfigureGrid()) return false;
        this.groupGridController.AddColumn(StringResources.GetString(-1775815170), StringResources.GetString(-1775773459), true, 300);
        this.groupGridController.AddColumn(StringResources.GetString(-1775806987), StringResources.GetString(-1775773634), true, 150);
        this.SetSortColumn(StringResources.GetString(-1775815170), DevExpress.Data.ColumnSortOrder.Ascending);
        if ((this.BaseObject as AgendaListView).UseShowAllButton)
        {
            this.showAllButton = new ToolStripButton();
            this.showAllButton.Text = StringResources.GetString(-1775773497);
            this.showAllButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.showAllButton.AutoToolTip = false;
            this.showAllButton.Image = ImageResources.GetBitmapResource27();
            this.showAllButton.Click += ShowAllButton_Click;
            this.SecondaryToolStrip.Items.Insert(1, this.showAllButton);
            this.ThirdActionButton.Text = StringResources.GetString(-1775772804);
            // The limit shown here is the same MaxFilterSelectedCount that UpdateMenuState
            // enforces.
            this.infoLabel.Text = string.Format(StringResources.GetString(-1775772820), (this.BaseObject as AgendaListView).MaxFilterSelectedCount.ToString());
            this.summaryPanel.Visible = true;
            // Restores the IDs already chosen on the view, so the grid opens with the earlier
            // selection.
            this.groupGridController.SelectIds((this.BaseObject as AgendaListView).CurrentSelectedIDs);
        }
        return true;
    }

    private void ShowAllButton_Click(object sender, System.EventArgs e)
    {
        this.ShowAll();
    }

    private void ShowAll()
    {
        // Answers OK with an empty SelectedIDs list rather than with any rows picked in the grid.
        this.BaseObject.SelectedIDs = new List<System.Guid>();
        this.DialogResult = DialogResult.OK;
    }

    protected override void UpdateMenuState()
    {

        // With a limit of 5 and 6 selected rows, the message shows both numbers and the base menu
        // update is skipped, so menu state stays as it was until the selection shrinks.
        if (this.groupGridController.GetSelectedIds().Count > (this.BaseObject as AgendaListView).MaxFilterSelectedCount)
        {
            (this.BaseObject as AgendaListView).BaseApplication.ShowInfoMessage(
                string.Format(StringResources.GetString(-1775772787), this.groupGridController.GetSelectedIds().Count.ToString(),
                    (this.BaseObject as AgendaListView).MaxFilterSelectedCount.ToString()));
            return;
        }
        base.UpdateMenuState();
    }

    protected override void AddRecord()
    {
        // The CodedEntity is disposed by the using block. RefreshAndSelect runs only when Edit
        // reports success, using the Id the entity holds afterwards.
        this.Cursor = Cursors.WaitCursor;
        base.AddRecord();
        using (var entity = new CodedEntity((this.BaseObject as AgendaListView).BaseApplication, (this.BaseObject as AgendaListView).EntityName))
        {
            if (entity.Edit())
            {
                this.RefreshAndSelect(entity.Id);
            }
        }
        this.Cursor = Cursors.Default;

    }

    protected override void EditRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.EditRecord();
        using (var entity = new CodedEntity((this.BaseObject as AgendaListView).BaseApplication, (this.BaseObject as AgendaListView).EntityName))
        {
            // Opens the record currently selected in the main grid, not a fresh one.
            if (entity.Edit(this.BaseObject.GetMainGridSelectedId()))
            {
                this.RefreshAndSelect(entity.Id);
            }
        }
        this.Cursor = Cursors.Default;
    }
    protected override void CopyRecord()
    {
        this.Cursor = Cursors.WaitCursor;
        base.CopyRecord();
        using (CodedEntity entity = new CodedEntity((this.BaseObject as AgendaListView).BaseApplication, (this.BaseObject as AgendaListView).EntityName))
        {
            // Create is given the selected record's ID, so the new record is based on it; the grid
            // then jumps to the created Id.
            if (entity.Create(this.BaseObject.GetMainGridSelectedId()))
            {
                this.RefreshAndSelect(entity.Id);
            }
        }
        this.Cursor = Cursors.Default;
    }
    protected override bool PrepareDelete()
    {
        this.Cursor = Cursors.WaitCursor;
        if (!base.PrepareDelete())
        {
            this.Cursor = Cursors.Default;
            return false;
        }
        return false;

    }

    protected override bool DeleteSelected(List<System.Guid> ids,
        out bool anyValid)
    {
        // Deletes one ID at a time, each with its own entity, and stops at the first failure, so
        // later IDs are not attempted. anyValid becomes true after each successful delete. The
        // method returns true only when no delete failed; otherwise it shows the entity's error
        // text.
        if (!base.DeleteSelected(ids, out anyValid)) return false;
        bool failed = false;
        string errorMessage = string.Empty;
        foreach (System.Guid id in ids)
        {
            using (CodedEntity entity = new CodedEntity((this.BaseObject as AgendaListView).BaseApplication, (this.BaseObject as AgendaListView).EntityName))
            {
                if (!entity.Delete(id, false))
                {
                    failed = true;
                    errorMessage = entity.ErrorMessage;
                    break;
                }
            }
            anyValid = true;
        }
        if (failed)
            (this.BaseObject as AgendaListView).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775798614),
                errorMessage));
        else return true;
        return false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.showAllButton != null)
            {
                // Unhooks the handler attached in ConfigureGrid before the base form is torn down.
                this.showAllButton.Click -= this.ShowAllButton_Click;
            }
        }
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Methods

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilteredListForm));
        this.infoLabel = new System.Windows.Forms.Label();
        this.infoPictureBox = new System.Windows.Forms.PictureBox();
        this.contentPanel.SuspendLayout();
        this.summaryPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // summaryPanel
        // 
        this.summaryPanel.Controls.Add(this.infoLabel);
        this.summaryPanel.Controls.Add(this.infoPictureBox);
        // 
        // toolbarImageList
        // 
        this.toolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResources.GetString(-1775797800))));
        this.toolbarImageList.Images.SetKeyName(0, StringResources.GetString(-1775797827));
        this.toolbarImageList.Images.SetKeyName(1, StringResources.GetString(-1775797843));
        this.toolbarImageList.Images.SetKeyName(2, StringResources.GetString(-1775797864));
        this.toolbarImageList.Images.SetKeyName(3, StringResources.GetString(-1775798155));
        this.toolbarImageList.Images.SetKeyName(4, StringResources.GetString(-1775798175));
        this.toolbarImageList.Images.SetKeyName(5, StringResources.GetString(-1775798179));
        this.toolbarImageList.Images.SetKeyName(6, StringResources.GetString(-1775798217));
        this.toolbarImageList.Images.SetKeyName(7, StringResources.GetString(-1775798239));
        this.toolbarImageList.Images.SetKeyName(8, StringResources.GetString(-1775798241));
        this.toolbarImageList.Images.SetKeyName(9, StringResources.GetString(-1775798263));
        this.toolbarImageList.Images.SetKeyName(10, StringResources.GetString(-1775798047));
        this.toolbarImageList.Images.SetKeyName(11, StringResources.GetString(-1775798056));
        this.toolbarImageList.Images.SetKeyName(12, StringResources.GetString(-1775798093));
        this.toolbarImageList.Images.SetKeyName(13, StringResources.GetString(-1775798104));
        this.toolbarImageList.Images.SetKeyName(14, StringResources.GetString(-1775798143));
        // 
        // infoLabel
        // 
        this.infoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.infoLabel.ForeColor = System.Drawing.Color.Black;
        this.infoLabel.Location = new System.Drawing.Point(19, 0);
        this.infoLabel.Margin = new System.Windows.Forms.Padding(0);
        this.infoLabel.Name = StringResources.GetString(-1775772946);
        this.infoLabel.Padding = new System.Windows.Forms.Padding(3, 5, 0, 0);
        this.infoLabel.Size = new System.Drawing.Size(701, 28);
        this.infoLabel.TabIndex = 0;
        this.infoLabel.Text = StringResources.GetString(-1775815831);
        // 
        // infoPictureBox
        // 
        this.infoPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
        this.infoPictureBox.Image = ImageResources.GetBitmapResource10();
        this.infoPictureBox.Location = new System.Drawing.Point(0, 0);
        this.infoPictureBox.Margin = new System.Windows.Forms.Padding(0);
        this.infoPictureBox.Name = StringResources.GetString(-1775772991);
        this.infoPictureBox.Padding = new System.Windows.Forms.Padding(3, 5, 0, 0);
        this.infoPictureBox.Size = new System.Drawing.Size(19, 28);
        this.infoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.infoPictureBox.TabIndex = 1;
        this.infoPictureBox.TabStop = false;
        // 
        // FilteredListForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1242, 539);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(-1775815097))));
        this.Name = StringResources.GetString(-1775773021);
        this.Text = StringResources.GetString(-1775773021);
        this.contentPanel.ResumeLayout(false);
        this.summaryPanel.ResumeLayout(false);
        this.summaryPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
