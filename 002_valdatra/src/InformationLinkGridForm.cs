/*
 * A grid form that lists information links from BaseObject's inner data table, with one visible
 * action button and an icon column showing the link type. InitializeLayout hides three buttons,
 * defines a key column and the display columns, binds the grid and hooks OnCustomDrawCell, which
 * Dispose unhooks again. SelectGrid opens the object behind the focused link. When that succeeds,
 * it writes the link back into the same row and focuses the row again by id.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

internal sealed class InformationLinkGridForm : ListForm2
{
    #region Interface proměnné ===============================================================
    private System.ComponentModel.IContainer components;
    private ImageList imageList;
    #endregion
    #region Kontruktor a Dispose ===============================================================
    public InformationLinkGridForm()
    {
        InitializeComponent();
    }

    #endregion

    #region Override metody ===============================================================
    protected override bool InitializeLayout()
    {
        bool isOk = false;
        // If the base layout fails, nothing is configured and false is returned.
        if (!base.InitializeLayout())
            return isOk;

        // viditelnost funkčních tlačítek
        FirstButton.Visible = false;
        ThirdButton.Visible = false;
        FourthButton.Visible = false;

        SecondButton.Image = ImageResources.GetBitmapResource19();
        SecondButton.Text = StringResources.GetString(-1775995164);

        // Konfigurace sloupců ========================================================
        Grid.AddKeyColumn(StringResources.GetString(-1775815155));
        // A narrow 16-pixel column fixed on the left that can't be focused or resized. It holds no
        // text; OnCustomDrawCell paints an icon into it.
        GridColumn typeColumn = Grid.AddColumn(StringResources.GetString(-1775995197), StringResources.GetString(-1775763566), true, 16);
        typeColumn.Fixed = FixedStyle.Left;
        typeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        typeColumn.OptionsColumn.AllowFocus = false;
        typeColumn.OptionsColumn.AllowSize = false;
        Grid.AddColumn(StringResources.GetString(-1775799406), StringResources.GetString(-1775835428), true, 100);
        Grid.AddColumn(StringResources.GetString(-1775995215), StringResources.GetString(-1775803931), true, 100);
        Grid.AddColumn(StringResources.GetString(-1775995221), StringResources.GetString(-1775995257), true, 100);
        Grid.AddColumn(StringResources.GetString(-1775994505), StringResources.GetString(-1775994526), true, 250);

        // Nastavení datasourcu pro grid control
        Grid.GridControl.DataSource = BaseObject.InnerObjectDataTable;

        // Eventhandlery
        Grid.GridView.CustomDrawCell += OnCustomDrawCell;
        // Init grid control
        Grid.GridView.MoveFirst();
        UpdateButtonStates();

        isOk = true;
        return isOk;
    }

    protected override void SelectGrid()
    {

        this.Cursor = Cursors.WaitCursor;
        base.SelectGrid();
        DataRow dr = Grid.GetFocusedDataRow();

        // The link object is read from an object column of the row. FillRowFromObject then copies
        // any changes made by OpenLinkedObject back into that same row.
        InformationLink link = (InformationLink)dr[StringResources.GetString(-1775817779)];
        if (link.OpenLinkedObject())
        {
            BaseObject.FillRowFromObject(link, dr);
            // Refilling the row can move it in the grid, so focus is found again by the link's id
            // rather than by position.
            Grid.FocusRowById(link.Id);
        }

        // Restores the default cursor that was replaced with the wait cursor at the start of the
        // method.
        this.Cursor = Cursors.Default;
    }

    private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        // A type not listed in the switch keeps index 0, so it gets the same image as Prevzato.
        int imageIndex = 0;
        if (e.Column.FieldName == StringResources.GetString(-1775995197))
        {
            // The type comes from a different column than the one being drawn. Unboxing works only
            // if the cell holds the enum or its underlying integer type.
            switch ((valdatra.InformacniVazbaTypVazbyTypeEnum)Grid.GridView.GetDataRow(e.RowHandle)[StringResources.GetString(-1775994530)])
            {
                case valdatra.InformacniVazbaTypVazbyTypeEnum.Prevzato:
                    imageIndex = 0;
                    break;
                case valdatra.InformacniVazbaTypVazbyTypeEnum.Navazano:
                    imageIndex = 1;
                    break;
                default:
                    break;
            }
            if (imageIndex != -1)
            {
                Point location = e.Bounds.Location;
                imageList.Draw(e.Graphics, location, imageIndex);
                // Setting Handled keeps the grid from painting the cell's default content over the
                // icon.
                e.Handled = true;
            }
        }
    }


    #region //Dispose
    /// <summary>
    /// The draw handler is detached before the base dispose. Disposing components also releases
    /// imageList, which was created inside that container.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && Grid != null)
        {
            Grid.GridView.CustomDrawCell -= OnCustomDrawCell;
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }


        base.Dispose(disposing);

    }
    #endregion
    #endregion

    #region void InitializeComponent()
    /// <summary>
    /// imageList is owned by components and loaded from the form's resource stream. The keys set
    /// for images 0 and 1 match the two indexes used by OnCustomDrawCell.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InformationLinkGridForm));
        this.imageList = new ImageList(this.components);
        this.SuspendLayout();
        // 
        // imageList
        // 
        this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringResources.GetString(-1775994559));
        this.imageList.TransparentColor = Color.Transparent;
        this.imageList.Images.SetKeyName(0, StringResources.GetString(-1775994586));
        this.imageList.Images.SetKeyName(1, StringResources.GetString(-1775994593));
        // 
        // InformationLinkGridForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(565, 262);
        this.Name = StringResources.GetString(-1775994380);
        this.Text = StringResources.GetString(-1775994380);
        this.ResumeLayout(false);
    }
    #endregion
}
