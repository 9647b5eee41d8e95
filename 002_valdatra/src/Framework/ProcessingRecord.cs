using System;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// A prepared GDPR processing reason (the table of GdprReason, listed by ItemListModule): code,
/// reason text and how many days a validity taken from it lasts (-1 = unlimited). Edited through
/// ReasonCodeEditor; the validity cards and the GDPR search read the code and reason from it.
/// </summary>
internal sealed class ProcessingRecord : BusinessObject
{
    /// <summary>
    /// Code of the reason the program writes itself (ValidityPeriodEditor.UpdateValidity); its
    /// card is read-only.
    /// </summary>
    public const string AutomatKod = "AUTOMAT";

    public ProcessingRecord(MainApplication application)
    {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        // The same table as the list of the reasons.
        ObjectName = StringResources.GetString(-1776149189);
        ModuleCaption = StringResources.GetString(-1776148911);
        HasAccessRights = false;
        Initialize(false);
    }

    [Persisted]
    public string Kod { get; set; }

    [Persisted]
    public string DuvodZpracovani { get; set; }

    [Persisted]
    public int PlatnostPocet { get; set; }

    /// <summary>The name the card and the pickers use for Kod.</summary>
    public string Code
    {
        get { return Kod; }
        set { Kod = value; }
    }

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

    /// <summary>The card saves the record itself; only OK counts.</summary>
    public override bool ShowEditForm()
    {
        if (!base.ShowEditForm())
            return false;

        bool result;
        using (ReasonCodeEditor form = new ReasonCodeEditor())
        {
            form.BaseObject = this;
            result = form.ShowDialog() == DialogResult.OK;
        }
        ReleaseLock();
        return result;
    }

    protected override bool Initialize(bool keepValues)
    {
        base.Initialize(keepValues);
        if (!keepValues)
        {
            Kod = string.Empty;
            DuvodZpracovani = string.Empty;
            PlatnostPocet = -1;
        }
        return true;
    }

    // The names the pickers and the card call.
    public bool LoadById(Guid id) { return LoadRecord(id); }
    public bool OpenEdit(Guid id) { return LoadRecord(id); }
    public bool InsertRecord() { return Save(); }
}
