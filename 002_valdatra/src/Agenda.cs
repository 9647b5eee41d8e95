/*
 * Maps one agenda record (company name, address, contact and tax details, and several flags) onto
 * CNF_AGENDA through the BusinessObject base, and stores an optional logo image separately in
 * CNF_AGENDA_LOGO. Edit, Create and Delete each defer to the matching base check first, then load
 * the record by id, and the edit paths open CompanyEditForm2 through ShowEditForm. LoadRecord
 * fills the persisted properties first and then the logo bytes, so LogoData is only read when the
 * Logo flag is true. Save updates the application's current agenda and global settings, then
 * writes the object and the logo inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

internal sealed class Agenda : BusinessObject
{
    #region Construktor

    /// <summary>
    /// Initialize runs only after the location, object name, caption and access flag are set. Its
    /// override here only forwards to the base and returns true.
    /// </summary>
    public Agenda(MainApplication baseApplication)
    {
        BaseApplication = baseApplication;

        ObjectLocation = valdatra.DBObjectLocationEnum.Agenda;
        ObjectName = @"CNF_AGENDA";
        ModuleCaption = @"Agendy";

        HasAccessRights = true;

        Initialize(false);
    }

    #endregion

    #region Vlastní vlastnost

    /// <summary>
    /// Název agendy
    /// </summary>
    [Persisted]
    [LengthField(255)]
    public string Nazev
    {
        get
        {
            return nazev;
        }
        set
        {
            nazev = value;
        }
    }//Nazev

    /// <summary>
    /// Ulice
    /// </summary>
    [Persisted]
    [LengthField(100)]
    public string Ulice
    {
        get
        {
            return ulice;
        }
        set
        {
            ulice = value;
        }
    }//Ulice

    /// <summary>
    /// PSC
    /// </summary>
    [Persisted]
    [LengthField(10)]
    public string PSC
    {
        get
        {
            return psc;
        }
        set
        {
            psc = value;
        }
    }//PSC

    /// <summary>
    /// Město
    /// </summary>
    [Persisted]
    [LengthField(100)]
    public string Misto
    {
        get
        {
            return misto;
        }
        set
        {
            misto = value;
        }
    }//Misto

    /// <summary>
    /// Země
    /// </summary>
    [Persisted]
    [LengthField(50)]
    public string Stat
    {
        get
        {
            return stat;
        }
        set
        {
            stat = value;
        }
    }//Stat

    /// <summary>
    /// IČO
    /// </summary>
    [Persisted]
    [LengthField(10)]
    public string ICO
    {
        get
        {
            return ico;
        }
        set
        {
            ico = value;
        }
    }//ICO

    /// <summary>
    /// DIČ
    /// </summary>
    [Persisted]
    [LengthField(20)]
    public string DIC
    {
        get
        {
            return dic;
        }
        set
        {
            dic = value;
        }
    }//DIC

    /// <summary>
    /// Telefon
    /// </summary>
    [Persisted]
    [LengthField(30)]
    public string Telefon
    {
        get
        {
            return telefon;
        }
        set
        {
            telefon = value;
        }
    }//Telefon

    /// <summary>
    /// Mobil
    /// </summary>
    [Persisted]
    [LengthField(30)]
    public string Mobil
    {
        get
        {
            return mobil;
        }
        set
        {
            mobil = value;
        }
    }//Mobil

    /// <summary>
    /// Fax
    /// </summary>
    [Persisted]
    [LengthField(30)]
    public string Fax
    {
        get
        {
            return fax;
        }
        set
        {
            fax = value;
        }
    }//Fax

    /// <summary>
    /// Email
    /// </summary>
    [Persisted]
    [LengthField(50)]
    public string Email
    {
        get
        {
            return email;
        }
        set
        {
            email = value;
        }
    }//Email

    /// <summary>
    /// WWW
    /// </summary>
    [Persisted]
    [LengthField(50)]
    public string WWW
    {
        get
        {
            return www;
        }
        set
        {
            www = value;
        }
    }//WWW

    /// <summary>
    /// Spisová značka
    /// </summary>
    [Persisted]
    [LengthField(0)]
    public string SpisovaZnacka
    {
        get
        {
            return spisovaZnacka;
        }
        set
        {
            spisovaZnacka = value;
        }
    }//SpisovaZnacka

    /// <summary>
    /// Logo zarovnat doprava
    /// </summary>
    [Persisted]
    public bool ZarovnatLogo
    {
        get
        {
            return zarovnatLogo;
        }
        set
        {
            zarovnatLogo = value;
        }
    }//ZarovnatLogo

    /// <summary>
    /// Poznámka
    /// </summary>
    [Persisted]
    [LengthField(0)]
    public string Poznamka
    {
        get
        {
            return poznamka;
        }
        set
        {
            poznamka = value;
        }
    }//Poznamka

    /// <summary>
    /// Controls the logo handling: LoadLogo reads the bytes and SaveLogo inserts them only while
    /// this is true.
    /// </summary>
    [Persisted]
    public bool Logo
    {
        get
        {
            return logo;
        }
        set
        {
            logo = value;
        }
    }//Logo

    [Persisted]
    public Guid AgendaID
    {
        get
        {
            return agendaID;
        }
        set
        {
            agendaID = value;
        }
    }//AgendaID

    /// <summary>
    /// Validate sets this to false on every successful validation.
    /// </summary>
    [Persisted]
    public bool NovaAgenda
    {
        get
        {
            return novaAgenda;
        }
        set
        {
            novaAgenda = value;
        }
    }//NovaAgenda

    /// <summary>
    /// Backed by the field bvw.
    /// </summary>
    [Persisted]
    public bool DEMOAgenda
    {
        get
        {
            return bvw;
        }
        set
        {
            bvw = value;
        }
    }//DEMOAgenda

    /// <summary>
    /// Plátce DPH
    /// </summary>
    [Persisted]
    public bool PlatceDPH
    {
        get
        {
            return platceDPH;
        }
        set
        {
            platceDPH = value;
        }
    }//PlatceDPH

    /// <summary>
    /// Zobrazovaný název agendy
    /// </summary>
    [Persisted]
    [LengthField(255)]
    public string ZobrazovanyNazev
    {
        // When this is non-empty, Save uses it as the name of the current agenda instead of Nazev.
        get
        {
            return zobrazovanyNazev;
        }
        set
        {
            zobrazovanyNazev = value;
        }
    }

    /// <summary>
    /// Logo
    /// </summary>
    public byte[] LogoData
    {
        // This property has no Persisted attribute. Its bytes are read by LoadLogo and written by
        // SaveLogo to CNF_AGENDA_LOGO rather than with the other properties.
        get
        {
            return logoData;
        }
        set
        {
            logoData = value;
        }
    }//LogoData

    #endregion

    #region Public

    /// <summary>
    /// Opens the dialog over the object's current state without reloading it from the database.
    /// </summary>
    public override bool Edit()
    {
        bool result = false;

        if (!base.Edit())
        {
            return result;
        }

        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// Loads the record, shows the dialog, and only if it was confirmed compares the VAT-payer flag
    /// with its value before editing.
    /// </summary>
    public override bool Edit(Guid id)
    {
        bool result = false;

        if (!base.Edit(id))
        {
            return result;
        }

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        // Captured before the form opens, because the form can change and save PlatceDPH, and the
        // comparison needs the loaded value.
        bool platceDPHOrigin = PlatceDPH;

        result = ShowEditForm();

        if (result)
        {
            //Pokud se změnilo
            if (platceDPHOrigin != PlatceDPH)
            {
                // The info message depends only on whether the scalar result is non-null, not on
                // its value.
                if (SettingsContainer.DatabaseSettings.ExecuteScalar(@"COUNT_ES_CO_UCET_PSANIxACTIVE_RECORD", GetConnection(), transaction) != null)
                {
                    BaseApplication.ShowInfoMessage(@"V Rozúčtovacích položkách portálu došlo ke změně typu agendy - plátce DPH");
                }

            }//if (platceDPHOrigin != PlatceDPH)
        }

        return result;
    }

    /// <summary>
    /// The record for the given id is loaded first. IsNew and Initialize(true) are then applied on
    /// top of the loaded state, so the form starts from those values with the new-record flag set.
    /// </summary>
    public override bool Create(Guid id)
    {
        bool result = false;

        if (!base.Create(id))
        {
            return result;
        }

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        //Inicializace
        IsNew = true;
        Initialize(true);

        result = ShowEditForm();

        return result;
    }

    /// <summary>
    /// Stops at the first failing step: base check, object load, then logo load. LoadLogo always
    /// returns true, so only the first two can make this fail.
    /// </summary>
    public override bool LoadRecord(Guid id)
    {
        bool result = false;

        if (!base.LoadRecord(id))
        {
            return result;
        }

        if (!LoadObject(id, this))
        {
            return result;
        }

        if (!LoadLogo())
        {
            return result;
        }

        result = true;

        return result;
    }

    /// <summary>
    /// Runs the named command on the agenda connection with no transaction and unboxes the result.
    /// A null result makes the Guid cast throw.
    /// </summary>
    public Guid NextAgendaId()
    {
        object value = SettingsContainer.DatabaseSettings.ExecuteScalar(@"PRC_MOJE_AGENDA_VYTVORITxCOMMAND", BaseApplication.SQLServer.AgendaConnection, null);

        return (Guid)value;
    }

    /// <summary>
    /// The application-level records are written first. If they fail, Save returns before any
    /// transaction is started. Only after that are the object and its logo written in one
    /// transaction.
    /// </summary>
    public override bool Save()
    {
        bool result = false;

        //Aktualizace systémové evidence pokud existuje aktuální agenda
        if (BaseApplication.CurrentAgenda != null)
        {
            // Example: with ZobrazovanyNazev empty and Nazev "Alpha", the current agenda gets the
            // name "Alpha".
            BaseApplication.CurrentAgenda.Name = string.IsNullOrEmpty(ZobrazovanyNazev) ? Nazev : ZobrazovanyNazev;

            if (!BaseApplication.CurrentAgenda.Save())
            {
                ErrorMessage = string.Format(@"Chyba při aktualizaci aktivní agendy. {0}", BaseApplication.CurrentAgenda.ErrorMessage);
                return result;
            }
        }

        //Uložení do globálního nastavení - pokud je otevřeno
        if (BaseApplication.CurrentGlobalniNastaveni != null)
        {
            //Kontrola
            if (!BaseApplication.CurrentGlobalniNastaveni.LoadRecord(BaseApplication.CurrentGlobalniNastaveni.NextGuidFromDb()))
            {
                ErrorMessage = string.Format(@"Při ukládání globálního nastavení kanceláře došlo k chybě. {0}", BaseApplication.CurrentGlobalniNastaveni.ErrorMessage);
                return result;
            }

            // The global settings are reloaded using the id from NextGuidFromDb and then saved.
            // Either failure sets ErrorMessage and stops Save.
            if (!BaseApplication.CurrentGlobalniNastaveni.Save())
            {
                ErrorMessage = string.Format(@"Nelze uložit informace o agendě do globálního nastavení. {0}", BaseApplication.CurrentGlobalniNastaveni.ErrorMessage);
                return result;
            }
        }

        // Records whether a transaction already existed. Only when it did not does this method
        // commit or roll back, leaving an outer transaction to its owner.
        bool transactionIsNull = transaction == null;
        // This transaction is set on the object before SaveObject and passed to SaveLogo, so both
        // writes share it.
        SqlTransaction _transactionInternal = BeginTransaction();

        if (!base.Save())
        {
            return result;
        }

        SetTransaction(_transactionInternal);

        if (!SaveObject(this))
        {
            if (transactionIsNull)
            {
                RollbackTransaction(true);
            }

            return result;
        }

        // The logo is written after the object row. A logo failure rolls back the object write as
        // well when this method owns the transaction.
        if (!SaveLogo(_transactionInternal))
        {
            if (transactionIsNull)
            {
                RollbackTransaction(true);
            }

            return result;
        }

        //Zda OK
        if (transactionIsNull)
        {
            // Reached only when both writes succeeded.
            if (transactionIsNull)
            {
                CommitTransaction(true);
            }
        }

        result = true;

        return result;
    }//Save

    /// <summary>
    /// The record is loaded before deletion. A load failure is shown to the user and returns false;
    /// otherwise the result is whatever DeleteObject returns.
    /// </summary>
    public override bool Delete(Guid id, bool flag)
    {
        bool result = false;

        if (!base.Delete(id, flag))
        {
            return result;
        }

        if (!LoadRecord(id))
        {
            BaseApplication.ShowErrorMessage(ErrorMessage);
            return result;
        }

        result = DeleteObject(id, this);

        return result;
    }

    /// <summary>
    /// Opens the edit dialog and returns true only when it closes with OK. ReleaseLock runs afterwards
    /// whether or not it was confirmed.
    /// </summary>
    public override bool ShowEditForm()
    {
        bool result = false;

        if (!base.ShowEditForm())
        {
            return result;
        }

        using (CompanyEditForm2 form = new CompanyEditForm2())
        {
            form.BaseObject = this;

            if (form.ShowDialog() == DialogResult.OK)
            {
                result = true;
            }
        }

        ReleaseLock();

        return result;
    }

    /// <summary>
    /// Runs the PRC_AGENDA_DelIns_LOGO_UPD procedure for this agenda's Id, whose failure is
    /// reported as a logo-removal error. Then, only while Logo is true, it inserts one new row with
    /// a fresh id and LogoData. With Logo false, the procedure runs and nothing is inserted. Both
    /// commands use the connection from GetConnection and the transaction passed in. Exceptions
    /// become ErrorMessage and a false result, leaving any rollback to Save.
    /// </summary>
    private bool SaveLogo(SqlTransaction iInternalTr)
    {
        SqlCommand commandAgendaDelete;
        SqlCommand commandLogoInsert;
        bool result = false;

        SqlConnection myConnection = GetConnection();

        commandAgendaDelete = myConnection.CreateCommand();
        commandAgendaDelete.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
        commandAgendaDelete.Transaction = iInternalTr;
        commandAgendaDelete.CommandText = @"PRC_AGENDA_DelIns_LOGO_UPD";
        commandAgendaDelete.CommandType = System.Data.CommandType.StoredProcedure;
        commandAgendaDelete.Parameters.Clear();
        // The logo rows are keyed by the base Id, not by the AgendaID property.
        commandAgendaDelete.Parameters.AddWithValue(@"@AgendaID", Id);
        try
        {
            commandAgendaDelete.ExecuteNonQuery();
        }
        catch (Exception exception)
        {
            ErrorMessage = string.Format(@"Při odstraňování logo došlo k chybě. {0}", exception.Message);
            return result;
        }

        if (Logo)
        {
            commandLogoInsert = myConnection.CreateCommand();
            commandLogoInsert.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            commandLogoInsert.Transaction = iInternalTr;
            commandLogoInsert.CommandText = @"INSERT INTO [CNF_AGENDA_LOGO] ([AgendaLogoID], [Type], [AgendaID], [Data]) VALUES (@AgendaLogoID, @Type, @AgendaID, @Data)";
            commandLogoInsert.Parameters.Clear();
            commandLogoInsert.Parameters.AddWithValue(@"@AgendaLogoID", Guid.NewGuid());
            commandLogoInsert.Parameters.AddWithValue(@"@Type", 0);
            commandLogoInsert.Parameters.AddWithValue(@"@AgendaID", Id);
            commandLogoInsert.Parameters.AddWithValue(@"@Data", LogoData);
            try
            {
                commandLogoInsert.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                ErrorMessage = string.Format(@"Při ukládání loga došlo k chybě. {0}", exception.Message);
                return result;
            }
        }

        result = true;

        return result;
    }//SaveLogo

    /// <summary>
    /// Reads only while Logo is true; otherwise LogoData keeps whatever it held. The scalar result
    /// is cast to byte[], so a null result leaves LogoData null. Always returns true.
    /// </summary>
    public bool LoadLogo()
    {
        if (Logo)
        {
            string sql = @"SELECT [Data] FROM [CNF_AGENDA_LOGO] WHERE [AgendaID] = '{0}'";
            Guid idData = Id;

            object value = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(sql, idData.ToString()), GetConnection(), transaction);

            LogoData = (byte[])value;
        }

        return true;
    }//LoadLogo

    /// <summary>
    /// The logo bytes are dropped only when clear is true, before the base releases its own
    /// resources.
    /// </summary>
    protected override void ReleaseResources(bool clear)
    {
        if (clear && LogoData != null)
        {
            LogoData = null;
        }

        base.ReleaseResources(clear);
    }

    protected override bool Initialize(bool result)
    {
        base.Initialize(result);

        return true;
    }

    /// <summary>
    /// Requires Nazev to be non-empty after the base checks pass. Success also sets NovaAgenda to
    /// false as a side effect, so any object that passes validation carries that flag cleared.
    /// </summary>
    protected override bool Validate()
    {
        bool result = false;

        if (!base.Validate())
        {
            return result;
        }

        if (string.IsNullOrEmpty(Nazev))
        {
            ErrorMessage = @"Je požadováno vyplnění názvu.";
            return result;
        }

        //Už nebude nová
        NovaAgenda = false;

        result = true;

        return result;
    }

    #endregion

    #region Private

    private string nazev;
    private string ulice;
    private string psc;
    private string misto;
    private string stat;
    private string ico;
    private string dic;
    private string telefon;
    private string mobil;
    private string fax;
    private string email;
    private string www;
    private string spisovaZnacka;
    private bool zarovnatLogo;
    private string poznamka;
    private bool logo;
    private Guid agendaID;
    private bool novaAgenda;
    /// <summary>
    /// Backing field for DEMOAgenda.
    /// </summary>
    private bool bvw;
    private bool platceDPH;
    private string zobrazovanyNazev;
    /// <summary>
    /// Holds the image bytes filled by LoadLogo and written by SaveLogo; ReleaseResources(true)
    /// clears it.
    /// </summary>
    private byte[] logoData;

    #endregion
}//Agenda
