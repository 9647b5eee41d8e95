/*
 * Lists a parent record's attachments in a two-column grid bound to the base object's inner data
 * table: an icon column and a description column sorted ascending. A toolbar button opens the
 * focused attachment, and the primary action triggers that same button. Icons are drawn by hand:
 * web links use the second built-in image, other attachments get their file's shell icon, appended
 * to the image list once and cached per row id in _layoutDictionary. FocusGrid creates a new
 * attachment under the parent and adds its row; SelectGrid edits the focused one and drops its
 * cached icon so it is looked up again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using valdatra;

internal sealed class DocumentAttachmentsForm : ListForm2
{
    private System.Windows.Forms.ToolStripButton pripojtButton;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imageList;
    /// <summary>
    /// Maps a row's Guid to the index of its icon in imageList, so each file's icon is fetched and
    /// appended only once.
    /// </summary>
    private Dictionary<Guid, Int32> _layoutDictionary = new Dictionary<Guid, Int32>();

    public DocumentAttachmentsForm()
    {
        InitializeComponent();

    }

    protected override bool InitializeLayout()
    {
        if (!base.InitializeLayout())
            return false;

        FirstButton.Text = "Přípojené soubory";
        SecondButton.Text = "Seznam přípojených souborů";
        ThirdButton.Visible = false;

        
        // Created here rather than in InitializeComponent, so the field stays null until this
        // method runs.
        pripojtButton = new System.Windows.Forms.ToolStripButton();
        pripojtButton.Text = "Připojit soubor";
        pripojtButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
        pripojtButton.AutoToolTip = false;
        pripojtButton.Image = ImageResources.GetBitmapResource14();
        pripojtButton.Click += new System.EventHandler(SelectDocumentButtonClicked);
        ToolBar.Items.Insert(ToolBar.Items.IndexOf(FirstButton), pripojtButton);

        System.Windows.Forms.ToolStripSeparator pripojtSeparator = new System.Windows.Forms.ToolStripSeparator();
        // Both inserts use FirstButton's current index, so the final order is pripojtButton, the
        // separator, then FirstButton.
        ToolBar.Items.Insert(ToolBar.Items.IndexOf(FirstButton), pripojtSeparator);



        Grid.SetTableName(StringResources.GetString(-1775815155));
        Grid.MainView.OptionsView.ShowIndicator = false;
        Grid.MainView.OptionsView.ShowColumnHeaders = false;
        Grid.MainView.OptionsView.ColumnAutoWidth = true;
        Grid.MainView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
        Grid.MainView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
        Grid.MainView.Appearance.FixedLine.BackColor = System.Drawing.Color.White;


        // The icon column is fixed to the left at 16 pixels and can be neither focused nor
        // resized, so it only shows the icon drawn in mainView_CustomDrawCell.
        GridColumn col = Grid.AddColumn(StringResources.GetString(-1775815198), "Přiložené soubory", true, 16);
        col.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
        col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        col.OptionsColumn.AllowFocus = false;
        col.OptionsColumn.AllowSize = false;

        Grid.MainView.FocusedColumn = Grid.AddColumn(StringResources.GetString(-1775827975), "Popis", true, 500);
        Grid.MainView.SortInfo.Add(Grid.MainView.FocusedColumn, DevExpress.Data.ColumnSortOrder.Ascending);
        
        // The data is bound after the columns exist; UpdateButtonStates then syncs pripojtButton
        // with SecondButton.
        Grid.GridControl.DataSource = BaseObject.InnerObjectDataTable;
        Grid.MainView.CustomDrawCell += new RowCellCustomDrawEventHandler(mainView_CustomDrawCell);
        UpdateButtonStates();

        return true;
    }


    private void mainView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        if (e.Column.FieldName == StringResources.GetString(-1775815198))
        {
            DataRow dataRow = Grid.MainView.GetDataRow(e.RowHandle);
            // Index 1 is the image keyed Globe_16x16.png in imageList; web links keep it, every
            // other location type gets its index from getIcon.
            Int32 index = 1;
            if ((PripojenyDokumentLocationTypeEnum)dataRow[StringResources.GetString(-1776150450)] != PripojenyDokumentLocationTypeEnum.WebLink)
                index = getIcon(dataRow);

            if (index > -1)
            {

                Point p = e.Bounds.Location;



                imageList.Draw(e.Graphics, p, index);
                // Setting Handled stops the grid from drawing the cell's own content over the
                // icon.
                e.Handled = true;
            }
        }
    }

    private Int32 getIcon(DataRow dataRow)
    {
        // Falls back to index 0, the image keyed attachment_16x16.png, when the file does not
        // exist; that fallback is not cached, so the file is checked again on the next draw.
        Int32 index = 0;
        Guid key = (Guid)dataRow[StringResources.GetString(-1775816048)];

        if (_layoutDictionary.ContainsKey(key))
        {
            index = _layoutDictionary[key];
            return index;
        }

        string filePathText = (dataRow[StringResources.GetString(-1775817779)] as DocumentAttachment).GetFullPath();

        if (!System.IO.File.Exists(filePathText))
            return index;

        // The icon is appended at the end of imageList, so its index is Count - 1; with only the
        // two built-in images present, the first file icon lands at 2.
        imageList.Images.Add(FolderIcons.GetFileIcon(filePathText, FolderIcons.IconSize.Small, false));

        index = imageList.Images.Count - 1;

        _layoutDictionary.Add(key, index);

        return index;
    }



    protected override void FocusGrid()
    {
        base.FocusGrid();

        DocumentAttachment doc = new DocumentAttachment(BaseObject.BaseApplication);
        doc.IsInnerObject = true;
        // The new attachment is linked to the list's parent, which requires BaseObject to be a
        // ParentLinkedListEditor.
        doc.Parent_ID = (BaseObject as ParentLinkedListEditor).Parent_ID;

        // Only a confirmed edit adds a row and focuses it; a cancelled edit leaves the grid
        // unchanged.
        if (doc.Edit())
        {
            BaseObject.CreateRowFromObject(doc);
            Grid.FocusRow(doc.Id);
        }
    }


    protected override void SelectGrid()
    {
        base.SelectGrid();

        DataRow curRow = Grid.GetFocusedDataRow();
        DocumentAttachment attachment = new DocumentAttachment(BaseObject.BaseApplication);
        attachment.IsInnerObject = true;
        attachment.InnerObjectDataRow = curRow;

        if (attachment.Edit(Grid.GetFocusedRowId()))
        {
            BaseObject.FillRowFromObject(attachment, curRow);
            Grid.FocusRow(attachment.Id);

            // Dropping the cached index makes getIcon look up the edited attachment's file again
            // on the next draw.
            if (_layoutDictionary.ContainsKey(attachment.Id))
                _layoutDictionary.Remove(attachment.Id);
        }
    }


    private void SelectDocumentButtonClicked(Object sender, EventArgs e)
    {
        SelectAttachedDocument();
    }

    private void SelectAttachedDocument()
    {
        DataRow curRow = Grid.GetFocusedDataRow();

        // The row stores the DocumentAttachment object itself in a column, so it is opened without
        // reloading it.
        DocumentAttachment attachment = (DocumentAttachment)curRow[StringResources.GetString(-1775817779)];
        attachment.OpenAttachment();
    }


    protected override void UpdateButtonStates()
    {
        base.UpdateButtonStates();

        // pripojtButton is null until InitializeLayout creates it; afterwards it is enabled
        // exactly when SecondButton is.
        if (pripojtButton != null)
            pripojtButton.Enabled = SecondButton.Enabled;
    }

    protected override void PerformPrimaryAction()
    {
        // The primary action opens the focused attachment through the same click handler as the
        // toolbar button.
        this.pripojtButton.PerformClick();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Removing with a new delegate instance works because delegates for the same target
            // and method compare equal.
            if (pripojtButton != null)
                pripojtButton.Click -= new System.EventHandler(SelectDocumentButtonClicked);

            if (Grid != null)
                Grid.MainView.CustomDrawCell -= new RowCellCustomDrawEventHandler(mainView_CustomDrawCell);

            if (_layoutDictionary != null)
            {
                _layoutDictionary.Clear();
                _layoutDictionary = null;
            }

        }
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentAttachmentsForm));
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.SuspendLayout();
        // 
        // imageList
        // 
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, "attachment_16x16.png");
        this.imageList.Images.SetKeyName(1, "Globe_16x16.png");
        // 
        // AgendniTextF
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(565, 262);
        this.Name = "AgendniTextF";
        this.Text = "AgendniTextF";
        this.ResumeLayout(false);

    }
    #endregion
}
