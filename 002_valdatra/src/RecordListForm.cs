/*
 * Browse form listing bank account records in a grid, with add, edit, copy and delete actions.
 * ConfigureGrid defines the columns and the initial sort once the base setup succeeds. Each record
 * action first calls the base implementation, then works through a BankAccount created from the
 * application of the AgendaList bound as BaseObject. After a successful edit or copy, the grid
 * refreshes onto the affected record's Id.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using valdatra;

internal sealed class RecordListForm : BaseDetailForm
{
	private System.ComponentModel.IContainer components = null;

	#region Constructor

	public RecordListForm()
	{
		InitializeComponent();
	}

	#endregion

	#region implementace abstraktních metod

	/// <summary>
	/// Implementace definice sloupců a pohledu
	/// </summary>
	protected override bool ConfigureGrid()
	{
		bool nResult = false;

		// If the base setup fails, no columns are added and false is returned.
		if (!base.ConfigureGrid())
		{
			return nResult;
		}

		//nastavení základních vlastností
		FirstActionButton.Text = StringResources.GetString(-1775780792);
		SaveButton.Text = StringResources.GetString(-1775780845);

		//definice používaných sloupců 
		groupGridController.AddObjecColumn(StringResources.GetString(-1775815170), StringResources.GetString(-1775780588), true, 300);
		groupGridController.AddObjecColumn(StringResources.GetString(-1775781266), StringResources.GetString(-1775780378), true, 200);
		groupGridController.AddObjecColumn(StringResources.GetString(-1775781282), StringResources.GetString(-1775780622), true, 80); 
		// The last two columns pass false as the third argument, unlike the first three.
		groupGridController.AddObjecColumn(StringResources.GetString(-1775781311), StringResources.GetString(-1775781311), false, 200);
		groupGridController.AddObjecColumn(StringResources.GetString(-1775781324), StringResources.GetString(-1775781324), false, 150);

		// The initial sort uses the same field as the first column, ascending.
		SetSortColumn(StringResources.GetString(-1775815170), ColumnSortOrder.Ascending);

		nResult = true;
		return nResult;
	}

	/// <summary>
	/// Implementace události přidání kartoteky
	/// </summary>
	protected override void AddRecord()
	{
		// The wait cursor stays on through the edit and is reset to default afterward.
		Cursor = Cursors.WaitCursor;
		base.AddRecord();

		using (var objItem = new BankAccount((BaseObject as AgendaList).BaseApplication))
		{
			// RefreshAndSelect runs only when Edit returns true; otherwise the grid is left as it
			// was.
			if (objItem.Edit())
			{
				RefreshAndSelect(objItem.Id);
			}
		}

		Cursor = Cursors.Default;
	}

	protected override void EditRecord()
	{
		Cursor = Cursors.WaitCursor;
		base.EditRecord();

		using (var objItem = new BankAccount((BaseObject as AgendaList).BaseApplication))
		{
			// Passing the selected grid Id makes Edit work on that existing record rather than a
			// new one.
			if (objItem.Edit(BaseObject.GetMainGridSelectedId()))
			{
				RefreshAndSelect(objItem.Id);
			}
		}

		Cursor = Cursors.Default;
	}

	protected override void CopyRecord()
	{
		Cursor = Cursors.WaitCursor;
		base.CopyRecord();

		using (var objItem = new BankAccount((BaseObject as AgendaList).BaseApplication))
		{
			// Create opens a copy of the selected record, and the browse refreshes onto the
			// copy's Id.
			if (objItem.Create(BaseObject.GetMainGridSelectedId()))
			{
				RefreshAndSelect(objItem.Id);
			}
		}

		Cursor = Cursors.Default;
	}

	protected override bool PrepareDelete()
	{
		var nResult = false;

		Cursor = Cursors.WaitCursor;

		if (!base.PrepareDelete())
		{
			// The cursor is restored here because the base check failed and no delete will follow.
			Cursor = Cursors.Default;
			return nResult;
		}

		return nResult;
	}

	/// <summary>
	/// Deletes each Id in list order with a fresh BankAccount, stops at the first refusal, shows
	/// that ErrorMessage and returns false. RefreshAfter turns true once any Id is deleted. For
	/// example, with ids A, B and C and B refused, A is deleted, RefreshAfter is true, C is never
	/// tried and the result is false.
	/// </summary>
	protected override bool DeleteSelected(List<Guid> lstIds, out bool RefreshAfter)
	{
		var nResult = false;
		RefreshAfter = false;

		if (!base.DeleteSelected(lstIds, out RefreshAfter))
		{
			return nResult;
		}

		var bDeny = false;
		var strDenyMess = string.Empty;
		foreach (var guidItem in lstIds)
		{
			using (var objItem = new BankAccount((BaseObject as AgendaList).BaseApplication))
				if (!objItem.Delete(guidItem, false))
				{
					bDeny = true;
					strDenyMess = objItem.ErrorMessage;
					break;
				}

			RefreshAfter = true;
		}

		if (bDeny)
		{
			(BaseObject as AgendaList).BaseApplication.ShowErrorMessage(string.Format(StringResources.GetString(-1775798614), strDenyMess));
		}
		else
		{
			nResult = true;
		}

		return nResult;
	}

	/// <summary>
	/// Disposes designer components before the base form disposes itself.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	#endregion

	/// <summary>
	/// Designer layout: assigns the toolbar images and their keys 0 through 14, the client size,
	/// the icon, and the form name and caption, all read from resources.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordListForm));
		this.contentPanel.SuspendLayout();
		this.SuspendLayout();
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
		// RecordListForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1065, 467);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(-1775815097))));
		this.Name = StringResources.GetString(-1775780638);
		this.Text = StringResources.GetString(-1775780638);
		this.contentPanel.ResumeLayout(false);
		this.contentPanel.PerformLayout();
		this.ResumeLayout(false);
	}
}
