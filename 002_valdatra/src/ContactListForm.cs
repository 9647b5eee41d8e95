/*
 * List form of contact records in a grid. ConfigureGrid hides the two action buttons, renames
 * SaveButton, inserts an extra toolbar button right after it, adds a menu item that opens the
 * Adresar module, defines the columns and sorts by name. Both the extra button and EditRecord open
 * an AddressRecord for the selected row through one shared method, with or without the contact
 * preselected. DeleteSelected removes contacts one by one through AddressRecord.RemoveContact and
 * stops at the first failure. Dispose removes the two Click handlers that ConfigureGrid adds.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ContactListForm : BaseDetailForm
{
	private IContainer components;

	private ToolStripButton toolStripOpenHistoryDocument = new ToolStripButton();

	private ToolStripMenuItem toolStripOpenAdresar = new ToolStripMenuItem();

	public ContactListForm()
	{
		this.InitializeComponent();
	}

	protected override bool ConfigureGrid()
	{
		bool flag = false;

		if (!base.ConfigureGrid())
		{
			return flag;
		}

		this.FirstActionButton.Visible = false;
		this.SecondActionButton.Visible = false;
		this.SaveButton.Text = "Zobr";
		this.toolStripOpenHistoryDocument.Text = "OtHist";
		this.toolStripOpenHistoryDocument.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
		this.toolStripOpenHistoryDocument.AutoToolTip = false;
		this.toolStripOpenHistoryDocument.Image = ImageResources.GetBitmapResource14();
		// This button and EditRecord end in the same method; the button passes false, so no
		// contact is preselected.
		this.toolStripOpenHistoryDocument.Click += new EventHandler(this.mnuAdresArKontakty_Click);
		// If SaveButton is not in the strip, IndexOf returns -1 and the button goes to position 0.
		this.SecondaryToolStrip.Items.Insert(this.SecondaryToolStrip.Items.IndexOf(this.SaveButton) + 1, this.toolStripOpenHistoryDocument);
		this.toolStripOpenAdresar.Text = "Adr&esář";
		this.toolStripOpenAdresar.Click += new EventHandler(this.toolStripOpenAdresar_Click);
		this.FilterDropDownButton.DropDown.Items.Add(this.toolStripOpenAdresar);
		// The menu item stays hidden unless the module allows opening other modules.
		this.toolStripOpenAdresar.Visible = (BaseObject as AgendaModule).CanUseOpenModule;
		this.groupGridController.AddColumn("jRe_Jmeno", "Jméno a příjmení", true, 150);
		this.groupGridController.AddColumn("Function", "Funkce", true, 150);
		this.groupGridController.AddColumn("XtraNoteID", "ID poznámky", true, 80);
		// For these columns the field name and caption are the same resource string.
		this.groupGridController.AddColumn(StringResources.hic(-1775802349), StringResources.hic(-1775802349), true, 150);
		this.groupGridController.AddColumn("DateModified", "Datum Zm.", true, 150);
		this.groupGridController.AddColumn(StringResources.hic(-1775819471), StringResources.hic(-1775819471), true, 150);
		this.groupGridController.AddColumn("UserCreatedid", "Uživatel id", true, 150);
		this.groupGridController.AddColumn(StringResources.hic(-1775819266), StringResources.hic(-1775819266), true, 120);
		this.groupGridController.AddColumn(StringResources.hic(-1775802321), StringResources.hic(-1775802321), true, 120);
		this.SetSortColumn("jRe_Jmeno", ColumnSortOrder.Ascending);
		return true;
	}

	protected override void UpdateMenuState()
	{
		base.UpdateMenuState();
		// Mirrors SaveButton so both buttons are enabled only in the same state.
		this.toolStripOpenHistoryDocument.Enabled = this.SaveButton.Enabled;
	}

	private void mnuAdresArKontakty_Click(object sender, EventArgs e)
	{
		this.mnuAdresArKontakty_Click(false);
	}

	protected override void EditRecord()
	{
		this.mnuAdresArKontakty_Click(true);
	}

	/// <summary>
	/// Maps the selected contact id through GetLookupId to the id passed to AddressRecord.Edit;
	/// with openKontakt true the record also opens directly on that contact. The grid is refreshed
	/// and the contact reselected only when Edit returns true.
	/// </summary>
	private void mnuAdresArKontakty_Click(bool openKontakt)
	{
		this.Cursor = Cursors.WaitCursor;
		base.EditRecord();
		Guid iDOtevriKontakt = BaseObject.GetMainGridSelectedId();
		Guid iDUzivatel = (BaseObject as AgendaModule).GetLookupId(iDOtevriKontakt);
		using (AddressRecord addressRecord = new AddressRecord((BaseObject as AgendaModule).BaseApplication))
		{
			if (openKontakt)
			{
				addressRecord.SelfOpenKontaktMode = true;
				addressRecord.SelfOpenKontakt_ID = iDOtevriKontakt;
			}
			if (addressRecord.Edit(iDUzivatel))
			{
				this.RefreshAndSelect(iDOtevriKontakt);
			}
		}
		this.Cursor = Cursors.Default;
	}

	private void toolStripOpenAdresar_Click(object sender, EventArgs e)
	{
		(BaseObject as AgendaModule).OpenModule.Invoke(valdatra.ProgramModuleEnum.Adresar);
	}

	/// <summary>
	/// Both paths restore the default cursor and return false, whatever base.PrepareDelete returns.
	/// </summary>
	protected override bool PrepareDelete()
	{
		bool flag = false;
		this.Cursor = Cursors.WaitCursor;
		if (!base.PrepareDelete())
		{
			this.Cursor = Cursors.Default;
			return flag;
		}
		this.Cursor = Cursors.Default;
		return flag;
	}

	/// <summary>
	/// Each id is mapped with GetLookupId and removed through its own AddressRecord.
	/// updateDataNeeded turns true after the first success. With ids A, B, C and B failing, A stays
	/// removed, C is never tried, the error from B is shown and false is returned.
	/// </summary>
	protected override bool DeleteSelected(List<Guid> iDSmazat, out bool updateDataNeeded)
	{
		bool flag = false;
		updateDataNeeded = false;
		if (!base.DeleteSelected(iDSmazat, out updateDataNeeded))
		{
			return flag;
		}
		bool failed = false;
		string errorMessage = string.Empty;
		foreach (Guid current in iDSmazat)
		{
			Guid iDUzivatel = (BaseObject as AgendaModule).GetLookupId(current);
			using (AddressRecord addressRecord = new AddressRecord((BaseObject as AgendaModule).BaseApplication))
			{
				if (!addressRecord.RemoveContact(iDUzivatel, current, false))
				{
					failed = true;
					errorMessage = addressRecord.ErrorMessage;
					break;
				}
			}
			updateDataNeeded = true;
		}
		if (failed)
		{
			(BaseObject as AgendaModule).BaseApplication.ShowErrorMessage(String.Format(StringResources.hic(-1775798614), errorMessage));
		}
		else
		{
			flag = true;
		}
		return flag;
	}

	/// <summary>
	/// Detaches the handlers attached in ConfigureGrid before the base form is disposed.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.toolStripOpenHistoryDocument != null)
			{
				this.toolStripOpenHistoryDocument.Click -= new EventHandler(this.mnuAdresArKontakty_Click);
			}
			if (this.toolStripOpenAdresar != null)
			{
				this.toolStripOpenAdresar.Click -= new EventHandler(this.toolStripOpenAdresar_Click);
			}
		}
		// Runs after the handlers are detached and before the base form is disposed.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Text = "Seznam historie zpráv";
	}
}
