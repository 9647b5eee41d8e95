/*
 * Configures a list form over agenda-located records, then shows it as a RecordListForm that
 * reports success only when closed with OK. Open runs the base checks first and stops on failure.
 * PickDefault opens the list with no owner control. The created form is kept in parentForm so
 * Dispose can release it.
 */
#region #using Directives
using System.Windows.Forms;
#endregion

internal sealed class AgendaList: ObjectListForm
{
    public AgendaList( MainApplication app ): base()
    {
        this.BaseApplication = app;


        // Captions come from string resources by numeric key, and global find, multiselect and
        // access rights are on while groups, legend and filter are off.
        this.ListObjectName        = StringResources.hic(-1775781320 );
        this.ListObjectLocation    = valdatra.DBObjectLocationEnum.Agenda;
        this.PersistentObjectType  = typeof( BankAccount2 );
        this.SupportGroupsAndSheets= false;
        this.AllowLegenda          = false;
        this.AllowFilter           = false;
        this.AllowGlobalFind       = true;
        this.AllowMultiselect      = true;
        this.ModuleCaption         = StringResources.hic(-1775780739);
        this.HasAccessRights       = true;
    }

    #region Public Functions

    public bool PickDefault()
    {
        // A null owner shows the list without a parent control, and the result is true only if the
        // list closes with OK.
        return this.Open( null );
    }

    #endregion

    #region Protected Functions

    public override bool Open( Control owner )
    {
        if ( ! base.Open( owner ) )
            return false;

        // Stored in a field rather than a local so Dispose can release the form later.
        parentForm = new RecordListForm();
        return ShowObjectForm( parentForm as RecordListForm, owner, this ) == DialogResult.OK;
    }

    /// <summary>
    /// Vymazani globalniho filtru modulu
    /// </summary>
    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();

        // Vysypu realtime filtry u aktualniho objektu
        this.RealTimeFilterExpressionList.Clear();
    }

    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }

    protected override void Dispose( bool disposing )
    {
        // The form is released only on explicit disposal, and the base cleanup runs on both the
        // dispose and finalizer paths.
        if (disposing && parentForm != null )
        {
            parentForm.Dispose();
            parentForm = null;
        }
        base.Dispose(disposing);
    }
    #endregion

}
