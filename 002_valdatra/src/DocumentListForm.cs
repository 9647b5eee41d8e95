/*
 * Lists "pripojenydokument" records in the agenda for selection, with multiselect and global find
 * on and filters off. Open shows the list in a modal ItemValidationForm and reports whether the
 * user confirmed.
 */
using System.Windows.Forms;
using valdatra;

internal sealed class DocumentListForm : ObjectListForm
{
	public DocumentListForm(MainApplication application)
	{
		BaseApplication = application;
		ListObjectName = "pripojenydokument"; 
		ListObjectLocation = DBObjectLocationEnum.Agenda;
		PersistentObjectType = typeof(AddressTemplate);
		SupportGroupsAndSheets = false;
		AllowLegenda = false;
		AllowFilter = false;
		AllowGlobalFind = true;
		AllowMultiselect = true;

		ModuleCaption = "Připojené dokumenty";
		HasAccessRights = false;
	}

	public bool SelectDocument()
	{
		return Open(null);
	}

	public override bool Open(Control contextControl)
	{
		if (!base.Open(contextControl)) return false;
		parentForm = new ItemValidationForm();
		// True only when the dialog closes with OK.
		return ShowObjectForm(parentForm as ItemValidationForm, contextControl, this) == DialogResult.OK;
	}

	protected override void SetupPredefinedPreFilters()
	{
		base.SetupPredefinedPreFilters();
		// Cleared after the base call, so no predefined real-time filter from the base class
		// applies to this list.
		RealTimeFilterExpressionList.Clear();
	}

	protected override void LoadGlobalFindFields()
	{
		base.LoadGlobalFindFields();
	}

	protected override void Dispose(bool viewDesignMode)
	{
		// The form is disposed only when the flag is true, and it is nulled so a second call does
		// not dispose it again.
		if (viewDesignMode && parentForm != null)
		{
			parentForm.Dispose();
			parentForm = null;
		}
		base.Dispose(viewDesignMode);            
	}
}
