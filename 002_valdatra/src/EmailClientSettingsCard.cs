using System;
using System.Windows.Forms;

using valdatra;

/// <summary>Provádí operace pro nastavení emailového klienta.</summary>
internal sealed class EmailClientSettingsCard : BusinessObject
{
    /// <summary>Konstruktor.</summary>
    public EmailClientSettingsCard(MainApplication application)
    {
        this.BaseApplication = application;

        this.ObjectLocation = DBObjectLocationEnum.Agenda;
        this.ObjectName = @"EDOKLAD_PostovniRouteSet";
        this.ModuleCaption = StringResources.Get(-1776132738);

        this.HasAccessRights = false;
        // No record locking is used for this card, so two editors can open the same settings at
        // once.
        this.DoNotLockRecord = true;

        // Passing false fills in defaults for an existing record rather than a new one.
        this.Initialize(false); // Doplní proměnné v objektu.
    }


    /// <summary>Typ emailového klienta.</summary>
    public EmailClientTypeEnum EmailClientType { get; set; }


    /// <summary>true = použít 64bitový MAPI klient.</summary>
    public bool MAPI_Use64bitMailClient { get; set; }


    /// <summary>Cesta k programu Thunderbird.</summary>
    public string Thunderbird_ProgramFullFileName { get; set; }


    /// <summary>Cesta k programu Outlook.</summary>
    public string Outlook_ProgramFullFileName { get; set; }


    #region ===== Vlastení implementace interfaců =====

    /// <summary>Metoda otevře okno pro editaci.</summary>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool Edit()
    {
        Boolean functionReturnValue = false;
        // Each override runs the base step first and stops on false, so the base class can veto
        // the action before any dialog opens.
        if (!base.Edit()) return functionReturnValue;

        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }


    /// <summary>Metoda načte záznam a otevře okno pro editaci.</summary>
    /// <param name="id">ID záznamu.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool Edit(Guid id)
    {
        Boolean functionReturnValue = false;
        if (!base.Edit(id)) return functionReturnValue;

        if (!this.LoadRecord(id))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return functionReturnValue;
        }

        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }


    /// <summary>Metoda načte záznam jako předlohu nového záznamu a otevře okno pro editaci.</summary>
    /// <param name="id">ID záznamu.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool Create(Guid id)
    {
        Boolean functionReturnValue = false;
        if (!base.Create(id)) return functionReturnValue;

        if (!this.LoadRecord(id))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return functionReturnValue;
        }

        // The copy is loaded as an existing record and then flagged as new, so saving it creates a
        // record instead of overwriting the source.
        this.IsNew = true;
        this.Initialize(true);
        functionReturnValue = this.ShowEditForm();
        return functionReturnValue;
    }


    /// <summary>Metoda načte data z DB do objektu.</summary>
    /// <param name="id">ID záznamu.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    public override Boolean LoadRecord(Guid id)
    {
        Boolean functionReturnValue = false;
        if (!base.LoadRecord(id)) return functionReturnValue;

        // The object's own fields come from the database; the four e-mail values below come from
        // user settings under the same ObjectName and location.
        if (!this.LoadObject(id, this)) return functionReturnValue;

        // The stored integer is cast straight to the enum, and 0 is used when the setting is
        // missing, so unknown numbers pass through unchanged.
        this.EmailClientType = (EmailClientTypeEnum)this.BaseApplication.UserSettings.ReadSetting(this.ObjectName, StringResources.Get(-1776132815), 0, this.ObjectLocation);
        this.MAPI_Use64bitMailClient = this.BaseApplication.UserSettings.ReadSetting(this.ObjectName, StringResources.Get(-1776132821), false, this.ObjectLocation);
        this.Thunderbird_ProgramFullFileName = this.BaseApplication.UserSettings.ReadSetting(this.ObjectName, StringResources.Get(-1776132851), string.Empty, this.ObjectLocation);
        this.Outlook_ProgramFullFileName = this.BaseApplication.UserSettings.ReadSetting(this.ObjectName, StringResources.Get(-1776132649), string.Empty, this.ObjectLocation);

        functionReturnValue = true;
        return functionReturnValue;
    }


    /// <summary>Metoda vrátí ID agendy z databáze.</summary>
    /// <returns>ID agendy.</returns>
    public Guid FetchAgendaId()
    {
        object result = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.Get(-1776132683), this.BaseApplication.SQLServer.AgendaConnection, null, new object[0]);
        // The scalar is unboxed directly to Guid, so a null or non-Guid result throws here.
        return (Guid)result;
    }


    /// <summary>Metoda zapíše data z proměnných do DB.</summary>
    /// <returns>Vrací true při úspěchu.</returns>
    public override bool Save()
    {
        bool functionReturnValue = false;
        if (!base.Save()) return functionReturnValue;

        // The user settings are written only after SaveObject succeeds, so a failed database save
        // leaves them as they were.
        if (!this.SaveObject(this)) return functionReturnValue;

        // Each key written here must match the key read in LoadRecord, or the saved value is never
        // found again.
        this.BaseApplication.UserSettings.WriteIntSetting(this.ObjectName, StringResources.Get(-1776132815), (int)this.EmailClientType, this.ObjectLocation);
        this.BaseApplication.UserSettings.WriteBoolSetting(this.ObjectName, StringResources.Get(-1776132821), this.MAPI_Use64bitMailClient, this.ObjectLocation);
        this.BaseApplication.UserSettings.WriteStringSetting(this.ObjectName, StringResources.Get(-1776132851), this.Thunderbird_ProgramFullFileName, this.ObjectLocation);
        this.BaseApplication.UserSettings.WriteStringSetting(this.ObjectName, StringResources.Get(-1776132649), this.Outlook_ProgramFullFileName, this.ObjectLocation);

        functionReturnValue = true;
        return functionReturnValue;
    }


    /// <summary>Metoda smaže záznam z databáze.</summary>
    /// <param name="id">ID záznamu.</param>
    /// <param name="checkRecord">true = kontrolovat integritu záznamu; false = nekontrolovat integritu.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    public override Boolean Delete(Guid id, Boolean checkRecord)
    {
        Boolean functionReturnValue = false;
        if (!base.Delete(id, checkRecord)) return functionReturnValue;

        if (!this.LoadRecord(id))
        {
            this.BaseApplication.ShowErrorMessage(this.ErrorMessage);
            return functionReturnValue;
        }

        // Despite its name, this override loads the record and then deletes it.
        functionReturnValue = this.DeleteObject(id, this);
        return functionReturnValue;
    }


    /// <summary>Metoda zobrazí okno pro editaci nastavení.</summary>
    /// <returns>Vrací true při úspěchu.</returns>
    public override Boolean ShowEditForm()
    {
        Boolean functionReturnValue = false;
        if (!base.ShowEditForm()) return functionReturnValue;

        using (EmailClientSettingsPage page = new EmailClientSettingsPage())
        {
            page.BaseObject = this;
            if (page.ShowDialog() == DialogResult.OK)
            {
                functionReturnValue = true;
            }
        }

        // UnlockRecord runs whether the dialog was confirmed or cancelled.
        this.ReleaseLock();

        return functionReturnValue;
    }


    /// <summary>Metoda doplní výchozí hodnoty proměnných.</summary>
    /// <param name="isNew">true = nový záznam; false = edituje se existující.</param>
    /// <returns>Vrací true při úspěchu.</returns>
    protected override bool Initialize(bool isNew)
    {
        base.Initialize(isNew);
        return true;
    }


    /// <summary>Metoda zkontroluje data před uložením.</summary>
    /// <returns>Vrací true při úspěchu.</returns>
    protected override bool Validate()
    {
        bool functionReturnValue = false;
        if (!base.Validate()) return functionReturnValue;

        functionReturnValue = true;
        return functionReturnValue;
    }


    /// <summary>Metoda uloží nebo načte konfiguraci.</summary>
    /// <param name="store">true = 'store'; false = 'restore'.</param>
    protected override void ReleaseResources(Boolean store)
    {
        base.ReleaseResources(store);
    }


    #endregion ----- Vlastení implementace interfaců -----
}
