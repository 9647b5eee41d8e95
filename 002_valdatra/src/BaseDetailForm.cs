/*
 * A Windows Forms detail window, implementing IDetailView, that declares the controls for a
 * header, group and sheet panels with their grids, several tool strips, a search bar, and message
 * and image panels, plus two timers. What it does depends on the object assigned to BaseObject.
 * The settings name is built from that object's ListObjectName, and Dispose reads its
 * SupportGroupsAndSheets flag to decide whether to detach the sheet handlers. Teardown runs in a
 * fixed order: event handlers are detached first, then the component container is disposed, and
 * then the base Form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Text;
using System.Drawing.Imaging;
using System.Data;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Calendar;
using DevExpress.Utils.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.Data.Utils;
using PluginContracts;
using FlexCel.Core;
using FlexCel.Pdf;
using FlexCel.Report;

internal partial class BaseDetailForm: Form, IDetailView
{
	protected bool IsReadOnly;
	protected bool IsDirty;
	protected bool IsLoading;
	protected System.Windows.Forms.CheckBox SelectionCheckBox;
	/// <summary>
	/// Container disposed at the end of Dispose(true); the null check there allows it to stay
	/// unset.
	/// </summary>
	private IContainer components;
	private System.Windows.Forms.Panel headerPanel;
	private System.Windows.Forms.Panel groupPanel;
	private System.Windows.Forms.Panel sheetPanel;
	private System.Windows.Forms.Panel captionPanel;
	private System.Windows.Forms.Label captionLabel;
	private System.Windows.Forms.Panel sheetSelectorPanel;
	private System.Windows.Forms.Button sheetButton;
	private GuidTabControl sheetTabControl;
	protected ToolStrip MainToolStrip;
	protected ToolStrip SecondaryToolStrip;
	private System.Windows.Forms.Panel gridsPanel;
	private System.Windows.Forms.Splitter groupSplitter;
	private System.Windows.Forms.Splitter summarySplitter;
	private System.Windows.Forms.Timer refreshTimer;
	private System.Windows.Forms.Panel toolbarPanel;
	protected ToolStripDropDownButton MenuDropDownButton;
	protected ToolStripMenuItem ExportMenuItem;
	protected ToolStripMenuItem PrintMenuItem;
	protected ToolStripMenuItem SettingsMenuItem;
	protected ToolStripButton FirstActionButton;
	protected ToolStripButton SecondActionButton;
	protected ToolStripButton ThirdActionButton;
	protected ToolStripButton RefreshButton;
	protected ToolStripButton CloseButton;
	protected ToolStripButton SaveButton;
	protected ToolStripButton DeleteButton;
	protected ToolStripButton CopyButton;
	private System.Windows.Forms.PictureBox logoPictureBox;
	protected ToolStripButton PasteButton;
	private System.Windows.Forms.Panel logoPanel;
	protected ToolStripButton UndoButton;
	private ToolStrip searchToolStrip;
	private ToolStripLabel searchLabel;
	private ToolStripTextBox searchTextBox;
	private ToolStripButton searchButton;
	private ToolStripButton clearSearchButton;
	private ToolStripSeparator searchSeparator;
	protected ToolStripMenuItem ViewMenuItem;
	protected ToolStripButton ExportButton;
	protected ToolStripSeparator FirstSeparator;
	private ToolStripSeparator secondSeparator;
	private ToolStripSeparator thirdSeparator;
	/// <summary>
	/// The two grid wrappers take focus-change and double-click handlers through their own
	/// Add/Remove methods, while their GridControl and GridView events are used directly.
	/// </summary>
	protected AddressGrid sheetGridController;
	protected AddressGrid groupGridController;
	private System.Windows.Forms.ImageList imageList;
	protected System.Windows.Forms.Panel contentPanel;
	protected ToolStripDropDownButton FilterDropDownButton;
	protected ToolStripMenuItem FilterAllMenuItem;
	protected ToolStripMenuItem FilterNoneMenuItem;
	protected ToolStripDropDownButton GroupDropDownButton;
	private ToolStripLabel groupLabel;
	private ToolStripButton groupSettingsButton;
	protected System.Windows.Forms.Panel summaryPanel;
	protected ToolStripButton SummaryButton;
	private ToolStripMenuItem columnsShowAllMenuItem;
	private ToolStripMenuItem columnsResetMenuItem;
	protected ToolStripMenuItem ColumnsMenuItem;
	private System.Windows.Forms.Panel messagePanel;
	private System.Windows.Forms.TextBox messageTextBox;
	private System.Windows.Forms.Panel messageButtonPanel;
	private System.Windows.Forms.Button messageCloseButton;
	private System.Windows.Forms.Label messageLabel;
	private ContextMenuStrip gridContextMenu;
	protected System.Windows.Forms.Panel imagePanel;
	private System.Windows.Forms.PictureBox imagePictureBox;
	private System.Windows.Forms.Label imageCaptionLabel;
	private System.Windows.Forms.Label imageInfoLabel;
	private System.Windows.Forms.PictureBox imageIconPictureBox;
	private System.Windows.Forms.Label imageNoteLabel;
	protected System.Windows.Forms.ImageList toolbarImageList;
	protected ToolStripButton RecalcButton;
	protected ToolStrip tertiaryToolStrip;
	protected ToolStripButton ExpandButton;
	private ToolStripLabel tertiaryLabel;
	protected System.Windows.Forms.TabControl mainTabControl;
	private System.Windows.Forms.Timer delayTimer;
	private System.Windows.Forms.Panel layoutPanel;
	private TableLayoutPanel layoutTable;
	/// <summary>
	/// Null until BaseObject is assigned; ObjectNameForUserSettings and Dispose(true) both
	/// dereference it, so it must be set before either runs.
	/// </summary>
	private ObjectListForm baseObject;
	/// <summary>
	/// Starts false and is exposed through IsFormModal with no side effects on assignment.
	/// </summary>
	private bool isFormModal = false;
	private bool doNotSetWindowState = false;
	/// <summary>
	/// Three bulk-move kinds, named by what is moved and where to.
	/// </summary>
	protected enum MoveMassChangeExecutionEnum
	{
		MoveRecordsToGroup,
		MoveRecordsToSheet,
		MoveGroupsToSheet
	}

	/// <summary>
	/// Builds the controls through InitializeComponent; baseObject is still null afterwards, so
	/// callers set BaseObject next.
	/// </summary>
	public BaseDetailForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Plain field access with no null check and no change notification; assigning a new object
	/// does not rebuild or rebind any controls.
	/// </summary>
	public ObjectListForm BaseObject
	{
		get
		{
			return baseObject;
		}
		set
		{
			baseObject = value;
		}
	}

	public bool IsFormModal
	{
		get
		{
			return isFormModal;
		}
		set
		{
			isFormModal = value;
		}
	}

	/// <summary>
	/// Starts false; a plain flag with no side effects when written.
	/// </summary>
	public bool DoNotSetWindowState
	{
		get
		{
			return doNotSetWindowState;
		}
		set
		{
			doNotSetWindowState = value;
		}
	}

	/// <summary>
	/// Recomputed on every read: BaseObject.ListObjectName is passed as the single argument to a
	/// format string taken from StringResources, and the call throws if BaseObject is null.
	/// </summary>
	public string ObjectNameForUserSettings
	{
		get
		{
			return string.Format(StringResources.GetString(-1775764306), BaseObject.ListObjectName);
		}
	}

	/// <summary>
	/// Removing a handler compares the delegate's target and method, so a newly created delegate
	/// matches the one added earlier, and removing a handler that was never added does nothing;
	/// each removal below is therefore harmless even when that handler was not wired.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// Parent is null when the form was never placed in a container; the SizeChanged
			// subscription lives on the parent, so without this removal the parent would keep this
			// form reachable.
			if (Parent != null)
			{
				Parent.SizeChanged -= new EventHandler(Parent_SizeChanged);
			}
			if (SelectionCheckBox != null)
			{
				SelectionCheckBox.CheckedChanged -= new EventHandler(SelectionCheckBox_CheckedChanged);
			}
			if (RefreshButton != null)
			{
				RefreshButton.Click -= new EventHandler(RefreshButton_Click);
			}
			// Sheet focus and row handlers are detached only when the base object supports groups
			// and sheets; this reads BaseObject, so disposing with it unset throws here.
			if (BaseObject.SupportGroupsAndSheets)
			{
				if (sheetTabControl != null)
				{
					sheetTabControl.GotFocus -= new EventHandler(sheetTabControl_GotFocus);
				}
				if (sheetButton != null)
				{
					sheetButton.GotFocus -= new EventHandler(sheetButton_GotFocus);
				}
				if (sheetGridController != null)
				{
					sheetGridController.RemoveFocusedRowChangedHandler(new System.EventHandler(sheetGridController_FocusedRowChanged));
				}
			}
			if (groupGridController != null)
			{
				groupGridController.RemoveFocusedRowChangedHandler(new System.EventHandler(groupGridController_FocusedRowChanged));
			}
			if (groupGridController != null)
			{
                // The group grid's MouseMove and popup-menu events are taken off the DevExpress
                // control and view directly, not through the wrapper's Remove methods.
                groupGridController.GridControl.MouseMove -= new System.Windows.Forms.MouseEventHandler(groupGridControl_MouseMove);
			}
			if (groupGridController != null)
			{
				groupGridController.GridView.PopupMenuShowing -= new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(groupGridView_PopupMenuShowing);
			}
			if (sheetGridController != null)
			{
				sheetGridController.RemoveDoubleClickHandler(new System.EventHandler(sheetGridController_DoubleClick));
			}
			if (MenuDropDownButton != null)
			{
				MenuDropDownButton.MouseUp -= new MouseEventHandler(MenuDropDownButton_MouseUp);
			}
			if (ExportMenuItem != null)
			{
				ExportMenuItem.Click -= new EventHandler(ExportMenuItem_Click);
			}
			if (PrintMenuItem != null)
			{
				PrintMenuItem.Click -= new System.EventHandler(PrintMenuItem_Click);
			}
			if (SettingsMenuItem != null)
			{
				SettingsMenuItem.Click -= new EventHandler(SettingsMenuItem_Click);
			}
			if (ViewMenuItem != null)
			{
				ViewMenuItem.Click -= new EventHandler(ViewMenuItem_Click);
			}
			// The sheet tab and button click handlers are removed whatever SupportGroupsAndSheets
			// says, unlike the focus handlers above.
			if (sheetTabControl != null)
			{
				sheetTabControl.SelectedIndexChanged -= new EventHandler(sheetTabControl_SelectedIndexChanged);
			}
			if (sheetButton != null)
			{
				sheetButton.Click -= new EventHandler(sheetButton_Click);
			}
			if (groupGridController != null)
			{
				groupGridController.RemoveDoubleClickHandler(new System.EventHandler(groupGridController_DoubleClick));
			}
			// Search box key and text handlers are detached together with the search and clear
			// buttons, so no search fires while the form is being torn down.
			if (searchTextBox != null)
			{
				searchTextBox.KeyDown -= new KeyEventHandler(searchTextBox_KeyDown);
			}
			if (searchTextBox != null)
			{
				searchTextBox.TextChanged -= new EventHandler(searchTextBox_TextChanged);
			}
			if (searchButton != null)
			{
				searchButton.Click -= new EventHandler(searchButton_Click);
			}
			if (clearSearchButton != null)
			{
				clearSearchButton.Click -= new EventHandler(clearSearchButton_Click);
			}
			if (ThirdActionButton != null)
			{
				ThirdActionButton.Click -= new EventHandler(ThirdActionButton_Click);
			}
			if (RefreshButton != null)
			{
				RefreshButton.Click -= new EventHandler(RefreshButton_Click);
			}
			if (FirstActionButton != null)
			{
				FirstActionButton.Click -= new EventHandler(FirstActionButton_Click);
			}
			if (SaveButton != null)
			{
				SaveButton.Click -= new EventHandler(SaveButton_Click);
			}
			if (SecondActionButton != null)
			{
				SecondActionButton.Click -= new EventHandler(SecondActionButton_Click);
			}
			if (DeleteButton != null)
			{
				DeleteButton.Click -= new EventHandler(DeleteButton_Click);
			}
			if (GroupDropDownButton != null)
			{
				GroupDropDownButton.Click -= new EventHandler(GroupDropDownButton_Click);
			}
			if (GroupDropDownButton != null)
			{
				GroupDropDownButton.MouseUp -= new MouseEventHandler(GroupDropDownButton_MouseUp);
			}
			if (ColumnsMenuItem != null)
			{
				ColumnsMenuItem.Click -= new EventHandler(ColumnsMenuItem_Click);
			}
			if (CopyButton != null)
			{
				CopyButton.Click -= new EventHandler(CopyButton_Click);
			}
			if (PasteButton != null)
			{
				PasteButton.Click -= new EventHandler(PasteButton_Click);
			}
			if (UndoButton != null)
			{
				UndoButton.Click -= new EventHandler(UndoButton_Click);
			}
			if (CloseButton != null)
			{
				CloseButton.Click -= new EventHandler(CloseButton_Click);
			}
			if (SummaryButton != null)
			{
				SummaryButton.Click -= new EventHandler(SummaryButton_Click);
			}
			if (FilterDropDownButton != null)
			{
				FilterDropDownButton.MouseUp -= new MouseEventHandler(FilterDropDownButton_MouseUp);
			}
			if (FilterAllMenuItem != null)
			{
				FilterAllMenuItem.Click -= new EventHandler(FilterAllMenuItem_Click);
			}
			if (FilterNoneMenuItem != null)
			{
				FilterNoneMenuItem.Click -= new EventHandler(FilterNoneMenuItem_Click);
			}
			if (columnsShowAllMenuItem != null)
			{
				columnsShowAllMenuItem.Click -= new EventHandler(columnsShowAllMenuItem_Click);
			}
			if (columnsResetMenuItem != null)
			{
				columnsResetMenuItem.Click -= new EventHandler(columnsResetMenuItem_Click);
			}
			if (ExportButton != null)
			{
				ExportButton.Click -= new EventHandler(ExportButton_Click);
			}
			if (groupSettingsButton != null)
			{
				groupSettingsButton.Click -= new EventHandler(groupSettingsButton_Click);
			}
			// Both timers lose their Tick handlers here, before the container that may own them is
			// disposed.
			if (refreshTimer != null)
			{
				refreshTimer.Tick -= new EventHandler(refreshTimer_Tick);
			}
			if (delayTimer != null)
			{
				delayTimer.Tick -= new EventHandler(delayTimer_Tick);
			}
			if (messageCloseButton != null)
			{
				messageCloseButton.Click -= new EventHandler(messageCloseButton_Click);
			}
			if (RecalcButton != null)
			{
				RecalcButton.Click -= new EventHandler(RecalcButton_Click);
			}
			if (ExpandButton != null)
			{
				ExpandButton.Click -= new EventHandler(ExpandButton_Click);
			}
			if (mainTabControl != null)
			{
				mainTabControl.Selected -= new TabControlEventHandler(mainTabControl_Selected);
			}
			// The form's own FormClosed, Load, Shown and KeyDown handlers come off last, after
			// every child-control handler.
			if (this != null)
			{
				FormClosed -= new FormClosedEventHandler(BaseDetailForm_FormClosed);
			}
			if (this != null)
			{
				Load -= new EventHandler(BaseDetailForm_Load);
			}
			if (this != null)
			{
				Shown -= new EventHandler(BaseDetailForm_Shown);
			}
			if (this != null)
			{
				KeyDown -= new KeyEventHandler(BaseDetailForm_KeyDown);
			}
		}
		// The component container is disposed only on the explicit path; when disposing is false,
		// only base.Dispose(false) runs.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		// The base Form is called last, so its child controls still exist while the handlers above
		// are detached.
		base.Dispose(disposing);
	}
}
