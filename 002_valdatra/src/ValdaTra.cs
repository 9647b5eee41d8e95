/*
 * Three WinForms pieces live here. GuidTabControl builds one tab per row of a DataTable behind a
 * BindingSource, sorted by a sort column and tagged with the row's Guid. It keeps the selected tab
 * and the binding position in step in both directions, and an isLoading flag stops its own rebuild
 * from echoing back. BevelControl2 paints raised or lowered edge lines in two colours.
 * AgendaListForm3 lists agendas in a grid, colours the current one, adds agendas through an edit
 * dialog, and deletes selected ones after two confirmations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

#region GuidTabControl
/// <summary>
/// Shows the rows of a bound DataTable as tabs. The Guid in each tab's Tag links it back to its
/// row.
/// </summary>
sealed class GuidTabControl : TabControl
{
  /// <summary>
  /// True while LoadTabs rebuilds the tabs. Both event handlers return early while it is set, so
  /// clearing and re-adding pages does not move the binding position.
  /// </summary>
  bool isLoading = false;
  BindingSource bindingSource;
  public GuidTabControl() : base()
  {
    SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
  }
  public BindingSource GetBindingSource()
  {
    return this.bindingSource;
  }
  /// <summary>
  /// Stores the source and subscribes to its PositionChanged event, so cursor moves made elsewhere
  /// select the matching tab. LoadTabs needs this source, and its DataSource must be a DataTable.
  /// </summary>
  public void SetBindingSource(BindingSource value)
  {
    //Binding-Source merken, ggf. den im die Table-Änderung hooken
    this.bindingSource = value;
    if (this.bindingSource != null)
    {
      this.bindingSource.PositionChanged += new EventHandler(OnBindingSourceChanged);
    }
  }
  /// <summary>
  /// Passing Guid.Empty makes LoadTabs reselect the binding source's current row after the rebuild.
  /// </summary>
  public void ReloadTabs()
  {
    LoadTabs(System.Guid.Empty);
  }
  /// <summary>
  /// Rebuilds every tab from the table and then selects the tab for guid, or for the current row
  /// when guid is empty.
  /// </summary>
  public void LoadTabs(Guid guid)
  {
    this.isLoading = true;
    //alle Reiter löschen
    this.TabPages.Clear();
    int imageIndex = 0;
    bool useImages = this.ImageList != null ? true : false;
    // An empty filter returns all rows, sorted by the DATA_TOMSORT column. If DataSource is not a
    // DataTable, the `as` cast yields null and this line throws.
    DataRow[] dataRows = (this.GetBindingSource().DataSource as DataTable).Select(String.Empty, TabColumnNames.DATA_TOMSORT);
    //sortiert alle anlegen
    foreach (DataRow dataRow in dataRows)
    {
      TabPage TabPage = new TabPage();
      // FindTab and OnSelectedIndexChanged unbox this Tag as a Guid, so every tab must carry one.
      TabPage.Tag = (Guid) dataRow[TabColumnNames.DATA_TOMID];
      TabPage.Text = dataRow[TabColumnNames.DATA_NAME].ToString();
      TabPage.Name = dataRow[TabColumnNames.DATA_TOMID].ToString();
      if (useImages)
      {
        // Read only when an ImageList is assigned. A negative index leaves the tab without an
        // image.
        imageIndex = (int) dataRow[TabColumnNames.DATA_IMAGEINDEX];
        if (imageIndex >= 0)
        {
          TabPage.ImageIndex = imageIndex;
        }
      }
      this.TabPages.Add(TabPage);
    }
    //synchron positionieren wenn im BindigSource was steht sonst wie im TabControl
    Guid selectedGuid = guid == System.Guid.Empty && this.GetBindingSource().Current != null ? (Guid) ((DataRowView) (this.GetBindingSource().Current)).Row[TabColumnNames.DATA_TOMID] : guid;
    // Calls the Guid overload directly, because the event overload would return early while
    // isLoading is still true.
    OnBindingSourceChanged(selectedGuid);
    this.isLoading = false;
  }
  /// <summary>
  /// Returns false and leaves Position unchanged when Find reports -1 because no row has this Guid.
  /// </summary>
  private bool SetTableSourceRowPosition(Guid guid)
  {
    bool retValue = false;
    //zum im BindigSource zur sprechenden Zeile springen
    int position = this.GetBindingSource().Find(TabColumnNames.DATA_TOMID, guid);
    if (position >= 0)
    {
      this.GetBindingSource().Position = position;
      retValue = true;
    }
    return retValue;
  }
  /// <summary>
  /// Handles a user tab click by moving the binding source to that row. That raises
  /// PositionChanged, which sets SelectedTab to the same tab and ends the round trip.
  /// </summary>
  private void OnSelectedIndexChanged(object sender, EventArgs e)
  {
    if (this.isLoading)
    {
      //dies soll nur triggern wenn es sich um eine Benutzeraktion handelt
      return;
    }
    if (this.DesignMode)
    {
      //kein create im Designmode
      return;
    }
    if (this.SelectedTab == null)
    {
      return;
    }
    //im BindigSource zur sprechenden Zeile springen
    Guid selectedTabGuid = (Guid) this.SelectedTab.Tag;
    SetTableSourceRowPosition(selectedTabGuid);
  }
  /// <summary>
  /// Handles position changes made outside the control by selecting the matching tab.
  /// </summary>
  private void OnBindingSourceChanged(object sender, EventArgs e)
  {
    if (this.isLoading)
    {
      //dies soll nur triggern wenn es sich um eine Benutzeraktion handelt
      return;
    }
    if (this.GetBindingSource() == null)
    {
      return;
    }
    // A negative position means the list is empty or has no current row, so Current would be null.
    if (this.GetBindingSource().Position < 0)
    {
      return;
    }
    Guid position = (Guid) ((DataRowView) (this.GetBindingSource().Current)).Row[TabColumnNames.DATA_TOMID];
    OnBindingSourceChanged(position);
  }
  /// <summary>
  /// If no tab matches, the current selection is kept.
  /// </summary>
  private void OnBindingSourceChanged(Guid selectedGuid)
  {
    //soll heissen Selektion wurde außerhalb geändert
    TabPage selectedTab = this.FindTab(selectedGuid);
    if (selectedTab != null)
    {
      //setzt automatisch auch den Focus
      this.SelectedTab = selectedTab;
    }
  }
  /// <summary>
  /// Linear search over the pages. Returns null when no Tag equals guid.
  /// </summary>
  private TabPage FindTab(Guid guid)
  {
    TabPage currTab = default(TabPage);
    TabPage retValue = null;
    foreach (TabPage tempLoopVar_currTab in this.TabPages)
    {
      currTab = tempLoopVar_currTab;
      if (((Guid) currTab.Tag) == guid)
      {
        retValue = currTab;
        break;
      }
    }

    return retValue;
  }

  /// <summary>
  /// Unsubscribes both handlers. The removal works because a new delegate for the same method and
  /// target compares equal.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      if (this != null)
      {
        SelectedIndexChanged -= new EventHandler(OnSelectedIndexChanged);
      }
      if (this.bindingSource != null)
      {
        this.bindingSource.PositionChanged -= new EventHandler(OnBindingSourceChanged);
      }
      if (this.bindingSource != null)
      {
        // The control treats the bound table as its own: it clears and disposes the table and then
        // the BindingSource. No other code may use either one after disposal.
        if (this.bindingSource.DataSource != null)
        {
          ((DataTable) this.bindingSource.DataSource).Clear();
          ((DataTable) this.bindingSource.DataSource).Dispose();
          this.bindingSource.DataSource = null;
        }
        this.bindingSource.Dispose();
        this.bindingSource = null;
      }
    }
    base.Dispose(disposing);
  }
}
#endregion GuidTabControl

#region BevelControl2
/// <summary>
/// Draws an edge decoration whose shape is set by Placement and whose light and dark colours are
/// set by Style.
/// </summary>
public sealed class BevelControl2 : System.Windows.Forms.Control
{
  #region Fields
  private Bevel.BevelStyle bevelStyle;
  private Bevel.BevelType bevelType;
  private System.Drawing.Color shadowColor;
  private System.Drawing.Color highlightColor;
  #endregion //Fields

  #region Constructor
  public BevelControl2()
    : base()
  {
    // Edge positions depend on Width and Height, so any resize must repaint the whole control.
    SetStyle(ControlStyles.ResizeRedraw, true);
    shadowColor = System.Drawing.SystemColors.ButtonShadow;
    highlightColor = System.Drawing.SystemColors.ButtonHighlight;
  }
  #endregion  //Constructor

  #region Methods
  /// <summary>
  /// Pen 0 paints the top/left edges and pen 1 the bottom/right edges. With Lowered, the top/left
  /// gets the shadow colour and the bottom/right the highlight, which looks sunken. Any other style
  /// swaps them.
  /// </summary>
  protected Pen CreatePen(int firstOrSecondPen)
  {
    System.Drawing.Color color = System.Drawing.Color.Black;
    if (firstOrSecondPen.Equals(0))
    {
      color = this.bevelStyle.Equals(Bevel.BevelStyle.Lowered) ? shadowColor : highlightColor;
    }
    else
    {
      color = this.bevelStyle.Equals(Bevel.BevelStyle.Lowered) ? highlightColor : shadowColor;
    }
    return new Pen(color);
  }
  /// <summary>
  /// OnPaint passes (0,0,Width-1,Height-1), so Right and Bottom fall on the last visible pixel
  /// column and row.
  /// </summary>
  protected void DrawBevel(System.Drawing.Graphics g, System.Drawing.Rectangle r)
  {
    using (Pen pen = this.CreatePen(0))
    {
      g.DrawLine(pen, r.Left, r.Bottom, r.Left, r.Top);
      g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
    }
    using (Pen pen = this.CreatePen(1))
    {
      g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
      g.DrawLine(pen, r.Right, r.Bottom, r.Left, r.Bottom);
    }
  }
  /// <summary>
  /// Draws two offset rectangles for an etched look. With Width 100, OnPaint passes x=1,w=98, so
  /// the pen-1 box spans x 1..99. The shifted pen-0 box spans x 0..98.
  /// </summary>
  protected void CreateMyInvFrame(System.Drawing.Graphics g, System.Drawing.Rectangle r)
  {
    using (Pen pen = this.CreatePen(1))
    {
      g.DrawRectangle(pen, r);
    }
    r = new System.Drawing.Rectangle(r.Left - 1, r.Top - 1, r.Width, r.Height);
    using (Pen pen = this.CreatePen(0))
    {
      g.DrawRectangle(pen, r);
    }
  }
  protected void DrawSegment(Pen pen, System.Drawing.Graphics g, int x1, int y1, int x2, int y2)
  {
    g.DrawLine(pen, x1, y1, x2, y2);
  }
  protected void DrawDashedBorder(System.Drawing.Graphics graphic, System.Drawing.Rectangle r)
  {
    using (Pen blackPen = new Pen(Color.Black))
    {
      blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
      graphic.DrawRectangle(blackPen, r);
    }
  }
  /// <summary>
  /// Each line placement draws two adjacent one-pixel lines, pen 0 then pen 1, along the chosen
  /// edge. For BottomLine and RightLine these fall on the last two rows or columns.
  /// </summary>
  protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
  {
    base.OnPaint(e);
    switch (this.bevelType)
    {
      case Bevel.BevelType.Box:
        this.DrawBevel(e.Graphics, new System.Drawing.Rectangle(0, 0, this.Width - 1, this.Height - 1));
        break;
      case Bevel.BevelType.Frame:
        this.CreateMyInvFrame(e.Graphics, new System.Drawing.Rectangle(1, 1, this.Width - 2, this.Height - 2));
        break;
      case Bevel.BevelType.TopLine:
        using (Pen currentPen = this.CreatePen(0))
        {
          this.DrawSegment(currentPen, e.Graphics, 0, 0, this.Width, 0);
        }
        using (Pen currentPen = this.CreatePen(1))
        {
          this.DrawSegment(currentPen, e.Graphics, 0, 1, this.Width, 1);
        }
        break;
      case Bevel.BevelType.BottomLine:
        using (Pen currentPen = this.CreatePen(0))
        {
          this.DrawSegment(currentPen, e.Graphics, 0, this.Height - 2, this.Width, this.Height - 2);
        }
        using (Pen currentPen = this.CreatePen(1))
        {
          this.DrawSegment(currentPen, e.Graphics, 0, this.Height - 1, this.Width, this.Height - 1);
        }
        break;
      case Bevel.BevelType.LeftLine:
        using (Pen currentPen = this.CreatePen(0))
        {
          this.DrawSegment(currentPen, e.Graphics, 0, 0, 0, this.Height);
        }
        using (Pen currentPen = this.CreatePen(1))
        {
          this.DrawSegment(currentPen, e.Graphics, 1, 0, 1, this.Height);
        }
        break;
      case Bevel.BevelType.RightLine:
        using (Pen currentPen = this.CreatePen(0))
        {
          this.DrawSegment(currentPen, e.Graphics, this.Width - 2, 0, this.Width - 2, this.Height);
        }
        using (Pen currentPen = this.CreatePen(1))
        {
          this.DrawSegment(currentPen, e.Graphics, this.Width - 1, 0, this.Width - 1, this.Height);
        }
        break;
      // A spacer is invisible at runtime and shows a dotted outline only in the designer.
      case Bevel.BevelType.Spacer:
        if (this.DesignMode)
        {
          //spacer wird nur im Designmode gezeichnet
          this.DrawDashedBorder(e.Graphics, new System.Drawing.Rectangle(0, 0, this.Width - 1, this.Height - 1));
        }
        break;
    }
  }
  #endregion //Methods

  #region Properties
  [System.ComponentModel.Category("Bevel"),
  System.ComponentModel.Description("How to draw edge")]
  public Bevel.BevelStyle Style
  {
    get
    {
      return this.bevelStyle;
    }
    // Each setter calls Refresh, so the change repaints at once, including in the designer.
    set
    {
      this.bevelStyle = value;
      this.Refresh();
    }
  }
  [System.ComponentModel.Description("Where to draw edge"),
  System.ComponentModel.Category("Bevel")]
  public Bevel.BevelType Placement
  {
    get
    {
      return this.bevelType;
    }
    set
    {
      this.bevelType = value;
      this.Refresh();
    }
  }
  [System.ComponentModel.Category("Bevel"),
  System.ComponentModel.Browsable(true)]
  public System.Drawing.Color HighlightColor
  {
    get
    {
      return this.highlightColor;
    }
    set
    {
      this.highlightColor = value;
      this.Refresh();
    }
  }
  [System.ComponentModel.Category("Bevel"),
  System.ComponentModel.Browsable(true)]
  public System.Drawing.Color ShadowColor
  {
    get
    {
      return this.shadowColor;
    }
    set
    {
      this.shadowColor = value;
      this.Refresh();
    }
  }
  #endregion //Properties
}
#endregion //BevelControl2

#region AgendaListForm3
sealed partial class AgendaListForm3 : BaseDetailForm
{
  /// <summary>
  /// Stays null unless designer code adds components. Dispose checks it for that reason.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  public AgendaListForm3()
  {

    InitializeComponent();
  }
  /// <summary>
  /// Returns false without touching the toolbar or grid if base configuration fails. Otherwise it
  /// relabels the buttons, sets up the two columns, hooks cell drawing and sorts by name.
  /// </summary>
  protected override bool ConfigureGrid()
  {
    bool retValue = false;
    if (!base.ConfigureGrid())
    {
      return retValue;
    }

    this.SaveButton.Visible = false;
    this.SecondActionButton.Visible = false;
    this.FirstActionButton.Text = "Neue Agenda...";
    this.DeleteButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
    // DeleteButton is relabelled here for switching agendas, while DeleteSelected still carries out
    // the deletion.
    this.DeleteButton.Text = "Agenda wechseln...";
    this.groupGridController.SetDefaultColumn(TabColumnNames.DATA_AGENDANAME, "Agenda-Name", true, 300);
    this.groupGridController.SetDefaultColumn(TabColumnNames.DATA_AGENDABESCHREIBUNG, "Beschreibung", true, 150);
    this.groupGridController.Grid_View.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnRowCellCustomDraw);
    this.SetSortColumn(TabColumnNames.DATA_AGENDANAME, DevExpress.Data.ColumnSortOrder.Ascending);
    retValue = true;
    return retValue;
  }
  /// <summary>
  /// Draws the row of the application's current agenda in red. The focused cell is then drawn
  /// white, which overrides the red because it is assigned later.
  /// </summary>
  protected override void OnRowCellCustomDraw(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
  {
    base.OnRowCellCustomDraw(sender, e);
    if ((this.BaseObject as AgendaListModule).BaseApplication.CurrentAgenda != null)
    {
      if ((this.groupGridController.Grid_View.GetRow(e.RowHandle) as Agenda2).ID == (this.BaseObject as AgendaListModule).BaseApplication.CurrentAgenda.ID)
      {
        e.Appearance.ForeColor = Color.Red;
      }
    }
    if (e.RowHandle == this.groupGridController.Grid_View.FocusedRowHandle && e.Column == this.groupGridController.Grid_View.FocusedColumn)
    {
      e.Appearance.ForeColor = Color.White;
    }
  }
  /// <summary>
  /// Opens the edit dialog for a new agenda. The grid is refreshed and the new ID selected only
  /// when Edit returns true, and an info message follows if the module asks for one.
  /// </summary>
  protected override void AddRecord()
  {
    this.Cursor = Cursors.WaitCursor;
    base.AddRecord();
    using (AgendaDatabase npAgenda = new AgendaDatabase((this.BaseObject as AgendaListModule).BaseApplication, false))
    {
      if (npAgenda.Edit())
      {
        RefreshAndSelect(npAgenda.ID);
        if ((this.BaseObject as AgendaListModule).ShowInfoMessageAfterAddNewAgenda)
        {
          (this.BaseObject as AgendaListModule).BaseApplication.ShowMessage(string.Format(TabColumnNames.MSG_AGENDA_NEW, npAgenda.Name));
        }
      }
    }
    this.Cursor = Cursors.Default;
  }
  protected override bool PrepareDelete()
  {
    bool retValue = false;

    // The wait cursor is reset on both paths before returning.
    this.Cursor = Cursors.WaitCursor;

    if (!base.PrepareDelete())
    {
      this.Cursor = Cursors.Default;
      return retValue;
    }

    this.Cursor = Cursors.Default;

    return retValue;
  }
  /// <summary>
  /// Deletes the agendas in itemList one by one after the user confirms twice.
  /// </summary>
  protected override bool DeleteSelected(List<Guid> itemList, out bool showMessageComplete)
  {
    bool retValue = false;
    showMessageComplete = false;


    if (!base.DeleteSelected(itemList, out showMessageComplete))
    {
      return retValue;
    }

    // Two passes, two dialogs. Any answer other than Yes in either one stops the deletion before
    // anything is removed.
    for (int i = 0; i <= 1; i++)
    {
      string textShown = i == 0 ? string.Format("Löschen der Agenda(en): {0}", Environment.NewLine) : string.Format("An aber wirklich die ganze/n Agenda/s (inklusive aller Fenster) löschen: {0}{0}(Abbruch=NEIN」Agenda löschen=JA)", Environment.NewLine);

      if ((this.BaseObject as AgendaListModule).BaseApplication.ShowMessage(textShown, "!!! Warnung !!!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.Yes)
      {
        return retValue;
      }
    }
    bool errorOccured = false;
    string errorMessage = string.Empty;
    foreach (Guid Guid in itemList)
    {
      // The logged-in agenda cannot be deleted. Example: with items [A, Current, B], A is deleted,
      // the loop stops at Current, and B stays.
      if ((this.BaseObject as AgendaListModule).BaseApplication.CurrentAgenda != null && Guid == (this.BaseObject as AgendaListModule).BaseApplication.CurrentAgenda.ID)
      {
        errorOccured = true;
        errorMessage = "Löschen der angemdeldeten Agenda nicht möglich.";

        break;
      }
      else
      {
        using (AgendaDatabase tempAgenda = new AgendaDatabase((this.BaseObject as AgendaListModule).BaseApplication, false))
        {
          // A failed delete stops the loop and reports the database's error message. Agendas
          // deleted earlier stay deleted.
          if (!tempAgenda.Delete(Guid, false))
          {
            errorOccured = true;
            errorMessage = tempAgenda.ErrorMessage;
            break;
          }
        }
      }
      // Reached only after an item was deleted without a break, so showMessageComplete is true
      // once at least one deletion succeeded.
      showMessageComplete = true;
    }
    // A false result means the loop stopped on the current agenda or a failed delete. Those cases
    // show a warning in place of success.
    if (errorOccured)
    {
      (this.BaseObject as AgendaListModule).BaseApplication.ShowWarning(string.Format(TabColumnNames.ERROR_PARAMETER_IS, errorMessage));
    }
    else
    {
      retValue = true;
    }
    return retValue;
  }
  protected override void Dispose(bool disposing)
  {
    if (disposing && groupGridController != null)
    {
      // Removes the cell-draw handler added in ConfigureGrid so the grid view no longer calls into
      // this disposed form.
      groupGridController.Grid_View.CustomDrawCell -= new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnRowCellCustomDraw);
    }

    if (disposing && (this.components != null))
    {
      this.components.Dispose();
    }

    base.Dispose(disposing);
  }
  /// <summary>
  /// Designer layout code. It loads the toolbar image strip and icon from resources and sets the
  /// form's size and name, with layout suspended until the end.
  /// </summary>
  private void InitializeComponent()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgendaListForm3));
    this.contentPanel.SuspendLayout();
    this.SuspendLayout();
    // 
    // toolbarImageList
    // 
    this.toolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolStrip.ImageStream")));
    this.toolbarImageList.Images.SetKeyName(0, "arrow_dwn_blue1.ico");
    this.toolbarImageList.Images.SetKeyName(1, "r3-left-left-1.ico");
    this.toolbarImageList.Images.SetKeyName(2, "bin_blue01.ico");
    this.toolbarImageList.Images.SetKeyName(3, "document_window1_256-IN1.ico");
    this.toolbarImageList.Images.SetKeyName(4, "rotateL.ico");
    this.toolbarImageList.Images.SetKeyName(5, "rotateR.ico");
    this.toolbarImageList.Images.SetKeyName(6, "STOP.ico");
    this.toolbarImageList.Images.SetKeyName(7, "bolt_48.png");
    this.toolbarImageList.Images.SetKeyName(8, "sm_open.ico");
    this.toolbarImageList.Images.SetKeyName(9, "layout-accessories-text-editor-4.ico");
    this.toolbarImageList.Images.SetKeyName(10, "approximity1.ico");
    this.toolbarImageList.Images.SetKeyName(11, "arrow_Up_32x32.ico");
    this.toolbarImageList.Images.SetKeyName(12, "text_indent2.ico");
    this.toolbarImageList.Images.SetKeyName(13, "folder_Sound_Windows32.ico");
    this.toolbarImageList.Images.SetKeyName(14, "document_window1_32-G.ico");
    // 
    // AgendaListForm3
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(1065, 467);
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.Name = "c_frame_Agenda_Chooser";
    this.Text = "c_frame_Agenda_Chooser";
    this.contentPanel.ResumeLayout(false);
    this.contentPanel.PerformLayout();
    this.ResumeLayout(false);

  }
}
#endregion //AgendaListForm3
