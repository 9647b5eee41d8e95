/*
 * Lets the user pick rows from the AgendaPicker held in BaseObject and writes their Guid IDs back
 * into its SelectedIds. LoadFromObject builds the columns, binds BindList, hooks the grid events
 * and restores any earlier selection. SaveToObject replaces SelectedIds from the grid. Selection
 * and row changes refresh the button and footer, and a double-click saves through the save button.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;

namespace valdatra {
	internal sealed partial class SelectionEditorForm : BaseEditForm {
		public SelectionEditorForm() {
			InitializeComponent();
		}

		protected override void LoadFromObject() {
			base.LoadFromObject();
			pnlInfo.Visible = !string.IsNullOrEmpty((BaseObject as AgendaPicker).InfoText);
			lbInfo.Text = (BaseObject as AgendaPicker).InfoText;
			slGridLookUpEdit.AddColumn(StringResources.hic(-1775815155));
			slGridLookUpEdit.AllowMultiSelect = (BaseObject as AgendaPicker).AllowMultiSelect;
			// GridColumnForShow is split on '|', so "A|B" passes A and B as the first two
			// AddColumn arguments; a value without '|' throws IndexOutOfRangeException.
			slGridLookUpEdit.AddColumn((BaseObject as AgendaPicker).GridColumnForShow.Split(new char[] { '|' })[0], (BaseObject as AgendaPicker).GridColumnForShow.Split(new char[] { '|' })[1], true, 100);
			slGridLookUpEdit.GridView.OptionsView.ColumnAutoWidth = true;
			slGridLookUpEdit.AddSelectionChangedHandler(new EventHandler(OnGridSelectionChanged));
			slGridLookUpEdit.AddDoubleClickHandler(new EventHandler(OnGridDoubleClick));
			slGridLookUpEdit.AddRowsChangedHandler(new EventHandler(OnGridRowsChanged));
			slGridLookUpEdit.GridControl.DataSource = (BaseObject as AgendaPicker).BindList;
			// In multi-select mode every row whose ID is in SelectedIds is selected, which needs
			// BindList.DataSource to be a DataTable. In single mode only the first ID's row is
			// focused.
			if ((BaseObject as AgendaPicker).SelectedIds.Count > 0) {
				if ((BaseObject as AgendaPicker).AllowMultiSelect) {
					foreach (DataRow r in ((BaseObject as AgendaPicker).BindList.DataSource as DataTable).Rows)
						if ((BaseObject as AgendaPicker).SelectedIds.Contains((Guid)r[StringResources.hic(-1775816048)]))
							slGridLookUpEdit.SelectRow((Guid)r[StringResources.hic(-1775816048)], (object)r);
				} else
					slGridLookUpEdit.FocusRow((BaseObject as AgendaPicker).SelectedIds[0]);
			}
			RegisterControls(Controls);
			DoNotUseSaveQuestionDialogBeforeClose = true;
		}

		protected override bool SaveToObject() {
			bool result = false;
			// SelectedIds is cleared first, so it holds only this save's rows. With nothing
			// selected, the focused row's ID is stored instead.
			if (base.SaveToObject()) {
				(BaseObject as AgendaPicker).SelectedIds.Clear();
				if (slGridLookUpEdit.SelectedCount > 0) {
					foreach (DataRow r in slGridLookUpEdit.SelectedDataRows)
						(BaseObject as AgendaPicker).SelectedIds.Add((Guid)r[StringResources.hic(-1775816048)]);
				} else
					(BaseObject as AgendaPicker).SelectedIds.Add((Guid)slGridLookUpEdit.GetFocusedDataRow()[StringResources.hic(-1775816048)]);
				result = true;
			}
			return result;
		}

		protected void OnGridSelectionChanged(object sender, EventArgs e) {
			UpdateControlStates();
		}

		protected void OnGridRowsChanged(object sender, EventArgs e) {
			UpdateControlStates();
		}

		protected void OnGridDoubleClick(object sender, EventArgs e) {
			SaveButton.PerformClick();
		}

		protected override void UpdateControlStates() {
			// Saving needs at least one visible row, which gives the focused-row fallback in
			// SaveToObject a row to read.
			SaveButton.Enabled = slGridLookUpEdit.GridView.RowCount > 0;
			pnlFooter.Visible = (BaseObject as AgendaPicker).AllowMultiSelect;
			lbSelectedRows.Text = string.Format(StringResources.hic(-1775770084), slGridLookUpEdit.SelectedCount.ToString());
		}

		private void PartnerForm_Shown(object sender, EventArgs e) {
			try {
				slGridLookUpEdit.Select();
			} catch { }
		}

		private void lbMakeDefault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			MakeDefaultSelection();
		}

		private void MakeDefaultSelection() {
			slGridLookUpEdit.ClearSelection();
			try {
				slGridLookUpEdit.Select();
			} catch { }
		}
	}
}
