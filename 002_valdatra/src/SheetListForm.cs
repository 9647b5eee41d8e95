/*
 * A modal WinForms dialog that lists sheet rows from a SheetManager in a DevExpress grid, lets the
 * user pick one, and also creates, edits, deletes and reorders sheets. The Load event runs
 * InitializeList, which builds the columns, binds BaseObject.SheetList, wires grid handlers and
 * hides toolbar items according to access rights. Select writes the focused ID into
 * BaseObject.SelectedSheetID and closes with OK, while close returns Cancel. Each successful
 * change reloads the list through BaseObject.LoadSheetList, refocuses a row and sets
 * WasChangeDatabase so the caller can tell that data changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

internal sealed class SheetListForm : Form
{
	public SheetListForm()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Supplies the sheet list, image list and list settings, and receives the chosen sheet ID; it
	/// must be assigned before the form loads because InitializeList reads it unguarded.
	/// </summary>
	public SheetManager BaseObject { get; set; }

	/// <summary>
	/// Builds the columns before binding the data source, so the bound table fills the defined
	/// columns, then focuses the previously selected sheet. Access rules apply only when
	/// HasAccessRights is set: anything below FullAccess hides delete and ordering, ReadOnly also
	/// hides new and edit, and select-read-only mode hides both groups regardless. Always returns
	/// true.
	/// </summary>
	private bool InitializeList()
	{
		this.sheetGrid.AddColumn("NpSheetID");
		GridColumn gridColumn = this.sheetGrid.AddColumn("DBImage", StringResources.hic(-1775763566), true, 16);
		gridColumn.Fixed = FixedStyle.Left;
		gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		gridColumn.OptionsColumn.AllowFocus = false;
		gridColumn.OptionsColumn.AllowSize = false;
		this.sheetGrid.GridView.FocusedColumn = this.sheetGrid.AddColumn("NpSheetNo", "図番", true, 150);
		this.sheetGrid.AddColumn("NpSheetName", "図面名称", true, 50);
		this.sheetGrid.GridView.OptionsView.ColumnAutoWidth = true;
		this.sheetGrid.GridView.OptionsCustomization.AllowSort = false;
		this.sheetGrid.GridControl.DataSource = this.BaseObject.SheetList;
		this.sheetGrid.AddSelectionChangedHandler(new EventHandler(this.SheetGrid_ListChanged));
		this.sheetGrid.AddDoubleClickHandler(new EventHandler(this.SheetGrid_RowDoubleClick));
		this.sheetGrid.GridView.CustomDrawCell += this.SheetGrid_CustomDrawCell;
		// Focusing happens after the data source is assigned, since the row must exist in the view
		// to be found.
		this.sheetGrid.FocusRow(this.BaseObject.SelectedSheetID);
		if (this.BaseObject.CurrentBaseList.HasAccessRights)
		{
			if (this.BaseObject.CurrentBaseList.ListObjectAccessRights != valdatra.AccessRightsEnum.FullAccess)
			{
				this.ApplyAccessRights(true, false);
				if (this.BaseObject.CurrentBaseList.ListObjectAccessRights == valdatra.AccessRightsEnum.ReadOnly)
				{
					this.ApplyAccessRights(true, true);
				}
			}
		}
		if (this.BaseObject.CurrentBaseList.ShowFormAsSelectReadOnly)
		{
			this.ApplyAccessRights(true, true);
		}
		// Runs after binding so the buttons reflect the loaded row count.
		this.UpdateButtonStates();
		return true;
	}

	/// <summary>
	/// Only hides items and never shows them again, so calls accumulate; for example (true, false)
	/// followed by (true, true) leaves both groups hidden.
	/// </summary>
	protected void ApplyAccessRights(bool hideDelete, bool ishideMenu)
	{
		if (hideDelete)
		{
			this.deleteButton.Visible = false;
			this.orderLabel.Visible = false;
			this.moveDownButton.Visible = false;
			this.moveUpButton.Visible = false;
			this.orderSeparator.Visible = false;
		}
		if (ishideMenu)
		{
			this.newButton.Visible = false;
			this.editButton.Visible = false;
			this.menuSeparator.Visible = false;
		}
	}

	/// <summary>
	/// The DBImage cell value is an int index into SheetImageList; the image is drawn at the cell's
	/// top-left corner and Handled is set so the grid skips its default drawing of the number.
	/// </summary>
	private void SheetGrid_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
	{
		if (e.Column.FieldName == "DBImage")
		{
			int imageIndex = (int)this.sheetGrid.GridView.GetRowCellValue(e.RowHandle, this.sheetGrid.GridView.Columns[e.Column.FieldName]);
			Point location = e.Bounds.Location;
			this.BaseObject.SheetImageList.Draw(e.Graphics, location, imageIndex);
			e.Handled = true;
		}
	}

	private void SheetGrid_ListChanged(object obj, EventArgs e)
	{
		this.UpdateButtonStates();
	}

	private void SheetGrid_RowDoubleClick(object obj, EventArgs e)
	{
		this.selectButton.PerformClick();
	}

	/// <summary>
	/// Copies the focused row's ID into BaseObject; always returns true, so ConfirmSelection always
	/// closes with OK.
	/// </summary>
	private bool StoreSelectedSheet()
	{
		this.BaseObject.SelectedSheetID = this.sheetGrid.GetFocusedId();
		return true;
	}

	/// <summary>
	/// With zero rows, edit, delete and both move buttons are disabled; select and new stay
	/// enabled.
	/// </summary>
	private void UpdateButtonStates()
	{
		bool enabled = this.sheetGrid.GridView.RowCount > 0;
		this.editButton.Enabled = enabled;
		this.deleteButton.Enabled = enabled;
		this.moveUpButton.Enabled = enabled;
		this.moveDownButton.Enabled = enabled;
	}

	private void SheetListForm_Load(object obj, EventArgs e)
	{
		bool flag = this.InitializeList();
	}

	private void SheetListForm_Shown(object obj, EventArgs e)
	{
		Application.DoEvents();
	}

	private void CloseButton_Click(object obj, EventArgs e)
	{
		this.CancelSelection();
	}

	private void CancelSelection()
	{
		this.DialogResult = DialogResult.Cancel;
	}

	private void SelectButton_Click(object obj, EventArgs e)
	{
		this.ConfirmSelection();
	}

	private void ConfirmSelection()
	{
		if (this.StoreSelectedSheet())
		{
			this.DialogResult = DialogResult.OK;
		}
	}

	private void MoveUpButton_Click(object obj, EventArgs e)
	{
		this.MoveUp();
	}

	private void MoveUp()
	{
		this.MoveSheet(true);
	}

	/// <summary>
	/// Any entry in SheetIDsFilter blocks the calling operation: an error naming the operation is
	/// shown and true is returned.
	/// </summary>
	private bool IsRestrictedByFilter(string name)
	{
		if (this.BaseObject.CurrentBaseList.SheetIDsFilter.Count > 0)
		{
			this.BaseObject.BaseApplication.ShowErrorMessage(string.Format("{0} の用途で登録されている為、削除できません。", name));
			return true;
		}
		return false;
	}

	/// <summary>
	/// isck true moves the focused row up, false moves it down; nothing happens in search mode,
	/// under a sheet filter, or at the first or last row. Both rows swap their NpSheetNo values:
	/// moving up a row numbered 4 above which sits row 3 gives num = -1, so the focused sheet gets
	/// 3 and its neighbour 4. WasChangeDatabase is set after the swap attempt whether or not it
	/// succeeded.
	/// </summary>
	private void MoveSheet(bool isck)
	{
		if (this.sheetGrid.SearchIsActive)
		{
			this.BaseObject.BaseApplication.ShowInfoMessage("検索モードではできません");
			return;
		}
		if (this.IsRestrictedByFilter("選択"))
		{
			return;
		}
		if (isck && this.sheetGrid.GridView.FocusedRowHandle == 0)
		{
			return;
		}
		if (!isck && this.sheetGrid.GridView.FocusedRowHandle == this.sheetGrid.GridView.RowCount - 1)
		{
			return;
		}
		DataRow focusedRow = this.sheetGrid.GetFocusedDataRow();
		int num = isck ? -1 : 1;
		// The neighbour is read by row handle plus or minus one, so order follows the grid's
		// visible rows.
		DataRow dataRow = this.sheetGrid.GridView.GetDataRow(this.sheetGrid.GridView.FocusedRowHandle + num);
		Guid guid = (Guid)focusedRow["NpSheetID"];
		int num2 = (int)focusedRow["NpSheetNo"] + num;
		Guid guid2 = (Guid)dataRow["NpSheetID"];
		int num3 = (int)dataRow["NpSheetNo"] + num * -1;
		base.Cursor = Cursors.WaitCursor;
		if (this.BaseObject.SwapSheetPositions(guid, num2, guid2, num3))
		{
			this.ReloadAndFocus(guid);
		}
		else
		{
			this.BaseObject.BaseApplication.ShowErrorMessage(this.BaseObject.ErrorMessage);
		}
		this.BaseObject.WasChangeDatabase = true;
		base.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Reloads the list held by BaseObject, which is the grid's data source, then focuses the row
	/// with the given ID.
	/// </summary>
	private void ReloadAndFocus(Guid targetSheetID)
	{
		this.BaseObject.LoadSheetList();
		this.sheetGrid.FocusRow(targetSheetID);
	}

	private void MoveDownButton_Click(object obj, EventArgs e)
	{
		this.MoveDown();
	}

	private void MoveDown()
	{
		this.MoveSheet(false);
	}

	private void NewButton_Click(object obj, EventArgs e)
	{
		this.CreateSheet();
	}

	/// <summary>
	/// Configures an AgendaGroup with the list location, sheet table and group table; Edit is
	/// called without an ID here, while EditSelectedSheet passes the focused ID. On success the
	/// returned Id is focused after the reload.
	/// </summary>
	private void CreateSheet()
	{
		if (this.IsRestrictedByFilter("複写"))
		{
			return;
		}
		base.Cursor = Cursors.WaitCursor;
		using (AgendaGroup saTableControl_ = new AgendaGroup(this.BaseObject.BaseApplication, this.BaseObject.SheetImageList))
		{
			saTableControl_.ObjectLocation = this.BaseObject.CurrentBaseList.ListObjectLocation;
			saTableControl_.ObjectName = this.BaseObject.CurrentBaseList.SheetTableName;
			saTableControl_.GroupTableName = this.BaseObject.CurrentBaseList.GroupTableName;
			if (saTableControl_.Edit())
			{
				this.ReloadAndFocus(saTableControl_.Id);
				this.BaseObject.WasChangeDatabase = true;
			}
		}
		base.Cursor = Cursors.Default;
	}

	private void EditButton_Click(object obj, EventArgs e)
	{
		this.EditSelectedSheet();
	}

	private void EditSelectedSheet()
	{
		if (this.IsRestrictedByFilter("複写"))
		{
			return;
		}
		base.Cursor = Cursors.WaitCursor;
		using (AgendaGroup saTableControl_ = new AgendaGroup(this.BaseObject.BaseApplication, this.BaseObject.SheetImageList))
		{
			saTableControl_.ObjectLocation = this.BaseObject.CurrentBaseList.ListObjectLocation;
			saTableControl_.ObjectName = this.BaseObject.CurrentBaseList.SheetTableName;
			saTableControl_.GroupTableName = this.BaseObject.CurrentBaseList.GroupTableName;
			if (saTableControl_.Edit(this.sheetGrid.GetFocusedId()))
			{
				this.ReloadAndFocus(saTableControl_.Id);
				this.BaseObject.WasChangeDatabase = true;
			}
		}
		base.Cursor = Cursors.Default;
	}

	private void DeleteButton_Click(object obj, EventArgs e)
	{
		this.DeleteSelectedSheet();
	}

	/// <summary>
	/// Steps run in a fixed order: filter check, row-count check, confirmation, removal of linked
	/// grid records, a check for remaining references, deletion of each group item, deletion of the
	/// sheet row, then renumbering. Each failing step hides the progress window and returns,
	/// leaving earlier steps already applied.
	/// </summary>
	private void DeleteSelectedSheet()
	{
		if (this.IsRestrictedByFilter("削除"))
		{
			return;
		}
		// With fewer than two sheet rows, deletion is refused, so the last sheet cannot be
		// removed.
		if (this.BaseObject.CountSheetRows() < 2)
		{
			this.BaseObject.BaseApplication.ShowErrorMessage("削除できません\n図面情報がありません。");
			return;
		}
		Guid guid = this.sheetGrid.GetFocusedId();
		string text = this.sheetGrid.GetFocusedDataRow()["NpSheetNo"].ToString();
		Guid guid2 = this.sheetGrid.GetFocusedId();
		// Placeholder {1} receives two line breaks and {0} the sheet number text; only a Yes
		// answer continues.
		if (this.BaseObject.BaseApplication.ShowMessage(string.Format("{1}選択図面\"{0}\"から登録されている図面情報番を削除します。" + Environment.NewLine + Environment.NewLine + "この操作元には戻せません。" + Environment.NewLine + Environment.NewLine + "よろしいですか。", Environment.NewLine + Environment.NewLine, text), "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
		{
			return;
		}
		this.BaseObject.BaseApplication.ShowProgressWindow("削除確認", false);
		// Linked grid records are removed first; if that fails nothing else is deleted.
		List<Guid> list = this.BaseObject.CurrentBaseList.QueryListIds(false, guid, true, false, true);
		bool flag;
		if (!this.BaseObject.DeleteGridListRecords(list, out flag))
		{
			this.BaseObject.BaseApplication.HideProgressWindow();
			return;
		}
		// A second query with different flags; any IDs it still returns mean other records depend
		// on the sheet, and deletion stops.
		list = this.BaseObject.CurrentBaseList.QueryListIds(false, guid, false, false, false);
		if (list.Count > 0)
		{
			this.BaseObject.BaseApplication.HideProgressWindow();
			this.BaseObject.BaseApplication.ShowErrorMessage("選択用途に関係する図面情報に登録されていますので削除できません。");
			return;
		}
		// Each group item of the sheet is deleted through its own AgendaSheet against
		// GroupTableName; the first failure stops the loop and shows that object's error.
		list = this.BaseObject.CurrentBaseList.GetGroupItemIds(guid);
		foreach (Guid guid3 in list)
		{
			using (AgendaSheet saDac = new AgendaSheet(this.BaseObject.BaseApplication))
			{
				saDac.ObjectLocation = this.BaseObject.CurrentBaseList.ListObjectLocation;
				saDac.ObjectName = this.BaseObject.CurrentBaseList.GroupTableName;
				if (!saDac.Delete(guid3, true))
				{
					this.BaseObject.BaseApplication.HideProgressWindow();
					this.BaseObject.BaseApplication.ShowErrorMessage(string.Format("スケッチ情報から除去に失敗しました。\r\r{0}", saDac.ErrorMessage));
					return;
				}
			}
		}
		using (AgendaGroup saTableControl_ = new AgendaGroup(this.BaseObject.BaseApplication, this.BaseObject.SheetImageList))
		{
			saTableControl_.ObjectLocation = this.BaseObject.CurrentBaseList.ListObjectLocation;
			saTableControl_.ObjectName = this.BaseObject.CurrentBaseList.SheetTableName;
			saTableControl_.GroupTableName = this.BaseObject.CurrentBaseList.GroupTableName;
			if (!saTableControl_.Delete(guid, true))
			{
				this.BaseObject.BaseApplication.HideProgressWindow();
				this.BaseObject.BaseApplication.ShowErrorMessage(string.Format("除去に失敗しました。\r\r{0}", saTableControl_.ErrorMessage));
				return;
			}
		}
		// A renumbering failure only reports BaseObject.ErrorMessage; the reload and the change
		// flag still follow.
		if (!this.BaseObject.RenumberSheetRows())
		{
			this.BaseObject.BaseApplication.ShowErrorMessage(this.BaseObject.ErrorMessage);
		}
		this.ReloadAndFocus(guid2);
		this.BaseObject.BaseApplication.HideProgressWindow();
		this.BaseObject.WasChangeDatabase = true;
	}

	/// <summary>
	/// KeyPreview is set in InitializeComponent, so the form sees keys first; Enter and Escape go
	/// through PerformClick so they follow exactly the same path as the select and close buttons.
	/// </summary>
	private void SheetListForm_KeyPress(object obj, KeyPressEventArgs e)
	{
		if (e.KeyChar == '\r')
		{
			this.selectButton.PerformClick();
		}
		if (e.KeyChar == '\u001b')
		{
			this.closeButton.PerformClick();
		}
	}

	/// <summary>
	/// Detaches every handler attached in InitializeList and InitializeComponent before disposing
	/// the components container and the base form.
	/// </summary>
	protected override void Dispose(bool disposeManagedResources)
	{
		if (disposeManagedResources)
		{
			if (this.sheetGrid != null)
			{
				this.sheetGrid.RemoveSelectionChangedHandler(new EventHandler(this.SheetGrid_ListChanged));
			}
			if (this.sheetGrid != null)
			{
				this.sheetGrid.RemoveDoubleClickHandler(new EventHandler(this.SheetGrid_RowDoubleClick));
			}
			if (this.sheetGrid != null)
			{
				this.sheetGrid.GridView.CustomDrawCell -= this.SheetGrid_CustomDrawCell;
			}
			if (this.selectButton != null)
			{
				this.selectButton.Click -= this.SelectButton_Click;
			}
			if (this.closeButton != null)
			{
				this.closeButton.Click -= this.CloseButton_Click;
			}
			if (this.newButton != null)
			{
				this.newButton.Click -= this.NewButton_Click;
			}
			if (this.editButton != null)
			{
				this.editButton.Click -= this.EditButton_Click;
			}
			if (this.deleteButton != null)
			{
				this.deleteButton.Click -= this.DeleteButton_Click;
			}
			if (this.moveUpButton != null)
			{
				this.moveUpButton.Click -= this.MoveUpButton_Click;
			}
			if (this.moveDownButton != null)
			{
				this.moveDownButton.Click -= this.MoveDownButton_Click;
			}
			if (this != null)
			{
				base.Load -= this.SheetListForm_Load;
			}
			if (this != null)
			{
				base.Shown -= this.SheetListForm_Shown;
			}
			if (this != null)
			{
				base.KeyPress -= this.SheetListForm_KeyPress;
			}
		}
		if (disposeManagedResources && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposeManagedResources);
	}

	/// <summary>
	/// Creates and lays out the toolbar and grid; the toolbar item order sets their display order,
	/// and the separators and order label are the items ApplyAccessRights hides together with their
	/// buttons.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(SheetListForm));
		this.toolStrip = new ToolStrip();
		this.selectButton = new ToolStripButton();
		this.closeButton = new ToolStripButton();
		this.menuSeparator = new ToolStripSeparator();
		this.newButton = new ToolStripButton();
		this.editButton = new ToolStripButton();
		this.deleteButton = new ToolStripButton();
		this.orderSeparator = new ToolStripSeparator();
		this.orderLabel = new ToolStripLabel();
		this.moveUpButton = new ToolStripButton();
		this.moveDownButton = new ToolStripButton();
		this.gridPanel = new Panel();
		this.sheetGrid = new AddressGrid();
		this.toolStrip.SuspendLayout();
		this.gridPanel.SuspendLayout();
		base.SuspendLayout();
		this.toolStrip.Items.AddRange(new ToolStripItem[]
		{
			this.selectButton,
			this.closeButton,
			this.menuSeparator,
			this.newButton,
			this.editButton,
			this.deleteButton,
			this.orderSeparator,
			this.orderLabel,
			this.moveUpButton,
			this.moveDownButton
		});
		this.toolStrip.Location = new Point(0, 0);
		this.toolStrip.Name = "toolStrip1";
		this.toolStrip.Size = new Size(577, 25);
		this.toolStrip.TabIndex = 0;
		this.toolStrip.Text = "toolStrip1";
		this.selectButton.Image = (Image)resources.GetObject("_Image");
		this.selectButton.ImageTransparentColor = Color.Magenta;
		this.selectButton.Name = "このシートで作業する";
		this.selectButton.Size = new Size(43, 22);
		this.selectButton.Text = "選択";
		this.selectButton.Click += this.SelectButton_Click;
		this.closeButton.Image = (Image)resources.GetObject("_Image1");
		this.closeButton.ImageTransparentColor = Color.Magenta;
		this.closeButton.Name = "取消";
		this.closeButton.Size = new Size(62, 22);
		this.closeButton.Text = "終了(&X)";
		this.closeButton.Click += this.CloseButton_Click;
		this.menuSeparator.Name = "Toolstripseparator1";
		this.menuSeparator.Size = new Size(6, 25);
		this.newButton.Image = (Image)resources.GetObject("_Image2");
		this.newButton.ImageTransparentColor = Color.Magenta;
		this.newButton.Name = "新規登録";
		this.newButton.Size = new Size(105, 22);
		this.newButton.Text = "新規登録(&N)";
		this.newButton.Click += this.NewButton_Click;
		this.editButton.Image = ImageResources.GetBitmapResource19();
		this.editButton.ImageTransparentColor = Color.Magenta;
		this.editButton.Name = "toolbtnUpdate";
		this.editButton.Size = new Size(63, 22);
		this.editButton.Text = "変更(&E)";
		this.editButton.Click += this.EditButton_Click;
		this.deleteButton.Image = (Image)resources.GetObject("_Image3");
		this.deleteButton.ImageTransparentColor = Color.Magenta;
		this.deleteButton.Name = "toolbtnCopy";
		this.deleteButton.Size = new Size(76, 22);
		this.deleteButton.Text = "削除(&D)";
		this.deleteButton.Click += this.DeleteButton_Click;
		this.orderSeparator.Name = "ToolStripSeparator1";
		this.orderSeparator.Size = new Size(6, 25);
		this.orderLabel.Name = "ToolStripLabel1";
		this.orderLabel.Size = new Size(41, 22);
		this.orderLabel.Text = "Order:";
		this.moveUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.moveUpButton.Image = (Image)resources.GetObject("_Image4");
		this.moveUpButton.ImageTransparentColor = Color.Magenta;
		this.moveUpButton.Name = "BtnSozimae";
		this.moveUpButton.Size = new Size(23, 22);
		this.moveUpButton.Text = "↑";
		this.moveUpButton.Click += this.MoveUpButton_Click;
		this.moveDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.moveDownButton.Image = (Image)resources.GetObject("_Image5");
		this.moveDownButton.ImageTransparentColor = Color.Magenta;
		this.moveDownButton.Name = "BtnSozilater";
		this.moveDownButton.Size = new Size(23, 22);
		this.moveDownButton.Text = "↓";
		this.moveDownButton.Click += this.MoveDownButton_Click;
		this.gridPanel.Controls.Add(this.sheetGrid);
		this.gridPanel.Dock = DockStyle.Fill;
		this.gridPanel.Location = new Point(0, 25);
		this.gridPanel.Name = "pnldb";
		this.gridPanel.Size = new Size(577, 415);
		this.gridPanel.TabIndex = 1;
		this.sheetGrid.AllowMultiSelect = true;
		this.sheetGrid.AllowSearch = true;
		this.sheetGrid.Dock = DockStyle.Fill;
		this.sheetGrid.FullSearch = true;
		this.sheetGrid.Location = new Point(0, 0);
		this.sheetGrid.Name = "dbListCTRL1";
		this.sheetGrid.SearchColumnTextWidth = 174;
		this.sheetGrid.SelectionBackColor = Color.LightGray;
		this.sheetGrid.SelectionFocusedBackColor = Color.Silver;
		this.sheetGrid.ServerMode = false;
		this.sheetGrid.Size = new Size(577, 415);
		this.sheetGrid.TabIndex = 0;
		this.sheetGrid.VisibleSearchCloseText = true;
		this.sheetGrid.VisibleSearchColumnCaption = true;
		base.AutoScaleDimensions = new SizeF(7f, 15f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(577, 440);
		base.Controls.Add(this.gridPanel);
		base.Controls.Add(this.toolStrip);
		base.Font = new Font("ＭＳ Ｐゴシック", 9f);
		base.Icon = (Icon)resources.GetObject("$Icon");
		base.KeyPreview = true;
		base.MinimizeBox = false;
		base.Name = "SheetListForm";
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = "図面情報番の選択        ";
		base.Load += this.SheetListForm_Load;
		base.Shown += this.SheetListForm_Shown;
		base.KeyPress += this.SheetListForm_KeyPress;
		this.toolStrip.ResumeLayout(false);
		this.toolStrip.PerformLayout();
		this.gridPanel.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	private IContainer components;
	private ToolStrip toolStrip;
	private ToolStripButton selectButton;
	private ToolStripButton closeButton;
	private Panel gridPanel;
	private ToolStripSeparator menuSeparator;
	private ToolStripButton newButton;
	private ToolStripButton editButton;
	private ToolStripButton deleteButton;
	private ToolStripSeparator orderSeparator;
	private ToolStripLabel orderLabel;
	private ToolStripButton moveUpButton;
	private ToolStripButton moveDownButton;
	/// <summary>
	/// Wraps the grid control and view; focusing, search state and focused-row lookups used
	/// throughout the form go through it.
	/// </summary>
	private AddressGrid sheetGrid;
}
