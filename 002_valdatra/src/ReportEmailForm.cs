/*
 * Defines three pieces: an XPO-persisted record with a Guid key and a name, a disposable holder of
 * mail-related settings, and a detail form. The form shows a grid sorted by Nazev and sends add,
 * edit, copy and delete through RoundingCard objects. Each card is built from the BaseApplication
 * of the form's AgendaListObject. After a card reports success, the form refreshes the grid and
 * selects the card's ID. Each card is disposed in a finally block.
 */
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// The Persistent attribute maps this class to storage named "SablonaAdresa". XPLiteObject carries
/// no optimistic-lock or deferred-deletion fields, so only the mapped properties need to exist.
/// </summary>
[Persistent("SablonaAdresa")]
internal sealed class AddressTemplate : XPLiteObject
{
    private Guid _ID;

    /// <summary>
    /// Key(false) turns off key generation, so the caller must assign a Guid before the object is
    /// saved.
    /// </summary>
    [Key(false)]
    public Guid ID
    {
        get { return _ID; }
        // SetPropertyValue stores the value and raises change notification so XPO tracks the
        // modification. The string passed must match the property name.
        set { SetPropertyValue("ID", ref _ID, value); }
    }
    private string _nazev;

    public string Nazev
    {
        get { return _nazev; }
        set { SetPropertyValue("Nazev", ref _nazev, value); }
    }
}

/// <summary>
/// The constructor creates empty collections, so callers can add to them at once. After Dispose
/// both collection properties are null.
/// </summary>
internal sealed class ReportMailSettings : IDisposable
{
    public ReportMailSettings(MainApplication mainApplication)
    {
        BaseApplication = mainApplication;
        ReportExternDocumentsList = new System.Collections.Generic.List<string>();
        AdresaListForNextEmailSelect = new System.Collections.Generic.Dictionary<Guid, string>();
    }
    private bool Disposed;

    MainApplication _baseApplication;
    public MainApplication BaseApplication
    {
        get { return _baseApplication; }
        set { _baseApplication = value; }
    }

    string _tableNameForRecordCount;
    public string TableNameForRecordCount
    {
        get { return _tableNameForRecordCount; }
        set { _tableNameForRecordCount = value; }
    }

    string _baseNameForEmailAttach;
    public string BaseNameForEmailAttach
    {
        get { return _baseNameForEmailAttach; }
        set { _baseNameForEmailAttach = value; }
    }

    string _reportEmailAdress;
    public string ReportEmailAdress
    {
        get { return _reportEmailAdress; }
        set { _reportEmailAdress = value; }
    }

    System.Collections.Generic.List<string> _reportExternDocumentsList;
    public System.Collections.Generic.List<string> ReportExternDocumentsList
    {
        get { return _reportExternDocumentsList; }
        set { _reportExternDocumentsList = value; }
    }

    System.Collections.Generic.Dictionary<Guid, string> _adresaListForNextEmailSelect;
    public System.Collections.Generic.Dictionary<Guid, string> AdresaListForNextEmailSelect
    {
        get { return _adresaListForNextEmailSelect; }
        set { _adresaListForNextEmailSelect = value; }
    }

    public void Dispose()
    {
        ReleaseResources(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The Disposed flag turns every call after the first into a no-op. With disposing false only
    /// the flag is set. Each collection is cleared before its reference is dropped, so any other
    /// holder of the same list or dictionary also sees it empty.
    /// </summary>
    protected void ReleaseResources(bool disposing)
    {
        if (!Disposed)
        {
            if (disposing)
            {
                if (ReportExternDocumentsList != null)
                {
                    ReportExternDocumentsList.Clear();
                    ReportExternDocumentsList = null;
                }
                if (AdresaListForNextEmailSelect != null)
                {
                    AdresaListForNextEmailSelect.Clear();
                    AdresaListForNextEmailSelect = null;
                }
            }
            Disposed = true;
        }
    }

}

internal sealed class ReportEmailForm : BaseDetailForm
{
    private System.ComponentModel.IContainer components = null;

    public ReportEmailForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// If the base configuration fails, the method returns false and adds no column. Otherwise it
    /// adds a single Nazev column, 300 wide, and sorts it ascending.
    /// </summary>
    protected override bool ConfigureGrid()
    {
        bool frmInitiateSucces = false;

        if (!base.ConfigureGrid()) return frmInitiateSucces;

        groupGridController.SetColumn("Nazev", "Načítají se data", true, 300);

        SetSortColumn("Nazev", DevExpress.Data.ColumnSortOrder.Ascending);

        frmInitiateSucces = true;

        return frmInitiateSucces;
    }

    protected override void AddRecord()
    {
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        base.AddRecord();

        // The "as" cast yields null when BaseObject is not an AgendaListObject, and reading
        // BaseApplication then throws a NullReferenceException.
        RoundingCard card = new RoundingCard((BaseObject as AgendaListObject).BaseApplication);
        try
        {
            if (card.Edit())
            {
                RefreshAndSelect(card.ID);
            }
        }
        finally
        {
            // The card is disposed in finally, but an exception from CanEdit or
            // RefreshAndSelect skips the cursor reset below, leaving the wait cursor set.
            card.Dispose();
        }

        this.Cursor = System.Windows.Forms.Cursors.Default;
    }

    protected override void EditRecord()
    {
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        base.EditRecord();

        RoundingCard card = new RoundingCard((BaseObject as AgendaListObject).BaseApplication);
        try
        {
            // The card loads the record selected in the main grid. Only a true result from Edit
            // triggers the refresh and selection.
            if (card.Edit(BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(card.ID);
            }
        }
        finally
        {
            card.Dispose();
        }

        this.Cursor = System.Windows.Forms.Cursors.Default;
    }

    protected override void CopyRecord()
    {
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        base.CopyRecord();

        RoundingCard card = new RoundingCard((BaseObject as AgendaListObject).BaseApplication);
        try
        {
            // Create takes the selected record's ID as its source, and the grid then selects the
            // new card's ID.
            if (card.Create(BaseObject.GetMainGridSelectedId()))
            {
                RefreshAndSelect(card.ID);
            }
        }
        finally
        {
            card.Dispose();
        }

        this.Cursor = System.Windows.Forms.Cursors.Default;
    }

    protected override bool PrepareDelete()
    {
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        if (!base.PrepareDelete())
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            return false;
        }
        // Both paths return false, which no caller reads; when the base step passes it has already
        // reset the wait cursor.
        return false;
    }

    /// <summary>
    /// Rows are deleted one card at a time and the loop stops at the first failure. Example: with
    /// three rows where the second fails, the first is already deleted, the third is never tried,
    /// the error is shown and false is returned. ProcessCancelled is true because the first row
    /// succeeded. With an empty list the method returns true.
    /// </summary>
    protected override bool DeleteSelected(System.Collections.Generic.List<Guid> SelectedRows, out bool ProcessCancelled)
    {
        bool frmInitiateSucces = false;
        ProcessCancelled = false;

        if (!base.DeleteSelected(SelectedRows, out ProcessCancelled)) return frmInitiateSucces;

        RoundingCard card;
        bool Chyba = false;
        string ErrMess = string.Empty;
        foreach (Guid item in SelectedRows)
        {
            // The finally block also runs on break, so the card that failed is still disposed.
            card = new RoundingCard((BaseObject as AgendaListObject).BaseApplication);
            try
            {
                if (!card.Delete(item, false))
                {
                    Chyba = true;
                    ErrMess = card.ErrorMessage;
                    break;
                }
            }
            finally
            {
                card.Dispose();
            }
            ProcessCancelled = true;
        }
        if (Chyba)
        {
            (BaseObject as AgendaListObject).BaseApplication.ShowErrorMessage(string.Format("Chyba při mazání:{0}", ErrMess));
        }
        else
        {
            frmInitiateSucces = true;
        }
        return frmInitiateSucces;
    }


    /// <summary>
    /// The designer container is disposed only on explicit disposal, before the base form releases
    /// its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Text = "Adresa: Vytvoření z podkladu";
    }

    #endregion
}
