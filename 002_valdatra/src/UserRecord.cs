/*
 * Holds one application user's persisted settings: name, login, a password kept as Base64
 * ciphertext, per-module access-right levels, and per-entity flags for printing, PDF, other export
 * and multi-record output. The edit, create, load, save and delete overrides each call the
 * BusinessObject base first and stop on its false result; the edit paths end in a modal
 * UserEditForm followed by ReleaseLock. Lookups by login, by id and for any user run as scalar
 * queries on the system connection through SettingsContainer.DatabaseSettings.ExecuteScalar.
 * SetPassword encrypts with the instance key and CheckPassword compares against ciphertext made
 * the same way. Access rights are read by module name through reflection, so property names are
 * part of that lookup.
 */
using System;
using System.Data.SqlClient;

/// <summary>
/// Sealed user entity; a failed step sets or shows ErrorMessage, or shows an info message, and
/// returns false rather than throwing.
/// </summary>
internal sealed class UserRecord : BusinessObject
{
	private string jmeno;
	private string loginName;
	private string loginPwd;
	private bool blocked;
	private string remark;
	private valdatra.AccessRightsEnum adresaAR;
	private valdatra.AccessRightsEnum userAR;
	private valdatra.AccessRightsEnum agendaAR;
	private string accessibleAgendaIDs;
	private Guid defaultAgendaID;
	private valdatra.AccessRightsEnum firmaAR;
	private valdatra.AccessRightsEnum sdilenaSlozkaAR;
	private valdatra.AccessRightsEnum globalniNastaveniAR;
	private valdatra.AccessRightsEnum ciselnaRadaAR;
	private valdatra.AccessRightsEnum cenikAR;
	private valdatra.AccessRightsEnum kurzovniListekAR;
	private valdatra.AccessRightsEnum poptavkaAR;
	private valdatra.AccessRightsEnum nabidkaAR;
	private valdatra.AccessRightsEnum objednavkaAR;
	private valdatra.AccessRightsEnum zakazkaAR;
	private bool allowUserLock;
	private bool allowNakupniCena;
	private valdatra.AccessRightsEnum bankovniUcetAR;
	private valdatra.AccessRightsEnum zalohaAR;
	private valdatra.AccessRightsEnum obnovaZalohyAR;
	private bool allowKomentarFlag;
	private bool allowKomentarText;
	/// <summary>
	/// Creator id lists for three entities; when one is non-empty, Validate adds this user's own Id
	/// to it through AddToGuidList.
	/// </summary>
	private string accessibleCreateUserIDsPoptavka;
	private string accessibleCreateUserIDsNabidka;
	private string accessibleCreateUserIDsObjednavka;
	private valdatra.AccessRightsEnum poznamkaAR;
	private valdatra.AccessRightsEnum cenovaSkupinaAR;
	private valdatra.AccessRightsEnum cenovaHladinaAR;
	private valdatra.AccessRightsEnum identifikatorAR;
	private valdatra.AccessRightsEnum volnyTextAR;
	private bool allowEditorPredloh;
	private string email;
	private string telefon;
	private bool allowClientDataExchangeExport;
	private bool allowClientDataExchangeImport;
	private bool requireStrongPwd;
	private bool userCanChangePwd;
	private bool forcePwdChange;
	/// <summary>
	/// Initialize(false) sets this to 365 for a new record.
	/// </summary>
	private int pwdChangeNumberOfDays;
	private DateTime lastPwdChangeDate;
	private bool xPrintPoptavka;
	private bool xPdfPoptavka;
	private bool xOtherPoptavka;
	private bool xPrintNabidka;
	private bool xPdfNabidka;
	private bool xOtherNabidka;
	private bool xPrintObjednavka;
	private bool xPdfObjednavka;
	private bool xOtherObjednavka;
	private bool xPrintAdresa;
	private bool xPdfAdresa;
	private bool xOtherAdresa;
	private bool xPrintCenik;
	private bool xPdfCenik;
	private bool xOtherCenik;
	private bool xPrintPoznamka;
	private bool xPdfPoznamka;
	private bool xOtherPoznamka;
	private bool xPrintZakazka;
	private bool xPdfZakazka;
	private bool xOtherZakazka;
	private valdatra.AccessRightsEnum gdprWorkerAR;
	private valdatra.AccessRightsEnum automaticAR;
	private bool xMultiRecordsPoptavka;
	private bool xMultiRecordsNabidka;
	private bool xMultiRecordsObjednavka;
	private bool xMultiRecordsAdresa;
	private bool xMultiRecordsCenik;
	private bool xMultiRecordsPoznamka;
	private bool xMultiRecordsZakazka;
	/// <summary>
	/// Every instance starts from the same resource text, and CipherKey and CipherIv hash it into
	/// the key and IV; changing it leaves stored LoginPwd values undecryptable and makes
	/// CheckPassword fail for them.
	/// </summary>
	private string encryptionKey = StringResources.hic(-1776120747);

	/// <summary>
	/// Base properties are set before Initialize(false), so a fresh record comes out with the
	/// new-user defaults, such as all export flags true and the 365-day interval.
	/// </summary>
	public UserRecord(MainApplication application)
	{
		BaseApplication = application;
		ObjectLocation = valdatra.DBObjectLocationEnum.System;
		ObjectName = StringResources.hic(-1776120757);
		ModuleCaption = StringResources.hic(-1776120770);
		HasAccessRights = true;
		Initialize(false);
	}

	[LengthField(50)]
	[Persisted]
	public string Jmeno
	{
		get
		{
			return jmeno;
		}
		set
		{
			jmeno = value;
		}
	}

	[LengthField(50)]
	[Persisted]
	public string LoginName
	{
		get
		{
			return loginName;
		}
		set
		{
			loginName = value;
		}
	}

	/// <summary>
	/// Holds the Base64 ciphertext that SetPassword writes, not the typed password; plain text
	/// assigned here would break LoginPwdPlainText (Convert.FromBase64String rejects it) and would
	/// never match in CheckPassword.
	/// </summary>
	[Persisted]
	[LengthField(255)]
	public string LoginPwd
	{
		get
		{
			return loginPwd;
		}
		set
		{
			loginPwd = value;
		}
	}

	[Persisted]
	public bool Blocked
	{
		get
		{
			return blocked;
		}
		set
		{
			blocked = value;
		}
	}

	[Persisted]
	[LengthField(0)]
	public string Remark
	{
		get
		{
			return remark;
		}
		set
		{
			remark = value;
		}
	}

    /// <summary>
    /// GetAccessRight finds these AccessRightsEnum properties by a name built from the module name,
    /// so renaming one makes that lookup return None for its module.
    /// </summary>
    [Persisted]
    public valdatra.AccessRightsEnum Adresa_AR
	{
		get
		{
			return adresaAR;
		}
		set
		{
			adresaAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum User_AR
	{
		get
		{
			return userAR;
		}
		set
		{
			userAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum Agenda_AR
	{
		get
		{
			return agendaAR;
		}
		set
		{
			agendaAR = value;
		}
	}

	[LengthField(0)]
	[Persisted]
	public string AccessibleAgendaIDs
	{
		get
		{
			return accessibleAgendaIDs;
		}
		set
		{
			accessibleAgendaIDs = value;
		}
	}

	[Persisted]
	public Guid DefaultAgenda_ID
	{
		get
		{
			return defaultAgendaID;
		}
		set
		{
			defaultAgendaID = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum Firma_AR
	{
		get
		{
			return firmaAR;
		}
		set
		{
			firmaAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum SdilenaSlozka_AR
	{
		get
		{
			return sdilenaSlozkaAR;
		}
		set
		{
			sdilenaSlozkaAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum GlobalniNastaveni_AR
	{
		get
		{
			return globalniNastaveniAR;
		}
		set
		{
			globalniNastaveniAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum CiselnaRada_AR
	{
		get
		{
			return ciselnaRadaAR;
		}
		set
		{
			ciselnaRadaAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum Cenik_AR
	{
		get
		{
			return cenikAR;
		}
		set
		{
			cenikAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum KurzovniListek_AR
	{
		get
		{
			return kurzovniListekAR;
		}
		set
		{
			kurzovniListekAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum Poptavka_AR
	{
		get
		{
			return poptavkaAR;
		}
		set
		{
			poptavkaAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum Nabidka_AR
	{
		get
		{
			return nabidkaAR;
		}
		set
		{
			nabidkaAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum Objednavka_AR
	{
		get
		{
			return objednavkaAR;
		}
		set
		{
			objednavkaAR = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum Zakazka_AR
	{
		get
		{
			return zakazkaAR;
		}
		set
		{
			zakazkaAR = value;
		}
	}

	[Persisted]
	public bool AllowUserLock
	{
		get
		{
			return allowUserLock;
		}
		set
		{
			allowUserLock = value;
		}
	}

	[Persisted]
	public bool AllowNakupniCena
	{
		get
		{
			return allowNakupniCena;
		}
		set
		{
			allowNakupniCena = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum BankovniUcet_AR
    {
        get
        {
            return bankovniUcetAR;
        }
        set
        {
            bankovniUcetAR = value;
        }
    }

    [Persisted]
    public valdatra.AccessRightsEnum Zaloha_AR
    {
        get
        {
            return zalohaAR;
        }
        set
        {
            zalohaAR = value;
        }
    }

    [Persisted]
    public valdatra.AccessRightsEnum ObnovaZalohy_AR
    {
        get
        {
            return obnovaZalohyAR;
        }
        set
        {
            obnovaZalohyAR = value;
        }
    }

	[Persisted]
	public bool AllowKomentarFlag
	{
		get
		{
			return allowKomentarFlag;
		}
		set
		{
			allowKomentarFlag = value;
		}
	}

	[Persisted]
	public bool AllowKomentarText
	{
		get
		{
			return allowKomentarText;
		}
		set
		{
			allowKomentarText = value;
		}
	}

	/// <summary>
	/// Validate appends this user's Id only when the list already holds something; an empty list
	/// stays empty.
	/// </summary>
	[Persisted]
	[LengthField(0)]
	public string AccessibleCreateUserIDs_Poptavka
	{
		get
		{
			return accessibleCreateUserIDsPoptavka;
		}
		set
		{
			accessibleCreateUserIDsPoptavka = value;
		}
	}

	[Persisted]
	[LengthField(0)]
	public string AccessibleCreateUserIDs_Nabidka
	{
		get
		{
			return accessibleCreateUserIDsNabidka;
		}
		set
		{
			accessibleCreateUserIDsNabidka = value;
		}
	}

	[Persisted]
	[LengthField(0)]
	public string AccessibleCreateUserIDs_Objednavka
	{
		get
		{
			return accessibleCreateUserIDsObjednavka;
		}
		set
		{
			accessibleCreateUserIDsObjednavka = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum Poznamka_AR
    {
        get
        {
            return poznamkaAR;
        }
        set
        {
            poznamkaAR = value;
        }
    }

    [Persisted]
    public valdatra.AccessRightsEnum CenovaSkupina_AR
    {
        get
        {
            return cenovaSkupinaAR;
        }
        set
        {
            cenovaSkupinaAR = value;
        }
    }

    [Persisted]
    public valdatra.AccessRightsEnum CenovaHladina_AR
    {
        get
        {
            return cenovaHladinaAR;
        }
        set
        {
            cenovaHladinaAR = value;
        }
    }

    [Persisted]
    public valdatra.AccessRightsEnum Identifikator_AR
    {
        get
        {
            return identifikatorAR;
        }
        set
        {
            identifikatorAR = value;
        }
    }

    [Persisted]
    public valdatra.AccessRightsEnum VolnyText_AR
    {
        get
        {
            return volnyTextAR;
        }
        set
        {
            volnyTextAR = value;
        }
    }

	[Persisted]
	public bool AllowEditorPredloh
	{
		get
		{
			return allowEditorPredloh;
		}
		set
		{
			allowEditorPredloh = value;
		}
	}

	[LengthField(50)]
	[Persisted]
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
	}

	[LengthField(30)]
	[Persisted]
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
	}

	[Persisted]
	public bool AllowClientDataExchangeExport
	{
		get
		{
			return allowClientDataExchangeExport;
		}
		set
		{
			allowClientDataExchangeExport = value;
		}
	}

	[Persisted]
	public bool AllowClientDataExchangeImport
	{
		get
		{
			return allowClientDataExchangeImport;
		}
		set
		{
			allowClientDataExchangeImport = value;
		}
	}

	/// <summary>
	/// Only SetPassword reads this flag, so turning it on does not recheck a password that is
	/// already stored.
	/// </summary>
	[Persisted]
	public bool RequireStrongPwd
	{
		get
		{
			return requireStrongPwd;
		}
		set
		{
			requireStrongPwd = value;
		}
	}

	[Persisted]
	public bool UserCanChangePwd
	{
		get
		{
			return userCanChangePwd;
		}
		set
		{
			userCanChangePwd = value;
		}
	}

	[Persisted]
	public bool ForcePwdChange
	{
		get
		{
			return forcePwdChange;
		}
		set
		{
			forcePwdChange = value;
		}
	}

	[Persisted]
	public int PwdChangeNumberOfDays
	{
		get
		{
			return pwdChangeNumberOfDays;
		}
		set
		{
			pwdChangeNumberOfDays = value;
		}
	}

	/// <summary>
	/// SetPassword and both branches of Initialize set this to today's date with the time part
	/// dropped.
	/// </summary>
	[Persisted]
	public DateTime LastPwdChangeDate
	{
		get
		{
			return lastPwdChangeDate;
		}
		set
		{
			lastPwdChangeDate = value;
		}
	}

	/// <summary>
	/// The Print, PDF and Other flags of each entity are read by CanPrint; Initialize(false) turns
	/// them all on, while a copy keeps the source's values.
	/// </summary>
	[Persisted]
	public bool XPrint_Poptavka
	{
		get
		{
			return xPrintPoptavka;
		}
		set
		{
			xPrintPoptavka = value;
		}
	}

	[Persisted]
	public bool XPDF_Poptavka
	{
		get
		{
			return xPdfPoptavka;
		}
		set
		{
			xPdfPoptavka = value;
		}
	}

	[Persisted]
	public bool XOther_Poptavka
	{
		get
		{
			return xOtherPoptavka;
		}
		set
		{
			xOtherPoptavka = value;
		}
	}

	[Persisted]
	public bool XPrint_Nabidka
	{
		get
		{
			return xPrintNabidka;
		}
		set
		{
			xPrintNabidka = value;
		}
	}

	[Persisted]
	public bool XPDF_Nabidka
	{
		get
		{
			return xPdfNabidka;
		}
		set
		{
			xPdfNabidka = value;
		}
	}

	[Persisted]
	public bool XOther_Nabidka
	{
		get
		{
			return xOtherNabidka;
		}
		set
		{
			xOtherNabidka = value;
		}
	}

	[Persisted]
	public bool XPrint_Objednavka
	{
		get
		{
			return xPrintObjednavka;
		}
		set
		{
			xPrintObjednavka = value;
		}
	}

	[Persisted]
	public bool XPDF_Objednavka
	{
		get
		{
			return xPdfObjednavka;
		}
		set
		{
			xPdfObjednavka = value;
		}
	}

	[Persisted]
	public bool XOther_Objednavka
	{
		get
		{
			return xOtherObjednavka;
		}
		set
		{
			xOtherObjednavka = value;
		}
	}

	[Persisted]
	public bool XPrint_Adresa
	{
		get
		{
			return xPrintAdresa;
		}
		set
		{
			xPrintAdresa = value;
		}
	}

	[Persisted]
	public bool XPDF_Adresa
	{
		get
		{
			return xPdfAdresa;
		}
		set
		{
			xPdfAdresa = value;
		}
	}

	[Persisted]
	public bool XOther_Adresa
	{
		get
		{
			return xOtherAdresa;
		}
		set
		{
			xOtherAdresa = value;
		}
	}

	[Persisted]
	public bool XPrint_Cenik
	{
		get
		{
			return xPrintCenik;
		}
		set
		{
			xPrintCenik = value;
		}
	}

	[Persisted]
	public bool XPDF_Cenik
	{
		get
		{
			return xPdfCenik;
		}
		set
		{
			xPdfCenik = value;
		}
	}

	[Persisted]
	public bool XOther_Cenik
	{
		get
		{
			return xOtherCenik;
		}
		set
		{
			xOtherCenik = value;
		}
	}

	[Persisted]
	public bool XPrint_Poznamka
	{
		get
		{
			return xPrintPoznamka;
		}
		set
		{
			xPrintPoznamka = value;
		}
	}

	[Persisted]
	public bool XPDF_Poznamka
	{
		get
		{
			return xPdfPoznamka;
		}
		set
		{
			xPdfPoznamka = value;
		}
	}

	[Persisted]
	public bool XOther_Poznamka
	{
		get
		{
			return xOtherPoznamka;
		}
		set
		{
			xOtherPoznamka = value;
		}
	}

	[Persisted]
	public bool XPrint_Zakazka
	{
		get
		{
			return xPrintZakazka;
		}
		set
		{
			xPrintZakazka = value;
		}
	}

	[Persisted]
	public bool XPDF_Zakazka
	{
		get
		{
			return xPdfZakazka;
		}
		set
		{
			xPdfZakazka = value;
		}
	}

	[Persisted]
	public bool XOther_Zakazka
	{
		get
		{
			return xOtherZakazka;
		}
		set
		{
			xOtherZakazka = value;
		}
	}

    [Persisted]
    public valdatra.AccessRightsEnum GDPRWorker_AR
    {
        get
        {
            return gdprWorkerAR;
        }
        set
        {
            gdprWorkerAR = value;
        }
    }

    [Persisted]
    public valdatra.AccessRightsEnum Automatic_AR
    {
        get
        {
            return automaticAR;
        }
        set
        {
            automaticAR = value;
        }
    }

	/// <summary>
	/// CanPrint reads these for the MultiRecords operation type; each defaults to true for a new
	/// record.
	/// </summary>
	[Persisted]
	public bool XMultiRecords_Poptavka
	{
		get
		{
			return xMultiRecordsPoptavka;
		}
		set
		{
			xMultiRecordsPoptavka = value;
		}
	}

	[Persisted]
	public bool XMultiRecords_Nabidka
	{
		get
		{
			return xMultiRecordsNabidka;
		}
		set
		{
			xMultiRecordsNabidka = value;
		}
	}

	[Persisted]
	public bool XMultiRecords_Objednavka
	{
		get
		{
			return xMultiRecordsObjednavka;
		}
		set
		{
			xMultiRecordsObjednavka = value;
		}
	}

	[Persisted]
	public bool XMultiRecords_Adresa
	{
		get
		{
			return xMultiRecordsAdresa;
		}
		set
		{
			xMultiRecordsAdresa = value;
		}
	}

	[Persisted]
	public bool XMultiRecords_Cenik
	{
		get
		{
			return xMultiRecordsCenik;
		}
		set
		{
			xMultiRecordsCenik = value;
		}
	}

	[Persisted]
	public bool XMultiRecords_Poznamka
	{
		get
		{
			return xMultiRecordsPoznamka;
		}
		set
		{
			xMultiRecordsPoznamka = value;
		}
	}

	[Persisted]
	public bool XMultiRecords_Zakazka
	{
		get
		{
			return xMultiRecordsZakazka;
		}
		set
		{
			xMultiRecordsZakazka = value;
		}
	}

	/// <summary>
	/// Only Full on User_AR counts; Full on any other module does not make the user an
	/// administrator.
	/// </summary>
	public bool IsAdministrator
	{
		get
		{
			return User_AR == valdatra.AccessRightsEnum.Full;
		}
	}

	/// <summary>
	/// Decrypts on every read; a null or empty LoginPwd, as after a copy through Initialize(true),
	/// yields an empty string.
	/// </summary>
	public string LoginPwdPlainText
	{
		get
		{
			return DecryptText(LoginPwd, encryptionKey);
		}
	}

    /// <summary>
    /// CanAddUser comes first and stops here with an info message whenever AnyUserExists finds a
    /// row; then the base check runs, then the modal form.
    /// </summary>
    public override bool Edit()
	{
		if (!CanAddUser())
		{
			return false;
		}
		if (!base.Edit())
		{
			return false;
		}
		return ShowEditForm();
	}

    /// <summary>
    /// LoadRecord fills this instance before the form opens; if it fails, the ErrorMessage left by
    /// the load is shown.
    /// </summary>
    public override bool Edit(Guid id)
	{
		if (!base.Edit(id))
		{
			return false;
		}
		if (!LoadRecord(id))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return false;
		}
		return ShowEditForm();
	}

    /// <summary>
    /// Copy path: the source record is loaded into this instance, then marked new and passed to
    /// Initialize(true), which clears LoginPwd and resets LastPwdChangeDate. That must follow the
    /// load, or the loaded password would survive; rights and export flags stay as copied.
    /// </summary>
    public override bool Create(Guid sourceId)
	{
		if (!CanAddUser())
		{
			return false;
		}
		if (!base.Create(sourceId))
		{
			return false;
		}
		if (!LoadRecord(sourceId))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return false;
		}
		IsNew = true;
		Initialize(true);
		return ShowEditForm();
	}

    /// <summary>
    /// LoadObject writes the stored values straight into this instance, and only after the base
    /// load succeeds.
    /// </summary>
    public override bool LoadRecord(Guid id)
	{
		if (!base.LoadRecord(id))
		{
			return false;
		}
		if (!LoadObject(id, this))
		{
			return false;
		}
		return true;
	}

    /// <summary>
    /// SaveObject runs only after base.Save returns true.
    /// </summary>
    public override bool Save()
	{
		if (!base.Save())
		{
			return false;
		}
		if (!SaveObject(this))
		{
			return false;
		}
		return true;
	}

    /// <summary>
    /// Deleting the signed-in user and deleting an id with no row are refused before the base runs.
    /// The record is then loaded so this instance holds its values when DeleteObject is called.
    /// </summary>
    public override bool Delete(Guid id, bool flag)
	{
		if (id == BaseApplication.CurrentUser.Id)
		{
			ErrorMessage = StringResources.hic(-1776120805);
			return false;
		}
		if (!UserExists(id))
		{
			ErrorMessage = StringResources.hic(-1776120670);
			return false;
		}
		if (!base.Delete(id, flag))
		{
			return false;
		}
		if (!LoadRecord(id))
		{
			BaseApplication.ShowErrorMessage(ErrorMessage);
			return false;
		}
		return DeleteObject(id, this);
	}

    /// <summary>
    /// The dialog gets this object as its BaseObject, and only an OK result yields true.
    /// </summary>
    public override bool ShowEditForm()
	{
		bool result = false;
		if (!base.ShowEditForm())
		{
			return false;
		}
		using (UserEditForm editForm = new UserEditForm())
		{
			editForm.BaseObject = this;
				if (editForm.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
			{
				result = true;
			}
		}
		// Runs after the form is disposed, whatever the dialog result, so Cancel also releases the
		// lock.
		ReleaseLock();
		return result;
	}

	/// <summary>
	/// Builds a property name by formatting moduleName into a resource pattern and reads it by
	/// reflection; if no public property has that name the result is None. A matching property must
	/// hold an AccessRightsEnum, or the cast throws.
	/// </summary>
	public valdatra.AccessRightsEnum GetAccessRight(string moduleName)
	{
		valdatra.AccessRightsEnum AccessRights = valdatra.AccessRightsEnum.None;
		global::System.Reflection.PropertyInfo property = GetType().GetProperty(string.Format(StringResources.hic(-1776119855), moduleName));
		if (property == null)
		{
			return AccessRights;
		}
		object value = property.GetValue(this, null);
		AccessRights = (valdatra.AccessRightsEnum)value;
		return AccessRights;
	}

	/// <summary>
	/// Starts at true, so a report type or operation type without a case here is allowed. List and
	/// card reports share one flag set: KartaPoptavky with PDF and SeznamPoptavek with PDF both
	/// return XPDF_Poptavka.
	/// </summary>
	public bool CanPrint(valdatra.PrintReportTypeEnum PrintReportType, valdatra.PrintExportOperationTypeEnum OperationType)
	{
		bool result = true;
		switch (PrintReportType)
		{
		case valdatra.PrintReportTypeEnum.SeznamPoptavek:
		case valdatra.PrintReportTypeEnum.KartaPoptavky:
			switch (OperationType)
			{
			case valdatra.PrintExportOperationTypeEnum.Print:
				result = XPrint_Poptavka;
				break;
			case valdatra.PrintExportOperationTypeEnum.PDF:
				result = XPDF_Poptavka;
				break;
			case valdatra.PrintExportOperationTypeEnum.Other:
				result = XOther_Poptavka;
				break;
			case valdatra.PrintExportOperationTypeEnum.MultiRecords:
				result = XMultiRecords_Poptavka;
				break;
			}
			break;
		case valdatra.PrintReportTypeEnum.KartaNabidky:
		case valdatra.PrintReportTypeEnum.SeznamNabidek:
			switch (OperationType)
			{
			case valdatra.PrintExportOperationTypeEnum.Print:
				result = XPrint_Nabidka;
				break;
			case valdatra.PrintExportOperationTypeEnum.PDF:
				result = XPDF_Nabidka;
				break;
			case valdatra.PrintExportOperationTypeEnum.Other:
				result = XOther_Nabidka;
				break;
			case valdatra.PrintExportOperationTypeEnum.MultiRecords:
				result = XMultiRecords_Nabidka;
				break;
			}
			break;
		case valdatra.PrintReportTypeEnum.KartaObjednavky:
		case valdatra.PrintReportTypeEnum.SeznamObjednavek:
			switch (OperationType)
			{
			case valdatra.PrintExportOperationTypeEnum.Print:
				result = XPrint_Objednavka;
				break;
			case valdatra.PrintExportOperationTypeEnum.PDF:
				result = XPDF_Objednavka;
				break;
			case valdatra.PrintExportOperationTypeEnum.Other:
				result = XOther_Objednavka;
				break;
			case valdatra.PrintExportOperationTypeEnum.MultiRecords:
				result = XMultiRecords_Objednavka;
				break;
			}
			break;
		// Addresses, price lists and notes each have a single report type mapped here.
		case valdatra.PrintReportTypeEnum.SeznamAdres:
			switch (OperationType)
			{
			case valdatra.PrintExportOperationTypeEnum.Print:
				result = XPrint_Adresa;
				break;
			case valdatra.PrintExportOperationTypeEnum.PDF:
				result = XPDF_Adresa;
				break;
			case valdatra.PrintExportOperationTypeEnum.Other:
				result = XOther_Adresa;
				break;
			case valdatra.PrintExportOperationTypeEnum.MultiRecords:
				result = XMultiRecords_Adresa;
				break;
			}
			break;
		case valdatra.PrintReportTypeEnum.SeznamCeniku:
			switch (OperationType)
			{
			case valdatra.PrintExportOperationTypeEnum.Print:
				result = XPrint_Cenik;
				break;
			case valdatra.PrintExportOperationTypeEnum.PDF:
				result = XPDF_Cenik;
				break;
			case valdatra.PrintExportOperationTypeEnum.Other:
				result = XOther_Cenik;
				break;
			case valdatra.PrintExportOperationTypeEnum.MultiRecords:
				result = XMultiRecords_Cenik;
				break;
			}
			break;
		case valdatra.PrintReportTypeEnum.KartaPoznamky:
			switch (OperationType)
			{
			case valdatra.PrintExportOperationTypeEnum.Print:
				result = XPrint_Poznamka;
				break;
			case valdatra.PrintExportOperationTypeEnum.PDF:
				result = XPDF_Poznamka;
				break;
			case valdatra.PrintExportOperationTypeEnum.Other:
				result = XOther_Poznamka;
				break;
			case valdatra.PrintExportOperationTypeEnum.MultiRecords:
				result = XMultiRecords_Poznamka;
				break;
			}
			break;
		case valdatra.PrintReportTypeEnum.KartaZakazky:
		case valdatra.PrintReportTypeEnum.SeznamZakazek:
			switch (OperationType)
			{
			case valdatra.PrintExportOperationTypeEnum.Print:
				result = XPrint_Zakazka;
				break;
			case valdatra.PrintExportOperationTypeEnum.PDF:
				result = XPDF_Zakazka;
				break;
			case valdatra.PrintExportOperationTypeEnum.Other:
				result = XOther_Zakazka;
				break;
			case valdatra.PrintExportOperationTypeEnum.MultiRecords:
				result = XMultiRecords_Zakazka;
				break;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// These members only forward to GetAccessRight, CanPrint, ShowError or FormatMessage and add
	/// no checks of their own.
	/// </summary>
	public valdatra.AccessRightsEnum GetUserRightsForEntity(string moduleName) { return GetAccessRight(moduleName); }


	public valdatra.AccessRightsEnum GetAccessRights(string moduleName) { return GetAccessRight(moduleName); }

	public bool CanPrintExport(valdatra.PrintReportTypeEnum PrintReportType, valdatra.PrintExportOperationTypeEnum OperationType) { return CanPrint(PrintReportType, OperationType); }

	public bool HasPrintPermission(valdatra.PrintReportTypeEnum PrintReportType, valdatra.PrintExportOperationTypeEnum OperationType) { return CanPrint(PrintReportType, OperationType); }

	public void ShowNoRightMessage(string UserName) { ShowError(UserName); }

	public void ShowAccessDenied(string UserName) { ShowError(UserName); }


	public string GetMessageText(string UserName) { return FormatMessage(UserName); }

	// RijndaelHelper works on bytes: the text goes in as UTF-8 and comes out as Base64; the key and
	// IV are taken from the hashes of the key text. RestoreSettings uses them too.
	internal static string EncryptText(string text, string key)
	{
		// A null text makes Encoding.GetBytes throw; no null check is done here.
		byte[] data = global::System.Text.Encoding.UTF8.GetBytes(text);
		return Convert.ToBase64String(RijndaelHelper.Encrypt(data, CipherKey(key), CipherIv(key)));
	}

	internal static string DecryptText(string text, string key)
	{
		// Null or empty ciphertext returns an empty string without decrypting; any other text must
		// be valid Base64, or Convert.FromBase64String throws FormatException.
		if (string.IsNullOrEmpty(text))
		{
			return string.Empty;
		}
		byte[] data = RijndaelHelper.Decrypt(Convert.FromBase64String(text), CipherKey(key), CipherIv(key));
		return global::System.Text.Encoding.UTF8.GetString(data);
	}

	/// <summary>
	/// SHA-256 always gives 32 bytes, which is a 256-bit key whatever the length of the key text.
	/// </summary>
	private static byte[] CipherKey(string key)
	{
		using (global::System.Security.Cryptography.SHA256 sha = global::System.Security.Cryptography.SHA256.Create())
		{
			return sha.ComputeHash(global::System.Text.Encoding.UTF8.GetBytes(key));
		}
	}

	/// <summary>
	/// MD5 always gives 16 bytes, matching Rijndael's 128-bit block; because the IV comes from the
	/// key text alone, equal passwords give equal ciphertext, which the string comparison in
	/// CheckPassword relies on.
	/// </summary>
	private static byte[] CipherIv(string key)
	{
		using (global::System.Security.Cryptography.MD5 md5 = global::System.Security.Cryptography.MD5.Create())
		{
			return md5.ComputeHash(global::System.Text.Encoding.UTF8.GetBytes(key));
		}
	}

	public void ShowError(string UserName)
	{
		BaseApplication.ShowErrorMessage(FormatMessage(UserName));
	}

	public string FormatMessage(string UserName)
	{
		// The user name fills the single placeholder of a resource format string.
		return string.Format(StringResources.hic(-1776119870), UserName);
	}

	/// <summary>
	/// The login travels as the value of a name/value parameter pair instead of being written into
	/// the SQL text. No row returns Guid.Empty, which LoadByLogin and LoginExists treat as "not
	/// found"; a non-null value must be a Guid, or the cast throws.
	/// </summary>
	public Guid FindUserId(string UserName)
	{
		Guid result = default(Guid);
		string cmdText = StringResources.hic(-1776120249);
		SqlConnection systemConnection = BaseApplication.SQLServer.SystemConnection;
		SqlTransaction cmdTransaction = null;
		object[] cmdParms = new object[2]
		{
			StringResources.hic(-1776120319),
			UserName
		};
		object obj = SettingsContainer.DatabaseSettings.ExecuteScalar(cmdText, systemConnection, cmdTransaction, cmdParms);
		if (obj == null)
		{
			return result;
		}
		result = (Guid)obj;
		return result;
	}

	public bool UserExists(Guid ID)
	{
		bool result = false;
		// Here the Guid is formatted into the query text itself, in its 36-character hyphenated
		// form, and no parameters are passed.
		string cmdText = string.Format(StringResources.hic(-1776120066), ID.ToString());
		object obj = SettingsContainer.DatabaseSettings.ExecuteScalar(cmdText, BaseApplication.SQLServer.SystemConnection, null, new object[0]);
		// Any non-null scalar counts as existing, whatever the column value.
		if (obj == null)
		{
			return result;
		}
		result = true;
		return result;
	}

	/// <summary>
	/// An unknown login returns false and leaves this instance's fields untouched; otherwise the
	/// whole record is loaded.
	/// </summary>
	public bool LoadByLogin(string UserName)
	{
		bool result = false;
		Guid guid = FindUserId(UserName);
		if (guid == Guid.Empty)
		{
			return result;
		}
		return LoadRecord(guid);
	}

	public bool LoginExists(string UserName)
	{
		return FindUserId(UserName) != Guid.Empty;
	}

	/// <summary>
	/// True as soon as the query returns any non-null scalar; CanAddUser builds on this.
	/// </summary>
	public bool AnyUserExists()
	{
		bool result = false;
		object obj = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.hic(-1776120161), BaseApplication.SQLServer.SystemConnection, null, new object[0]);
		if (obj == null)
		{
			return result;
		}
		result = true;
		return result;
	}

	public bool CheckPassword(string UserName, string Password)
	{
		bool result = false;
		EncryptText(Password, encryptionKey);
		string cmdText = StringResources.hic(-1776094896);
		SqlConnection systemConnection = BaseApplication.SQLServer.SystemConnection;
		SqlTransaction cmdTransaction = null;
		object[] cmdParms = new object[2]
		{
			StringResources.hic(-1776120319),
			UserName
		};
		// No row for the login gives false before any comparison is made.
		object obj = SettingsContainer.DatabaseSettings.ExecuteScalar(cmdText, systemConnection, cmdTransaction, cmdParms);
		if (obj == null)
		{
			return result;
		}
		// Compares the stored string with fresh ciphertext of the candidate, ordinally and
		// case-sensitively; an encrypted empty password is compared the same way as any other.
		if (obj.ToString() != EncryptText(Password, encryptionKey))
		{
			return result;
		}
		result = true;
		return result;
	}

	public bool SetPassword(string password)
	{
		// Null or empty is refused before the strength rules, even when RequireStrongPwd is off.
		if (string.IsNullOrEmpty(password))
		{
			ErrorMessage = StringResources.hic(-1776094740);
			return false;
		}
		// Strong means at least one lower-case letter, one upper-case letter, one digit and one
		// character that is neither letter nor digit, with length at least 8. "Abcdef1!" passes;
		// "abcdef1!" fails for lack of an upper-case letter, and a space counts as the
		// non-alphanumeric character.
		if (RequireStrongPwd)
		{
			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;
			bool flag4 = false;
			string text = password;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (char.IsLower(c))
				{
					flag = true;
				}
				if (char.IsUpper(c))
				{
					flag2 = true;
				}
				if (char.IsDigit(c))
				{
					flag3 = true;
				}
				if (!char.IsLetterOrDigit(c))
				{
					flag4 = true;
				}
			}
			if (!flag || !flag2 || !flag3 || !flag4 || password.Length < 8)
			{
				ErrorMessage = StringResources.hic(-1776094769);
				return false;
			}
		}
		// Only the in-memory record changes here; the new ciphertext is stored when Save runs.
		LoginPwd = EncryptText(password, encryptionKey);
		LastPwdChangeDate = global::System.DateTime.Now.Date;
		return true;
	}

    /// <summary>
    /// false sets defaults for a brand-new user; true is the copy path from Create and resets only
    /// the password fields. The cleared LoginPwd then makes Validate refuse the copy until a
    /// password is set.
    /// </summary>
    protected override bool Initialize(bool isCopy)
	{
		base.Initialize(isCopy);
		if (!isCopy)
		{
			AllowUserLock = true;
			AllowNakupniCena = true;
			AllowKomentarFlag = true;
			AllowKomentarText = true;
			AllowEditorPredloh = false;
			AllowClientDataExchangeExport = true;
			AllowClientDataExchangeImport = true;
			RequireStrongPwd = false;
			UserCanChangePwd = false;
			ForcePwdChange = false;
			PwdChangeNumberOfDays = 365;
			LastPwdChangeDate = global::System.DateTime.Now.Date;
			XPrint_Poptavka = true;
			XPDF_Poptavka = true;
			XOther_Poptavka = true;
			XPrint_Nabidka = true;
			XPDF_Nabidka = true;
			XOther_Nabidka = true;
			XPrint_Objednavka = true;
			XPDF_Objednavka = true;
			XOther_Objednavka = true;
			XPrint_Adresa = true;
			XPDF_Adresa = true;
			XOther_Adresa = true;
			XPrint_Cenik = true;
			XPDF_Cenik = true;
			XOther_Cenik = true;
			XPrint_Poznamka = true;
			XPDF_Poznamka = true;
			XOther_Poznamka = true;
			XPrint_Zakazka = true;
			XPDF_Zakazka = true;
			XOther_Zakazka = true;
			XMultiRecords_Poptavka = true;
			XMultiRecords_Nabidka = true;
			XMultiRecords_Objednavka = true;
			XMultiRecords_Adresa = true;
			XMultiRecords_Cenik = true;
			XMultiRecords_Poznamka = true;
			XMultiRecords_Zakazka = true;
		}
		else
		{
			LoginPwd = string.Empty;
			LastPwdChangeDate = global::System.DateTime.Now.Date;
		}
		return true;
	}

    /// <summary>
    /// Checks run in order: base, non-empty name, non-empty login, login not held by a different
    /// id, and a password for new records. A matching id equal to this record's own Id passes, so a
    /// user keeps their own login on resave.
    /// </summary>
    protected override bool Validate()
	{
		if (!base.Validate())
		{
			return false;
		}
		if (string.IsNullOrEmpty(Jmeno))
		{
			ErrorMessage = StringResources.hic(-1776095013);
			return false;
		}
		if (string.IsNullOrEmpty(LoginName))
		{
			ErrorMessage = StringResources.hic(-1776095098);
			return false;
		}
		Guid guid = FindUserId(LoginName);
		if (guid != Guid.Empty && guid != Id)
		{
			ErrorMessage = StringResources.hic(-1776094385);
			return false;
		}
		if (IsNew && string.IsNullOrEmpty(LoginPwd))
		{
			ErrorMessage = StringResources.hic(-1776094246);
			return false;
		}
		// This existence check is skipped only for an unblocked administrator.
		if (!IsAdministrator || Blocked)
		{
			if (!UserExists(Id))
			{
				ErrorMessage = StringResources.hic(-1776094603);
				return false;
			}
		}
		// Adds the user's own Id to each non-empty creator list before the record is saved.
		if (!string.IsNullOrEmpty(AccessibleCreateUserIDs_Poptavka))
		{
			AccessibleCreateUserIDs_Poptavka = SettingsContainer.DatabaseSettings.AddToGuidList(AccessibleCreateUserIDs_Poptavka, Id);
		}
		if (!string.IsNullOrEmpty(AccessibleCreateUserIDs_Nabidka))
		{
			AccessibleCreateUserIDs_Nabidka = SettingsContainer.DatabaseSettings.AddToGuidList(AccessibleCreateUserIDs_Nabidka, Id);
		}
		if (!string.IsNullOrEmpty(AccessibleCreateUserIDs_Objednavka))
		{
			AccessibleCreateUserIDs_Objednavka = SettingsContainer.DatabaseSettings.AddToGuidList(AccessibleCreateUserIDs_Objednavka, Id);
		}
		return true;
	}

	/// <summary>
	/// Shows an info message and returns false whenever AnyUserExists reports a row; only an empty
	/// user table lets Edit() and Create go on.
	/// </summary>
	private bool CanAddUser()
	{
		if (AnyUserExists())
		{
			BaseApplication.ShowInfoMessage(StringResources.hic(-1776094518));
			return false;
		}
		return true;
	}

    /// <summary>
    /// Adds nothing to the base cleanup.
    /// </summary>
    protected override void ReleaseResources(bool isCopy)
	{
		base.ReleaseResources(isCopy);
	}
}
