/*
 * Provides a record list dialog whose ApplyChanges opens a SheetSelector for choosing a sheet and
 * group, then restricts the bound list to the chosen group. The last confirmed sheet and group ids
 * are kept in fields, so the next call preselects them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace valdatra
{
	internal sealed class GroupSelectForm : RecordListDialog
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Both ids start as Guid.Empty and change only when the selector dialog is confirmed.
		/// </summary>
		private Guid selectedSheetId = new Guid();
		private Guid selectedGroupId = new Guid();

		public GroupSelectForm()
		{
			InitializeComponent();
		}

		protected override void ApplyChanges()
		{
			List<Guid> selection = null;
			Cursor = Cursors.WaitCursor;
			base.ApplyChanges();
			// Expects BaseObject to be a GroupSelector, whose CurrentBaseList and BaseApplication
			// feed the selector.
			SheetSelector selector = new SheetSelector((BaseObject as GroupSelector).CurrentBaseList, (BaseObject as GroupSelector).BaseApplication);
			try
			{
				selector.InfoText = "Vyberte tabulku agendy zdrojových dat, ze které se mají importovat data do zdrojových dat programu";
				selector.SelectSheetCaption = string.Empty;
				selector.SelectCaption = "Skupina zdrojových dat v nastavení importu zdrojových dat";
				selector.SelectedSheetID = selectedSheetId;
				selector.SelectedGroupID = selectedGroupId;
				selector.HideGroup = false;
				if (selector.ShowSelectionDialog() == true)
				{
					// The list given to FillBindList holds exactly one id, the selected group.
					selection = new List<Guid>();
					selection.Add(selector.SelectedGroupID);
					BaseObject.FillBindList(selection);
					selectedSheetId = selector.SelectedSheetID;
					selectedGroupId = selector.SelectedGroupID;
					UpdateButtons();
				}
			}
			finally
			{
				// Disposing in finally releases the selector even when the dialog or the binding
				// throws.
				selector.Dispose();
			}
			Cursor = Cursors.Default;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing == true && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "Omezení záznamů podle vybrané skupiny";
		}
	}
}
