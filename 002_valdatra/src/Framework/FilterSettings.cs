using System;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Filter of the address documents report (DocumentAddressReport): which document kinds it reads
/// and whether only price-list item lines are listed. Kept in the user's settings of the agenda
/// and edited through OfferFilterForm; it has no access rights.
/// </summary>
internal sealed class FilterSettings : BusinessObject
{
    private bool usePoptavky;
    private bool useNabidky;
    private bool useObjednavky;
    private bool onlyCenikove;

    public FilterSettings(MainApplication application)
    {
        BaseApplication = application;
        ObjectLocation = DBObjectLocationEnum.Agenda;
        ObjectName = nameof(FilterSettings);
        ModuleCaption = nameof(FilterSettings);
        HasAccessRights = false;
        Initialize(false);
    }

    public string ObjectNameForUserSettings
    {
        get { return ObjectName; }
    }

    public bool UsePoptavky
    {
        get { return usePoptavky; }
        set { usePoptavky = value; }
    }

    public bool UseNabidky
    {
        get { return useNabidky; }
        set { useNabidky = value; }
    }

    public bool UseObjednavky
    {
        get { return useObjednavky; }
        set { useObjednavky = value; }
    }

    /// <summary>Only the price-list item lines of the documents are listed.</summary>
    public bool OnlyCenikove
    {
        get { return onlyCenikove; }
        set { onlyCenikove = value; }
    }

    /// <summary>
    /// Reads the stored flags; every document kind is in use and all lines are listed until the
    /// user changes it.
    /// </summary>
    public override bool LoadRecord(Guid id)
    {
        if (!base.LoadRecord(id))
            return false;

        UsePoptavky = BaseApplication.UserSettings.ReadUserBool(ObjectNameForUserSettings, nameof(UsePoptavky), true, DBObjectLocationEnum.Agenda);
        UseNabidky = BaseApplication.UserSettings.ReadUserBool(ObjectNameForUserSettings, nameof(UseNabidky), true, DBObjectLocationEnum.Agenda);
        UseObjednavky = BaseApplication.UserSettings.ReadUserBool(ObjectNameForUserSettings, nameof(UseObjednavky), true, DBObjectLocationEnum.Agenda);
        OnlyCenikove = BaseApplication.UserSettings.ReadUserBool(ObjectNameForUserSettings, nameof(OnlyCenikove), false, DBObjectLocationEnum.Agenda);
        return true;
    }

    /// <summary>Writes the flags under the keys LoadRecord reads.</summary>
    public override bool Save()
    {
        if (!base.Save())
            return false;

        BaseApplication.UserSettings.WriteUserBool(ObjectNameForUserSettings, nameof(UsePoptavky), UsePoptavky, DBObjectLocationEnum.Agenda);
        BaseApplication.UserSettings.WriteUserBool(ObjectNameForUserSettings, nameof(UseNabidky), UseNabidky, DBObjectLocationEnum.Agenda);
        BaseApplication.UserSettings.WriteUserBool(ObjectNameForUserSettings, nameof(UseObjednavky), UseObjednavky, DBObjectLocationEnum.Agenda);
        BaseApplication.UserSettings.WriteUserBool(ObjectNameForUserSettings, nameof(OnlyCenikove), OnlyCenikove, DBObjectLocationEnum.Agenda);
        return true;
    }

    /// <summary>The card saves the flags itself (OfferFilterForm); only OK counts.</summary>
    public override bool ShowEditForm()
    {
        if (!base.ShowEditForm())
            return false;

        DialogResult dialogResult;
        using (OfferFilterForm form = new OfferFilterForm())
        {
            form.BaseObject = this;
            dialogResult = form.ShowDialog();
        }
        ReleaseLock();
        return dialogResult == DialogResult.OK;
    }

    /// <summary>Reads the stored filter without a dialog (the report's first run).</summary>
    public bool LoadStored()
    {
        IsInnerObject = true;
        return LoadRecord(Id);
    }

    /// <summary>Shows the filter; true when the user confirmed it.</summary>
    public bool EditAndValidate()
    {
        IsInnerObject = true;
        if (!LoadRecord(Id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return false;
        }
        return ShowEditForm();
    }
}
