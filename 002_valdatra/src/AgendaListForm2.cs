// Ignore Spelling: valdatra rs

using System;

/// <summary>
/// Configures an agenda list of ImportFieldKey objects under the name "ciselniky" and shows it
/// inside a PrintableListForm. Open reports whether the user closed that form with OK. The
/// constructor fixes the list options: no groups, legend or filter, but global find and multiselect
/// are on. Dispose releases the hosting form that Open built.
/// </summary>
internal sealed class AgendaListForm2 : ObjectListForm
{
    #region **** default ****

    public AgendaListForm2(MainApplication appl)
       : base()
    {
        base.BaseApplication = appl;
        this.ListObjectName = "ciselniky";
        this.ListObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        this.PersistentObjectType = typeof(ImportFieldKey);
        this.SupportGroupsAndSheets = false;
        this.AllowLegenda = false;
        this.AllowFilter = false;
        this.AllowGlobalFind = true;
        this.AllowMultiselect = true;
        this.ModuleCaption = Program.ciselnikEditorModuleCaption;
        this.HasAccessRights = true;
    }

    #endregion default

    #region **** specifics ****

    #region **** codde-protected ****

    /// <summary>
    /// Opens the list without a parent control, so it takes the same path as Open.
    /// </summary>
    public Boolean RunFilterDialog()
    {
        return this.Open(null);
    }

    public override Boolean Open(System.Windows.Forms.Control parentControl)
    {
        if (!base.Open(parentControl)) { return false; }

        // The hosting form is kept in parentForm so that Dispose can release it.
        this.parentForm = new PrintableListForm();
        System.Windows.Forms.DialogResult dialogResult = this.ShowObjectForm(this.parentForm as PrintableListForm, parentControl, this);
        return dialogResult == System.Windows.Forms.DialogResult.OK;
    }

    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // Removes whatever real-time filters the base set up, so the list starts unfiltered.
        this.RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }

    protected override void Dispose(Boolean disposing)
    {
        if (disposing)
        {
            if (this.parentForm != null)
            {
                this.parentForm.Dispose();
                this.parentForm = null;
            }
        }
        base.Dispose(disposing);
    }

    #endregion code-protected

    #endregion specifics
}
