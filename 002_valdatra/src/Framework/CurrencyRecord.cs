using System;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// One currency of the exchange rate list (the table of KurzovniListek, listed by
/// AgendaListModule4): code, country, amount, rate and the date of the rate sheet last used.
/// Edited through StockItemEditForm; the list form and the pickers call it by the names below.
/// </summary>
internal sealed class CurrencyRecord : BusinessObject
{
    public CurrencyRecord(MainApplication baseApplication)
    {
        BaseApplication = baseApplication;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        // The same table as the list module of the rates.
        ObjectName = StringResources.GetString(-1775938351);
        ModuleCaption = StringResources.GetString(-1776000939);
        HasAccessRights = true;
        Initialize(false);
    }

    #region Vlastnosti

    [Persisted]
    public string Kod
    {
        get { return kod; }
        set { kod = value; }
    }

    [Persisted]
    public string Zeme
    {
        get { return zeme; }
        set { zeme = value; }
    }

    /// <summary>
    /// The number of currency units the rate applies to.
    /// </summary>
    [Persisted]
    public int Mnozstvi
    {
        get { return mnozstvi; }
        set { mnozstvi = value; }
    }

    [Persisted]
    public decimal Kurz
    {
        get { return kurz; }
        set { kurz = value; }
    }

    [Persisted]
    public DateTime DatumPoslAktualizace
    {
        get { return datumPoslAktualizace; }
        set { datumPoslAktualizace = value; }
    }
    #endregion

    #region Metody

    public override bool Edit()
    {
        if (!base.Edit())
            return false;

        return ShowEditForm();
    }

    public override bool Edit(Guid id)
    {
        if (!base.Edit(id))
            return false;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }

        return ShowEditForm();
    }

    public override bool Create(Guid id)
    {
        if (!base.Create(id))
            return false;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }

        // Marked new after loading so the copy is inserted under a new Id.
        IsNew = true;
        Initialize(true);
        return ShowEditForm();
    }

    public override bool LoadRecord(Guid id)
    {
        if (!base.LoadRecord(id))
            return false;

        return LoadObject(id, this);
    }

    public override bool Save()
    {
        if (!base.Save())
            return false;

        return SaveObject(this);
    }

    public override bool Delete(Guid id, bool check)
    {
        if (!base.Delete(id, check))
            return false;

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }

        return DeleteObject(id, this);
    }

    /// <summary>
    /// The card saves the record itself (StockItemEditForm.SaveToObject); only OK counts.
    /// </summary>
    public override bool ShowEditForm()
    {
        if (!base.ShowEditForm())
            return false;

        bool result;
        using (StockItemEditForm editForm = new StockItemEditForm())
        {
            editForm.BaseObject = this;
            result = editForm.ShowDialog() == DialogResult.OK;
        }
        ReleaseLock();

        return result;
    }

    protected override bool Initialize(bool keepValues)
    {
        base.Initialize(keepValues);
        if (!keepValues)
        {
            Mnozstvi = 1;
            DatumPoslAktualizace = SettingsContainer.DatabaseSettings.MinDate;
        }
        return true;
    }

    protected override bool Validate()
    {
        if (!base.Validate())
            return false;

        // The same rule as CurrencyRate: a zero rate is refused.
        if (Kurz == 0)
        {
            ErrorMessage = StringResources.hic(-1775938483);
            return false;
        }

        return true;
    }

    // The names the list form and the pickers call.
    public bool CanCreate() { return Edit(); }
    public bool CanEdit(Guid id) { return Edit(id); }
    public bool CanDuplicate(Guid id) { return Create(id); }
    public bool CanView(Guid id, bool check) { return Delete(id, check); }
    public bool LoadById(Guid id) { return LoadRecord(id); }
    public bool SaveChanges() { return Save(); }

    #endregion

    #region Variabilní objekty
    private string kod;
    private string zeme;
    private int mnozstvi;
    private decimal kurz;
    private DateTime datumPoslAktualizace;
    #endregion
}
