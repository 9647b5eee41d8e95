using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using valdatra;

/// <summary>
/// Seznam šablon poptávek zobrazovaný ve formuláři seznamu.
/// </summary>
sealed class ContactListObject : ObjectListForm
{
    #region METODY SPRAVCE FORMULARE 

    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="application">Navazujìcí prvek aplikace.</param>
    public ContactListObject(MainApplication application)
    {
        this.BaseApplication = application;
        this.ListObjectName = StringResources.GetString(-1775901856);
        this.ListObjectLocation = DBObjectLocationEnum.Agenda;
        // Items of the list are persisted as InquiryTemplate, whatever the class name suggests.
        this.PersistentObjectType = typeof(InquiryTemplate);
        this.SupportGroupsAndSheets = false; // Podpora pøístupových prvkù.  
        this.AllowLegenda = false;
        this.AllowFilter = false;           // Podpora filtru položek seznamu.
        this.AllowGlobalFind = true;        // Oprávnèní vyhledávat v rámci celého seznamu bez ohledu na nastavený filtr.
        this.AllowMultiselect = true;       // Povolit možnost vybrat více položek seznamu (CTRL+MYŠ, SHIFT+MYŠ).
        this.ModuleCaption = StringResources.GetString(-1776133915);
        this.HasAccessRights = false;
    }

    /// <summary>
    /// Metoda, která zajišuje zobrazení seznamu v podobì formuláøe.
    /// </summary>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    public bool ShowFilter2()
    {
        // A null sender means the list form is shown without an owning control.
        return this.Open(null);
    }
    /// <summary>
    /// Metoda, která zajišuje zobrazení seznamu v podobì formuláøe.
    /// </summary>
    /// <param name="sender">Výstupní formuláš.</param>
    /// <returns>Návratová hodnota funkce. <b>True</b> úspìch, jinak <b>false</b>.</returns>
    public override bool Open(Control sender)
    {
        if (!base.Open(sender))
        {
            return false;
        }
        // A new form is created on every call. ReleaseResources disposes only the one held in
        // parentForm at that time.
        parentForm = new GroupListForm();
        // Returns true only when the form is closed with OK.
        return (this.ShowObjectForm(parentForm as BaseDetailForm, sender, this) == DialogResult.OK);
    }

    /// <summary>
    /// Metoda, která zajišuje inicializaci filtru položek seznamu.
    /// </summary>
    protected override void SetupPredefinedPreFilters()
    {
        base.SetupPredefinedPreFilters();
        // Clearing after the base call drops any real-time filter expressions the base added,
        // which matches AllowFilter being false.
        this.RealTimeFilterExpressionList.Clear();
    }

    /// <summary>
    /// Metoda, která zajišuje inicializaci polí pro globální vyhledávání.
    /// </summary>
    protected override void LoadGlobalFindFields()
    {
        base.LoadGlobalFindFields();
    }

    /// <summary>
    /// Metoda, která zajišuje uvolování všech pòužívaných prostøedkù.
    /// </summary>
    /// <param name="disposing">Příznak, zda má být objekt <b>Disposed</b>.</param>
    protected override void Dispose(bool disposing)
    {
        // The form is disposed and the field is cleared, so a second release does not dispose it
        // again.
        if (disposing && parentForm != null)
        {
            parentForm.Dispose();
            parentForm = null;
        }
        base.Dispose(disposing);
    }
    #endregion
}
