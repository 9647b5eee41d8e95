/*
 * Shows the rows of the bound item-summary object's ObjectDataTable in a multi-select grid, and on
 * save returns the chosen rows' values in SelectedZkratky. LoadFromObject registers the grid
 * columns, picking them by the current user's AllowNakupniCena and the current firm's PlatceDPH,
 * then binds the table and calls ArrangeColumns to set visibility and order. When the current
 * document has a MenaKod, a toolbar button flips DomaciMenaPreview on the shared object and
 * re-arranges the grid, so only one column of each price pair shows at a time.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;

internal sealed class CurrencyPreviewForm : BaseEditForm
{
    /// <summary>
    /// Created only in LoadFromObject, and only when MenaKod is non-empty, so it can be null;
    /// Dispose checks for that before unhooking Click.
    /// </summary>
    private ToolStripButton previewButton;
    private System.ComponentModel.IContainer components;
    private GuardedTabControl tabMain;
    private TabPage tabData;
    private AddressGrid dataGrid;

    public CurrencyPreviewForm()
       
    {
        this.InitializeComponent();
    }

    protected override void LoadFromObject()
    {
        base.LoadFromObject();
        // Replaces the Save caption set by the base form, since saving here only records the
        // selected rows into SelectedZkratky.
        this.ToolStripButtonSave.Text = StringResources.GetString(-1776126503);
        // The toggle is added only for a document with a MenaKod. Without it nothing here changes
        // DomaciMenaPreview, so ArrangeColumns shows whichever column set the current value
        // selects.
        if (!String.IsNullOrEmpty(((ItemSummaryObject)this.BaseObject).CurrentBaseDoklad.MenaKod))
        {
            previewButton = new System.Windows.Forms.ToolStripButton();
            // The caption is a format string filled with the document's GetCurrencySymbol(false)
            // and GetCurrencySymbol(true).
            previewButton.Text = String.Format(StringResources.GetString(-1775779548), ((ItemSummaryObject)this.BaseObject).CurrentBaseDoklad.GetCurrencySymbol(false), ((ItemSummaryObject)this.BaseObject).CurrentBaseDoklad.GetCurrencySymbol(true));
            previewButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            previewButton.AutoToolTip = false;
            previewButton.Image = ImageResources.GetBitmapResource29();
            previewButton.Click += new EventHandler(this.PreviewButton_Click);
            this.ToolBar.Items.Add(previewButton);
        }
        // ArrangeColumns reads this flag and PlatceDPH again and expects exactly the columns
        // registered below to exist.
        Boolean allowNakupniCena = ((ItemSummaryObject)this.BaseObject).BaseApplication.CurrentUser.AllowNakupniCena;
        // Registered with only a name, unlike the others; ArrangeColumns never positions it.
        this.dataGrid.SetColumnInfo(StringResources.GetString(-1775815155));
        this.dataGrid.SetColumnInfo(StringResources.GetString(-1775816740), StringResources.GetString(-1775816740), true, 100);
        this.dataGrid.SetColumnInfo(StringResources.GetString(-1775815170), StringResources.GetString(-1775815170), true, 200);
        // From here on, columns get width 100 and a format string as their last argument.
        // allowNakupniCena and PlatceDPH decide which columns exist, and PlatceDPH also picks some
        // captions.
        if (allowNakupniCena)
        {
            this.dataGrid.SetColumnInfo(StringResources.GetString(-1775797090), ((ItemSummaryObject)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775804028) : StringResources.GetString(-1775803991), false, 100, StringResources.GetString(-1775804292));
        }
        if (((ItemSummaryObject)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH)
        {
            this.dataGrid.SetColumnInfo(StringResources.GetString(-1775803628), StringResources.GetString(-1776126546), false, 100, StringResources.GetString(-1775804292));
            this.dataGrid.SetColumnInfo(StringResources.GetString(-1775968464), StringResources.GetString(-1776126576), false, 100, StringResources.GetString(-1775804292));
        }
        else
        {
            this.dataGrid.SetColumnInfo(StringResources.GetString(-1775968464), StringResources.GetString(-1776126588), false, 100, StringResources.GetString(-1775804292));
        }
        if (allowNakupniCena)
        {
            this.dataGrid.SetColumnInfo(StringResources.GetString(-1775797087), StringResources.GetString(-1776049168), false, 100, StringResources.GetString(-1775804292));
        }
        if (allowNakupniCena)
        {
            this.dataGrid.SetColumnInfo(StringResources.GetString(-1775968491), ((ItemSummaryObject)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775804028) : StringResources.GetString(-1775803991), false, 100, StringResources.GetString(-1775804292));
        }
        if (((ItemSummaryObject)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH)
        {
            this.dataGrid.SetColumnInfo(StringResources.GetString(-1775968268), StringResources.GetString(-1776126546), false, 100, StringResources.GetString(-1775804292));
            this.dataGrid.SetColumnInfo(StringResources.GetString(-1775968300), StringResources.GetString(-1776126576), false, 100, StringResources.GetString(-1775804292));
        }
        else
        {
            this.dataGrid.SetColumnInfo(StringResources.GetString(-1775968300), StringResources.GetString(-1776126588), false, 100, StringResources.GetString(-1775804292));
        }
        if (allowNakupniCena)
        {
            this.dataGrid.SetColumnInfo(StringResources.GetString(-1775968332), StringResources.GetString(-1776049168), false, 100, StringResources.GetString(-1775804292));
        }
        // These two are registered in every case, at width 45 with a shared caption.
        this.dataGrid.SetColumnInfo(StringResources.GetString(-1775797057), StringResources.GetString(-1775804371), false, 45);
        this.dataGrid.SetColumnInfo(StringResources.GetString(-1776065968), StringResources.GetString(-1775804371), false, 45);
        // Bound only after every column is registered, so that ArrangeColumns finds each name it
        // looks up in BaseView.Columns.
        this.dataGrid.GridControl.DataSource = ((ItemSummaryObject)this.BaseObject).ObjectDataTable;
        this.ArrangeColumns();
        this.InitializeControls(this.Controls);
        // The form only gathers a selection, so closing skips the unsaved-changes question.
        this.DoNotUseSaveQuestionDialogBeforeClose = true;
    }

    /// <summary>
    /// Saving is possible only when the grid has at least one row, because SaveToObject falls
    /// back to the current row.
    /// </summary>
    protected override void UpdateControlStates()
    {
        Boolean enabled = this.dataGrid.BaseView.RowCount > 0 ? true : false;
        this.ToolStripButtonSave.Enabled = enabled;
    }

    private void PreviewButton_Click(object sender, EventArgs e)
    {
        this.TogglePreview();
    }

    /// <summary>
    /// The flag is stored on the shared BaseObject, and ArrangeColumns reads it from there to
    /// choose which column of each pair to show.
    /// </summary>
    private void TogglePreview()
    {
        ((ItemSummaryObject)this.BaseObject).DomaciMenaPreview = !((ItemSummaryObject)this.BaseObject).DomaciMenaPreview;
        this.ArrangeColumns();
    }

    /// <summary>
    /// A running index keeps the visible positions contiguous. Two columns always come first, then
    /// five slots, each either a base field name or empty. An empty slot is skipped; otherwise
    /// DomaciMenaPreview decides whether the base column or its paired column (the field name put
    /// through a format string) is shown. Example: with allowNakupniCena and PlatceDPH both false
    /// and preview off, only slots 3 and 5 remain, giving visible indexes 0, 1, 2 and 3. Every name
    /// looked up must exist in BaseView.Columns.
    /// </summary>
    private void ArrangeColumns()
    {
        DevExpress.XtraGrid.Columns.GridColumn column;
        Int32 index = 0;
        String fieldName = String.Empty;
        Boolean allowNakupniCena = ((ItemSummaryObject)this.BaseObject).BaseApplication.CurrentUser.AllowNakupniCena;
        column = this.dataGrid.BaseView.Columns[StringResources.GetString(-1775816740)];
        column.Visible = true;
        column.VisibleIndex = index++;
        column = this.dataGrid.BaseView.Columns[StringResources.GetString(-1775815170)];
        column.Visible = true;
        column.VisibleIndex = index++;
        fieldName = String.Empty;
        // The slot order fixes the left-to-right order of the price columns.
        for (Int32 i = 1; i <= 5; i++)
        {
            switch (i)
            {
                case 1:
                    fieldName = allowNakupniCena ? StringResources.GetString(-1775797090) : String.Empty;
                    break;
                case 2:
                    fieldName = ((ItemSummaryObject)this.BaseObject).BaseApplication.CurrentFirma.PlatceDPH ? StringResources.GetString(-1775803628) : String.Empty;
                    break;
                case 3:
                    fieldName = StringResources.GetString(-1775968464);
                    break;
                case 4:
                    fieldName = allowNakupniCena ? StringResources.GetString(-1775797087) : String.Empty;
                    break;
                case 5:
                    fieldName = StringResources.GetString(-1775797057);
                    break;
            }
            if (!String.IsNullOrEmpty(fieldName))
            {
                column = this.dataGrid.BaseView.Columns[fieldName];
                // The two columns of a pair get opposite visibility, so only the visible one uses
                // up an index.
                column.Visible = !((ItemSummaryObject)this.BaseObject).DomaciMenaPreview;
                if (column.Visible)
                {
                    column.VisibleIndex = index++;
                }
                column = this.dataGrid.BaseView.Columns[String.Format(StringResources.GetString(-1776126864), fieldName)];
                column.Visible = ((ItemSummaryObject)this.BaseObject).DomaciMenaPreview;
                if (column.Visible)
                {
                    column.VisibleIndex = index++;
                }
            }
        }
    }

    protected override Boolean SaveToObject()
    {
        Boolean retval = false;
        // If the base save fails, SelectedZkratky is left exactly as it was.
        if (!base.SaveToObject())
        {
            return retval;
        }
        ((ItemSummaryObject)this.BaseObject).SelectedZkratky.Clear();
        // Cleared first so that a repeated save replaces the earlier picks instead of appending to
        // them. With no multi-row selection the focused row is used, so exactly one value is
        // added.
        if (this.dataGrid.SelectedCount > 0)
        {
            foreach (DataRow dr in this.dataGrid.SelectedDataRows)
            {
                ((ItemSummaryObject)this.BaseObject).SelectedZkratky.Add(dr[StringResources.GetString(-1775816740)].ToString());
            }
        }
        else
        {
            ((ItemSummaryObject)this.BaseObject).SelectedZkratky.Add(this.dataGrid.GetCurrentRow()[StringResources.GetString(-1775816740)].ToString());
        }
        retval = true;
        return retval;
    }

    /// <summary>
    /// Gives the grid focus once the form is shown; any exception from Select is swallowed so that
    /// showing the form does not fail.
    /// </summary>
    private void Form_Shown(object sender, EventArgs e)
    {
        try
        {
            this.dataGrid.Select();
        }
        catch
        {
            return;
        }
    }

    /// <summary>
    /// Unhooks the Click and Shown handlers this form attached before disposing the components and
    /// the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.previewButton != null)
            {
                this.previewButton.Click -= new EventHandler(this.PreviewButton_Click);
            }
            if (this != null)
            {
                this.Shown -= new EventHandler(this.Form_Shown);
            }
        }
        if ((disposing) && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.tabMain = new GuardedTabControl();
        this.tabData = new TabPage();
        this.dataGrid = new AddressGrid();
        this.tabMain.SuspendLayout();
        this.tabData.SuspendLayout();
        this.SuspendLayout();
        this.tabMain.Controls.Add(this.tabData);
        this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabMain.ItemSize = new System.Drawing.Size(74, 1);
        this.tabMain.Location = new System.Drawing.Point(0, 25);
        this.tabMain.Name = StringResources.GetString(-1775813084);
        this.tabMain.SetSelectedIndex(0);
        this.tabMain.SetSelectionEnabled(false);
        this.tabMain.Size = new System.Drawing.Size(789, 396);
        this.tabMain.TabIndex = 8;
        this.tabData.BackColor = System.Drawing.SystemColors.Control;
        this.tabData.Controls.Add(this.dataGrid);
        this.tabData.Location = new System.Drawing.Point(4, 5);
        this.tabData.Name = StringResources.GetString(-1775801459);
        this.tabData.Padding = new System.Windows.Forms.Padding(3);
        this.tabData.Size = new System.Drawing.Size(781, 387);
        this.tabData.TabIndex = 0;
        this.tabData.Text = StringResources.GetString(-1775801459);
        this.dataGrid.AllowMultiSelect = true;
        this.dataGrid.AllowSearch = true;
        this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataGrid.FullSearch = true;
        this.dataGrid.Location = new System.Drawing.Point(3, 3);
        this.dataGrid.Name = StringResources.GetString(-1775792226);
        this.dataGrid.SearchColumnTextWidth = 150;
        this.dataGrid.SelectionBackColor = System.Drawing.Color.LightGray;
        this.dataGrid.SelectionFocusedBackColor = System.Drawing.Color.Silver;
        this.dataGrid.ServerMode = false;
        this.dataGrid.Size = new System.Drawing.Size(775, 381);
        this.dataGrid.TabIndex = 0;
        this.dataGrid.VisibleSearchCloseText = true;
        this.dataGrid.VisibleSearchColumnCaption = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(789, 421);
        this.Controls.Add(this.tabMain);
        this.Name = StringResources.GetString(-1776126875);
        this.Text = StringResources.GetString(-1776126875);
        this.Shown += new EventHandler(this.Form_Shown);
        this.Controls.SetChildIndex(this.tabMain, 0);
        this.tabMain.ResumeLayout(false);
        this.tabData.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
