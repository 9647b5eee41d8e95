/*
 * Sets up a list of Offer records in the Agenda location, with filtering, global find,
 * multiselect, groups and sheets, legend, user locks and comments, and limits rows to the current
 * user's accessible creator IDs when that list is non-empty. Open runs the base open, then creates
 * an OfferListForm2 and shows it, returning true only when it closes with DialogResult.OK. A
 * non-empty AnotherVariantFilter_ID, set before the prefilters are built, makes
 * SetupPredefinedPreFilters add one real-time filter tied to that ID. Dispose releases the form
 * that Open created.
 */
#region Using directives
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using valdatra;
#endregion

internal sealed class AgendaListModule3 : ObjectListForm
{
	System.Guid m_AnotherVariantFilter_ID = System.Guid.Empty;
	public delegate void OpenModuleHandler(ProgramModuleEnum _ProgramModule);
	private OpenModuleHandler m_OpenModule;

	public AgendaListModule3(MainApplication _BaseApplication)
	{
		BaseApplication = _BaseApplication;

		ListObjectName = "frmgofec01";
		ListObjectLocation = DBObjectLocationEnum.Agenda;

		PersistentObjectType = typeof(Offer);

		SupportGroupsAndSheets = true;

		//podpora pro tlačítko s legendou
		AllowLegenda = true;

		AllowFilter = true;
		Filter = new ReportFilter(BaseApplication, "");

		AllowGlobalFind = true;
		AllowMultiselect = true;

		ModuleCaption = "Nabídky";

		//nastaveni prav uzivatelu
		HasAccessRights = true;

		//nepodporujeme rozepsane detaily - nejsou
		SupportDetails = false;

		SupportsUserLocks = true;
		SupportKomentare = true;
		KomentarCaptionPrefix = "Nabídka";
		KomentarCaptionFieldName = "Ocislcpl";

		// The ID list goes verbatim inside In (...), so it must already be valid there; null or
		// empty adds no restriction.
		if (!String.IsNullOrEmpty(BaseApplication.CurrentUser.AccessibleCreateUserIDs_Nabidka))
		{
			PreFilterExpressionList.Add(string.Format("ocskzalo In ({0})", BaseApplication.CurrentUser.AccessibleCreateUserIDs_Nabidka));
		}
	}

	public Guid AnotherVariantFilter_ID
	{
		get { return m_AnotherVariantFilter_ID; }
		set { m_AnotherVariantFilter_ID = value; }
	}

	public OpenModuleHandler OpenModule
	{
		get { return m_OpenModule; }
		set { m_OpenModule = value; }
	}

	public bool ShowSelectionDialog()
	{
		// Null means no sender control.
		return Open(null);
	}

	public override bool Open(Control _SenderControl)
	{
		if (!base.Open(_SenderControl))
		{
			return false;
		}

		parentForm = new OfferListForm2();
		// The form is kept in parentForm so that Dispose can release it.
		return ShowObjectForm((BaseDetailForm)parentForm, _SenderControl, this) == DialogResult.OK;
	}

	protected override void SetupPredefinedPreFilters()
	{
		base.SetupPredefinedPreFilters();

		// Cleared on every setup, so with Guid.Empty no real-time filter remains.
		RealTimeFilterExpressionList.Clear();
		if (AnotherVariantFilter_ID != System.Guid.Empty)
		{
			// The ID fills both placeholders, and And binds tighter than Or.
			RealTimeFilterExpressionList.Add(string.Format("GCRECORD IS NULL AND (PARENTVARIANT Is Null And OrdersX Is Null Or ID = IIF(PARENTVARIANT = '{0}', '{0}', OrdersX))", AnotherVariantFilter_ID.ToString()));
		}
	}

	protected override void LoadGlobalFindFields()
	{
		base.LoadGlobalFindFields();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (parentForm != null))
		{
			parentForm.Dispose();
			parentForm = null;
		}
		base.Dispose(disposing);
	}
}
