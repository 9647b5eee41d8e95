/*
 * Shows a read-only, multi-select list of PriceHistory records from the Agenda location, limited
 * by a pre-filter built from the GUID given to the constructor, and hosts it in a PriceListForm2.
 * The constructor fixes the list behaviour and filters. Open runs the base open first, then
 * creates the host form and reports whether it closed with OK. Dispose releases that host form.
 */
using System;
using System.Windows.Forms;
using valdatra;

sealed class AgendaPickerForm : ObjectListForm
{
    #region Tvorba a rušení objektu ("Constructor & Dispose")

    ///Create and set Common properties
    public AgendaPickerForm(MainApplication AApplication, Guid AFa32)
    {
        BaseApplication = AApplication;

        // Set defaults
        ListObjectName = StringResources.hic(-1775890295);
        ListObjectLocation = DBObjectLocationEnum.Agenda;
        PersistentObjectType = typeof(PriceHistory);
        SupportGroupsAndSheets = false;
        AllowLegenda = false;
        AllowFilter = false;
        AllowGlobalFind = true;
        AllowMultiselect = true;
        ModuleCaption = StringResources.hic(-1775889631);
        HasAccessRights = false;
        SupportDetails = false;
        ForceShowDetailMode = false;
        ShowFormAsSelectReadOnly = true;
        HideOKButton = true;
        // The GUID's string form is inserted into a format resource to make the pre-filter
        // expression added at construction.
        PreFilterExpressionList.Add(string.Format(StringResources.hic(-1775808281), AFa32.ToString()));
    }

    #endregion

    #region Public

    public bool ShowWithoutOwner()
    {
        return Open(null);
    }

    public override bool Open(Control AMdiParent)
    {
        // If the base open fails, no host form is created and false is returned.
        if (!base.Open(AMdiParent)) return false;
        parentForm = new PriceListForm2();

        return ShowObjectForm(parentForm as PriceListForm2, AMdiParent, this) == DialogResult.OK;

    }
    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // Real-time filter expressions are cleared after the base setup runs, so only the
        // pre-filter from the constructor stays.
        RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }

    protected override void Dispose(bool disposing)
    {
        // parentForm is set only in Open, so it is null here if the form was never opened.
        if (disposing && parentForm != null)
        {
            parentForm.Dispose();
            parentForm = null;
        }
        base.Dispose(disposing);
    }

    #endregion
}
