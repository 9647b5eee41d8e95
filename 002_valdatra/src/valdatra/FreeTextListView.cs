/*
 * Sets up a list form over CodeListItem objects and shows it as a selection dialog. The list has
 * global find and multiselect, but no groups, sheets, legend or filter.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace valdatra {
	internal sealed class FreeTextListView : ObjectListForm {
		public FreeTextListView(MainApplication application) {
			BaseApplication = application;
			ListObjectName = StringResources.hic(-1775806981);
			ListObjectLocation = DBObjectLocationEnum.Agenda;
			PersistentObjectType = typeof(CodeListItem);
			SupportGroupsAndSheets = false;
			AllowLegenda = false;
			AllowFilter = false;
			AllowGlobalFind = true;
			AllowMultiselect = true;
			ModuleCaption = StringResources.hic(-1775811032);
			HasAccessRights = true;
		}

		public bool RunSelectionDialog() {
			return this.Open(null);
		}

		public override bool Open(Control parent) {
			if (!base.Open(parent))
				return false;

			// The dialog host is kept in parentForm so that Dispose can release it. The call
			// returns true only when the dialog closes with OK, and returns false at once if the
			// base Open fails.
			parentForm = new DataTransferForm();
			return ShowObjectForm(parentForm as DataTransferForm, parent, this) == DialogResult.OK;
		}

		protected override void SetupPredefinedPreFilters() {
			base.SetupPredefinedPreFilters();
			RealTimeFilterExpressionList.Clear();
		}

		protected override void LoadGlobalFindFields() {
			base.LoadGlobalFindFields();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && parentForm != null) {
				parentForm.Dispose();
				parentForm = null;
			}
			base.Dispose(disposing);
		}
	}
}
