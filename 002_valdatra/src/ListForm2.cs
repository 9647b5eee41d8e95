/*
 * Shows a BaseObject's rows in an AddressGrid, with a four-button toolbar and a status strip.
 * BaseObject must be set before RefreshView, because InitializeLayout hands the grid and status
 * strip to it and hooks grid double-click. A double-click acts as a SecondButton click, and
 * FourthButton removes the focused row through BaseObject. When the form closes with a sort
 * active, the grid layout is saved under a key built from the list name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

internal class ListForm2 : Form {
    /// <summary>
    /// True only while RefreshView runs, including any events dispatched by its DoEvents call.
    /// </summary>
    protected bool IsRefreshing = false;
    private System.ComponentModel.IContainer components = null;
    protected ToolStrip ToolBar;
    protected ToolStripButton FirstButton;
    protected AddressGrid Grid;
    protected System.Windows.Forms.ToolStripButton SecondButton;
    protected System.Windows.Forms.ToolStripButton ThirdButton;
    protected System.Windows.Forms.ToolStripButton FourthButton;
    protected internal System.Windows.Forms.Panel ContentPanel;
    protected internal System.Windows.Forms.StatusStrip StatusBar;
    private DataObjectList baseObject = null;

    public ListForm2() {
        this.InitializeComponent();
    }

    public DataObjectList BaseObject {
        get {
            return baseObject;
        }
        set {
            baseObject = value;
        }
    }

    public void RefreshView() {
        IsRefreshing = true;
        this.InitializeLayout();
        // Pending messages are pumped while the flag is still true, so events raised by the new
        // layout see it set.
        System.Windows.Forms.Application.DoEvents();
        IsRefreshing = false;
    }

    public string ObjectNameForUserSettings {
        get {
            // This is the key the grid layout is saved and loaded under. Reading it throws if
            // BaseObject is null.
            return string.Format(StringResources.hic(-1775792208), this.BaseObject.ListObjectName);
        }
    }

    /// <summary>
    /// Dereferences BaseObject without a check, so it must be set first. It always returns true.
    /// </summary>
    protected virtual bool InitializeLayout() {
        if (this.Parent != null) {
            this.Parent.SizeChanged += new System.EventHandler(this.OnParentSizeChanged);
        }
        StatusBar.Visible = this.BaseObject.ShowInfoStatusStrip;
        this.BaseObject.InfoStatusStrip = StatusBar;
        Grid.AddDoubleClickHandler(new EventHandler(OnGridSortChanged));
        this.BaseObject.MainGrid = Grid;
        return true;
    }

    protected virtual void SaveSortSettings() {
        // With no sort columns nothing is written, so any layout saved earlier is left unchanged.
        if (Grid.GridView.SortInfo.Count > 0) {
            SettingsContainer.DatabaseSettings.SaveGridLayout(Grid, this.BaseObject.BaseApplication, ObjectNameForUserSettings, StringResources.hic(-1775792213), this.BaseObject.ListObjectLocation, Guid.Empty);
        }
    }

    /// <summary>
    /// After each parent resize, the form is set back to normal state and docked to fill the
    /// parent.
    /// </summary>
    protected void OnParentSizeChanged(object sender, EventArgs e) {
        this.WindowState = FormWindowState.Normal;
        this.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// Loads the stored layout for the same key and section string that SaveSortSettings writes,
    /// applying the given column field and sort order.
    /// </summary>
    protected virtual void SaveColumnSort(string lpo_MainColumnsFieldString, DevExpress.Data.ColumnSortOrder colSortOrder) {
        SettingsContainer.DatabaseSettings.LoadGridLayout(Grid, this.BaseObject.BaseApplication, ObjectNameForUserSettings, StringResources.hic(-1775792213), lpo_MainColumnsFieldString, colSortOrder, this.BaseObject.ListObjectLocation, false);
    }

    /// <summary>
    /// Hooked to grid double-click in InitializeLayout.
    /// </summary>
    protected virtual void OnGridSortChanged(object sender, EventArgs e) {
        this.PerformPrimaryAction();
    }

    protected virtual void PerformPrimaryAction() {
        this.SecondButton.PerformClick();
    }

    protected virtual void OnFirstButtonClick(object sender, EventArgs e) {
        this.FocusGrid();
    }

    /// <summary>
    /// SelectGrid, FocusGridAgain and EditSelectedRow use the same guarded Select, and any
    /// exception it throws is swallowed.
    /// </summary>
    protected virtual void FocusGrid() {
        try {
            this.Grid.Select();
        } catch {
        }
    }

    protected virtual void OnSecondButtonClick(object sender, EventArgs e) {
        this.SelectGrid();
    }

    protected virtual void SelectGrid() {
        try {
            this.Grid.Select();
        } catch {
        }
    }

    protected virtual void OnThirdButtonClick(object sender, EventArgs e) {
        this.FocusGridAgain();
    }

    protected virtual void FocusGridAgain() {
        try {
            this.Grid.Select();
        } catch {
        }
    }

    protected virtual void OnFourthButtonClick(object sender, EventArgs e) {
        this.EditSelectedRow();
    }

    /// <summary>
    /// The current row's Guid is read before the row is removed, so that Guid can be passed to FocusRow
    /// once the row is gone.
    /// </summary>
    protected virtual void EditSelectedRow() {
        try {
            this.Grid.Select();
        } catch {
        }
        Guid currentGuid = Grid.GetFocusedId();
        DataRow currentRow = Grid.GetFocusedDataRow();
        this.BaseObject.RemoveRow(currentRow);
        Grid.FocusRow(currentGuid);
    }

    protected virtual void UpdateButtonStates() {
        // With zero rows, SecondButton, ThirdButton and FourthButton are disabled, while
        // FirstButton stays enabled.
        bool enabled = Grid.GridView.RowCount > 0;
        SecondButton.Enabled = enabled;
        ThirdButton.Enabled = enabled;
        FourthButton.Enabled = enabled;
    }

    /// <summary>
    /// Hooked to grid selection changes in InitializeComponent.
    /// </summary>
    protected virtual void OnRowEdit(object sender, EventArgs e) {
        this.UpdateButtonStates();
    }

    /// <summary>
    /// Empty here. Because KeyPreview is set, an override sees key presses before the focused
    /// control does.
    /// </summary>
    protected virtual void OnFormKeyDown(object sender, KeyEventArgs e) {
    }

    protected virtual void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
        this.SaveSortSettings();
    }

    protected override void Dispose(bool disposing) {
        // Removing a newly built delegate works because delegates with the same target and method
        // compare equal.
        if (disposing && this.Parent != null) {
            Parent.SizeChanged -= new System.EventHandler(this.OnParentSizeChanged);
        }
        if (disposing && Grid != null) {
            Grid.RemoveSelectionChangedHandler(new EventHandler(OnRowEdit));
        }
        if (disposing && Grid != null) {
            Grid.RemoveDoubleClickHandler(new EventHandler(OnGridSortChanged));
        }
        if (disposing && FirstButton != null) {
            FirstButton.Click -= new EventHandler(OnFirstButtonClick);
        }
        if (disposing && SecondButton != null) {
            SecondButton.Click -= new EventHandler(OnSecondButtonClick);
        }
        if (disposing && ThirdButton != null) {
            ThirdButton.Click -= new EventHandler(OnThirdButtonClick);
        }
        if (disposing && FourthButton != null) {
            FourthButton.Click -= new EventHandler(OnFourthButtonClick);
        }
        if (disposing && this != null) {
            this.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(OnFormClosed);
            this.KeyDown -= new System.Windows.Forms.KeyEventHandler(OnFormKeyDown);
        }
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// StatusBar is added to ContentPanel last, so it docks first, at the top (y 0, height 22).
    /// ToolBar goes below it at y 22 with height 25, and the grid fills the rest from y 47, which
    /// gives 302 - 47 = 255 pixels. The click, selection, close and key handlers wired here are the
    /// ones Dispose removes.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListForm2));
        this.ContentPanel = new System.Windows.Forms.Panel();
        this.Grid = new AddressGrid();
        this.ToolBar = new System.Windows.Forms.ToolStrip();
        this.FirstButton = new System.Windows.Forms.ToolStripButton();
        this.SecondButton = new System.Windows.Forms.ToolStripButton();
        this.ThirdButton = new System.Windows.Forms.ToolStripButton();
        this.FourthButton = new System.Windows.Forms.ToolStripButton();
        this.StatusBar = new System.Windows.Forms.StatusStrip();
        this.ContentPanel.SuspendLayout();
        this.ToolBar.SuspendLayout();
        this.SuspendLayout();
        this.ContentPanel.Controls.Add(this.Grid);
        this.ContentPanel.Controls.Add(this.ToolBar);
        this.ContentPanel.Controls.Add(this.StatusBar);
        this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ContentPanel.Location = new System.Drawing.Point(0, 0);
        this.ContentPanel.Name = StringResources.hic(-1775790946);
        this.ContentPanel.Size = new System.Drawing.Size(659, 302);
        this.ContentPanel.TabIndex = 0;
        this.Grid.AllowMultiSelect = true;
        this.Grid.AllowSearch = true;
        this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.Grid.FullSearch = true;
        this.Grid.Location = new System.Drawing.Point(0, 47);
        this.Grid.Name = StringResources.hic(-1775792226);
        this.Grid.SearchColumnTextWidth = 202;
        this.Grid.SelectionBackColor = System.Drawing.Color.LightGray;
        this.Grid.SelectionFocusedBackColor = System.Drawing.Color.Silver;
        this.Grid.ServerMode = false;
        this.Grid.Size = new System.Drawing.Size(659, 255);
        this.Grid.TabIndex = 1;
        this.Grid.VisibleSearchCloseText = true;
        this.Grid.VisibleSearchColumnCaption = true;
        this.Grid.AddSelectionChangedHandler(new System.EventHandler(this.OnRowEdit));
        this.ToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.FirstButton,
        this.SecondButton,
        this.ThirdButton,
        this.FourthButton});
        this.ToolBar.Location = new System.Drawing.Point(0, 22);
        this.ToolBar.Name = StringResources.hic(-1775814692);
        this.ToolBar.Size = new System.Drawing.Size(659, 25);
        this.ToolBar.TabIndex = 0;
        this.ToolBar.Text = StringResources.hic(-1775814719);
        this.FirstButton.AutoToolTip = false;
        this.FirstButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.hic(-1775790645))));
        this.FirstButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.FirstButton.Name = StringResources.hic(-1775790683);
        this.FirstButton.Size = new System.Drawing.Size(58, 22);
        this.FirstButton.Text = StringResources.hic(-1775790699);
        this.FirstButton.ToolTipText = StringResources.hic(-1775790699);
        this.FirstButton.Click += new System.EventHandler(this.OnFirstButtonClick);
        this.SecondButton.AutoToolTip = false;
        this.SecondButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.hic(-1775792253))));
        this.SecondButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.SecondButton.Name = StringResources.hic(-1775792513);
        this.SecondButton.Size = new System.Drawing.Size(63, 22);
        this.SecondButton.Text = StringResources.hic(-1775792543);
        this.SecondButton.Click += new System.EventHandler(this.OnSecondButtonClick);
        this.ThirdButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.ThirdButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.hic(-1775792550))));
        this.ThirdButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ThirdButton.Name = StringResources.hic(-1775792586);
        this.ThirdButton.Size = new System.Drawing.Size(23, 22);
        this.ThirdButton.Text = StringResources.hic(-1775792584);
        this.ThirdButton.Click += new System.EventHandler(this.OnThirdButtonClick);
        this.FourthButton.AutoToolTip = false;
        this.FourthButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResources.hic(-1775790999))));
        this.FourthButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.FourthButton.Name = StringResources.hic(-1775791037);
        this.FourthButton.Size = new System.Drawing.Size(76, 22);
        this.FourthButton.Text = StringResources.hic(-1775792600);
        this.FourthButton.Click += new System.EventHandler(this.OnFourthButtonClick);
        this.StatusBar.Dock = System.Windows.Forms.DockStyle.Top;
        this.StatusBar.Location = new System.Drawing.Point(0, 0);
        this.StatusBar.Name = StringResources.hic(-1775792616);
        this.StatusBar.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
        this.StatusBar.Size = new System.Drawing.Size(659, 22);
        this.StatusBar.SizingGrip = false;
        this.StatusBar.TabIndex = 2;
        this.StatusBar.Text = StringResources.hic(-1775792627);
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(659, 302);
        this.Controls.Add(this.ContentPanel);
        this.Font = new System.Drawing.Font(StringResources.hic(-1775816343), 9F);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.hic(-1775815097))));
        this.KeyPreview = true;
        this.MinimizeBox = false;
        this.Name = StringResources.hic(-1775792392);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResources.hic(-1775792392);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
        this.ContentPanel.ResumeLayout(false);
        this.ContentPanel.PerformLayout();
        this.ToolBar.ResumeLayout(false);
        this.ToolBar.PerformLayout();
        this.ResumeLayout(false);
    }
}
