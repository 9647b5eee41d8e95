/*
 * Holds the program's licence state in memory and decides whether a named module may be used.
 * ActivateLicence reads a stored activation code from the system database, hands it to a
 * LicenceClient, runs the requested action and, on success, copies the client's results into the
 * properties. CheckLicenceStatus and CheckLicenceVariant then judge module access from those
 * properties together with the last run date and the trial-limit flag. Settings are kept as
 * encrypted INI text in numbered rows through SaveSetting: number 2 takes the last run date, 7 the
 * trial-limit flag and 4 the activation code with the database identifier. Until an activation
 * succeeds, the status stays ExpiredTrial, so CheckLicenceStatus denies every module.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Xml;

internal sealed class LicenceManager : IDisposable
{
    #region Interface proměnné ==================================================================
    /// <summary>
    /// Only records that Dispose ran; DisposeManaged releases nothing else.
    /// </summary>
    private bool disposed;
    private MainApplication baseApplication;
    private string licenceRegUserName;
    private string licenceAddCode;
    private DateTime licenceExpirationDate;
    private int licenceNumberOfLicenses;
    private valdatra.LicenceVariantType licenceVariant;
    private valdatra.LicenceStatusType licenceStatus;
    private bool licenceSubscription;
    private DateTime lastRunDate;
    private bool hasTrialLimitOver;
    #endregion

    #region Konstruktor a Dispose ==================================================================
    public LicenceManager(MainApplication baseApplication)
    {
        BaseApplication = baseApplication;
        // Starting values: status ExpiredTrial, which denies access, and the minimum date as the
        // last run date.
        LicenceStatus = valdatra.LicenceStatusType.ExpiredTrial;
        LastRunDate = SettingsContainer.DatabaseSettings.MinDate;
        HasTrialLimitOver = false;
    }

    public void Dispose()
    {
        DisposeManaged(true);
        GC.SuppressFinalize(this);
    }

    protected void DisposeManaged(bool disposing)
    {
        if (!disposed)
        {
            disposed = true;
        }
    }
    #endregion

    #region Vlastnosti ==================================================================
    public MainApplication BaseApplication { get { return baseApplication; } set { baseApplication = value; } }
    public string LicenceRegUserName { get { return licenceRegUserName; } set { licenceRegUserName = value; } }
    public string LicenceAddCode { get { return licenceAddCode; } set { licenceAddCode = value; } }
    public DateTime LicenceExpirationDate { get { return licenceExpirationDate; } set { licenceExpirationDate = value; } }
    public int LicenceNumberOfLicenses { get { return licenceNumberOfLicenses; } set { licenceNumberOfLicenses = value; } }
    public valdatra.LicenceVariantType LicenceVariant { get { return licenceVariant; } set { licenceVariant = value; } }
    public valdatra.LicenceStatusType LicenceStatus { get { return licenceStatus; } set { licenceStatus = value; } }
    public bool LicenceSubscription { get { return licenceSubscription; } set { licenceSubscription = value; } }
    public DateTime LastRunDate { get { return lastRunDate; } set { lastRunDate = value; } }
    public bool HasTrialLimitOver { get { return hasTrialLimitOver; } set { hasTrialLimitOver = value; } }
    #endregion

    #region Public metody ==================================================================
    public bool ActivateLicence(valdatra.LicenceActionTypeEnum actionType)
    {
        LicenceClient licenceClient;
        bool isOk = false;
        string activationCode;
        string databaseId;
        // A missing settings row still counts as success and leaves both strings empty. Only a
        // decrypt or parse failure stops here with an error message.
        if (!LoadStoredLicence(out activationCode, out databaseId))
        {
            BaseApplication.ShowErrorMessage(StringResources.GetString(-1775997639));
            return isOk;
        }
        // The stored code is kept only if it was saved for this same database. Example: the code
        // was saved with identifier X and GetDatabaseIdentifier now returns Y, so the code is
        // dropped and the client starts without it.
        if (!string.IsNullOrEmpty(activationCode) && databaseId != GetDatabaseIdentifier())
        {
            activationCode = string.Empty;
        }
        licenceClient = new LicenceClient(17549, 20, BaseApplication.ProgramName, BaseApplication.ProgramHumanVersion, StringResources.GetString(-1775820226), StringResources.GetString(-1775813432), string.Empty, true, activationCode);
        // Silent mode and reactivation are set before any action runs.
        licenceClient.SetSilentMode(true);
        licenceClient.SetAllowReactivation(true);
        switch (actionType)
        {
            // LoadOnly and LoadAndShowFormWhenUnregistered differ only in the flag passed to
            // LoadLicence.
            case valdatra.LicenceActionTypeEnum.LoadOnly:
                isOk = licenceClient.LoadLicence(false);
                break;
            case valdatra.LicenceActionTypeEnum.LoadAndShowFormWhenUnregistered:
                isOk = licenceClient.LoadLicence(true);
                break;
            case valdatra.LicenceActionTypeEnum.ChangeNewLicence:
                // The client runs silent: the licence data of a new licence are taken by the
                // program's own activation form.
                using (ActivationForm activationForm = new ActivationForm(licenceClient, true, false))
                    isOk = activationForm.ShowDialog() == System.Windows.Forms.DialogResult.OK && licenceClient.RegisterLicence(false);
                break;
            // Registers only after a successful load. The argument is true when the client already
            // reports a non-empty licence number.
            case valdatra.LicenceActionTypeEnum.RefreshCurrentLicence:
                if (licenceClient.LoadLicence(false))
                {
                    isOk = licenceClient.RegisterLicence(!string.IsNullOrEmpty(licenceClient.GetLicenceNumber()));
                }
                break;
            default:
                break;
        }
        // The properties change only on success; after a failure they keep their earlier values.
        if (isOk)
        {
            LicenceRegUserName = licenceClient.GetRegUserName();
            LicenceAddCode = licenceClient.GetAddCode();
            LicenceExpirationDate = licenceClient.GetExpirationDate();
            LicenceNumberOfLicenses = licenceClient.GetNumberOfLicenses();
            // Premium is tested before Profi, and anything that is neither becomes Lite.
            if (licenceClient.IsPremium())
            {
                LicenceVariant = valdatra.LicenceVariantType.Premium;
            }
            else if (licenceClient.IsProfi())
            {
                LicenceVariant = valdatra.LicenceVariantType.Profi;
            }
            else
            {
                LicenceVariant = valdatra.LicenceVariantType.Lite;
            }
            LicenceSubscription = licenceClient.IsSubscription();
            // The client's status is cast straight to LicenceStatusType, so the two numberings
            // must match.
            LicenceStatus = (valdatra.LicenceStatusType)licenceClient.GetLicenceStatus();
            // For a trial, the registered name is replaced, the last run date and trial-limit flag
            // are reset in memory, and stored settings 1 to 9 are deleted. No activation code is
            // stored on this path.
            if (licenceClient.IsTrial())
            {
                LicenceRegUserName = StringResources.GetString(-1775997676);
                LastRunDate = SettingsContainer.DatabaseSettings.MinDate;
                HasTrialLimitOver = false;
                ClearStoredSettings();
            }
            else if (licenceClient.IsActivationCodeChanged())
            {
                activationCode = licenceClient.GetActivationCode();
                if (!StoreActivationCode(activationCode))
                {
                    BaseApplication.ShowErrorMessage(StringResources.GetString(-1775997687));
                }
            }
        }
        return isOk;
    }

    /// <summary>
    /// Checks run in this order: ExpiredTrial is denied; Trial limits three named modules by a
    /// record count; Registered checks the variant, then subscription expiry, then the build date.
    /// Any other status passes. Example: Trial, a limited module and a count of 51 set the flag,
    /// save it and return false with a message.
    /// </summary>
    public bool CheckLicenceStatus(string moduleName, out string message, SqlTransaction sqlTransaction)
    {
        bool isOk = false;
        message = string.Empty;
        if (LicenceStatus == valdatra.LicenceStatusType.ExpiredTrial)
        {
            message = StringResources.GetString(-1775997468);
            return isOk;
        }
        if (LicenceStatus == valdatra.LicenceStatusType.Trial)
        {
            string limitedModule = string.Empty;
            if (moduleName == StringResources.GetString(-1775827665) || moduleName == StringResources.GetString(-1775827682) || moduleName == StringResources.GetString(-1775827712))
            {
                limitedModule = moduleName;
            }
            if (!string.IsNullOrEmpty(limitedModule))
            {
                bool limitOver = false;
                // Once the flag is set, it denies access without querying the count again.
                if (HasTrialLimitOver)
                {
                    limitOver = true;
                }
                else
                {
                    object count = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.GetString(-1775997780), limitedModule), BaseApplication.SQLServer.AgendaConnection, sqlTransaction);
                    // More than 50 means 51 or more. A null result counts as under the limit. The
                    // count must come back boxed as int.
                    if (count != null && (int)count > 50)
                    {
                        limitOver = true;
                        HasTrialLimitOver = true;
                        SaveTrialLimitState();
                    }
                }
                if (limitOver)
                {
                    message = StringResources.GetString(-1775997058);
                    return isOk;
                }
            }
        }
        if (LicenceStatus == valdatra.LicenceStatusType.Registered)
        {
            if (!CheckLicenceVariant(moduleName))
            {
                // Two module names are replaced by a display caption for the message; any other
                // name is shown as it is.
                string moduleCaption = moduleName;
                if (moduleName == StringResources.GetString(-1775867923))
                {
                    moduleCaption = StringResources.GetString(-1775868755);
                }
                else if (moduleName == StringResources.GetString(-1775806766))
                {
                    moduleCaption = StringResources.GetString(-1775997417);
                }
                message = string.Format(StringResources.GetString(-1775997192), moduleCaption);
                return isOk;
            }
            if (LicenceSubscription)
            {
                // Clamping to LastRunDate means that setting the clock back doesn't help. Example:
                // today is day 5 and the last run was day 9, so day 9 is compared with the expiry
                // date.
                DateTime currentDate = DateTime.Now.Date;
                if (currentDate < LastRunDate)
                {
                    currentDate = LastRunDate;
                }
                if (currentDate > LicenceExpirationDate)
                {
                    message = string.Format(StringResources.GetString(-1776005007), LicenceExpirationDate.ToShortDateString());
                    return isOk;
                }
            }
            // Applies to every registered licence, whether subscription or not: a program built
            // after the expiry date is denied.
            if (BaseApplication.ProgramBuildDate > LicenceExpirationDate)
            {
                message = string.Format(StringResources.GetString(-1776004290), LicenceExpirationDate.ToShortDateString());
                return isOk;
            }
        }
        isOk = true;
        return isOk;
    }

    /// <summary>
    /// Only a Registered status is restricted here; every other status returns true. The Lite list
    /// is the Profi list plus one more module.
    /// </summary>
    public bool CheckLicenceVariant(string moduleName)
    {
        bool isOk = false;
        if (LicenceStatus == valdatra.LicenceStatusType.Registered)
        {
            if (LicenceVariant == valdatra.LicenceVariantType.Lite)
            {
                if (moduleName == StringResources.GetString(-1775805302) || moduleName == StringResources.GetString(-1775827665) || moduleName == StringResources.GetString(-1775827712) || moduleName == StringResources.GetString(-1775938351))
                {
                    return isOk;
                }
            }
            if (LicenceVariant == valdatra.LicenceVariantType.Profi)
            {
                if (moduleName == StringResources.GetString(-1775827665) || moduleName == StringResources.GetString(-1775827712) || moduleName == StringResources.GetString(-1775938351))
                {
                    return isOk;
                }
            }
            if (moduleName.StartsWith(StringResources.GetString(-1776004397)))
            {
                // The text after the first eight characters is taken as an add-on code. It has to
                // appear, in its formatted form, inside LicenceAddCode.
                string addCode = moduleName.Substring(8);
                if (!LicenceAddCode.Contains(string.Format(StringResources.GetString(-1775862636), addCode)))
                {
                    return isOk;
                }
            }
        }
        isOk = true;
        return isOk;
    }

    /// <summary>
    /// Returns true on every path. A missing or closed system connection skips the write, and the
    /// write happens only when today is later than LastRunDate.
    /// </summary>
    public bool CheckAndLogLastRun()
    {
        bool isOk = false;
        if (BaseApplication.SQLServer.SystemConnection == null)
        {
            isOk = true;
            return isOk;
        }
        if (BaseApplication.SQLServer.SystemConnection.State == ConnectionState.Closed)
        {
            isOk = true;
            return isOk;
        }
        if (DateTime.Now.Date > LastRunDate)
        {
            string content = string.Empty;
            IniFile iniFile = new IniFile(string.Empty, false);
            // The date is written with XmlConvert in local mode, and LoadLastRunDate reads it back
            // in the same mode.
            iniFile.WriteValue(StringResources.GetString(-1775806108), StringResources.GetString(-1776004414), XmlConvert.ToString(DateTime.Now.Date, XmlDateTimeSerializationMode.Local), false);
            iniFile.Flush();
            content = iniFile.GetContent();
            iniFile.Close();
            // Setting 2 holds the last run date. StoreActivationCode skips it, so the date
            // survives a code change.
            SaveSetting(2, StringCipher.Encrypt(content));
        }
        isOk = true;
        return isOk;
    }

    public bool LoadLastRunDate()
    {
        bool isOk = false;
        // A missing value leaves LastRunDate unchanged and returns true. A decrypt or parse
        // failure returns false and also leaves it unchanged.
        object value = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.GetString(-1776004432), BaseApplication.SQLServer.SystemConnection, null);
        if (value == null)
        {
            isOk = true;
            return isOk;
        }
        try
        {
            IniFile iniFile = new IniFile(StringCipher.Decrypt(value.ToString()), false);
            // If the key is absent from the INI text, the minimum date is used.
            LastRunDate = XmlConvert.ToDateTime(iniFile.ReadValue(StringResources.GetString(-1775806108), StringResources.GetString(-1776004414), XmlConvert.ToString(SettingsContainer.DatabaseSettings.MinDate, XmlDateTimeSerializationMode.Local)), XmlDateTimeSerializationMode.Local);
            iniFile.Close();
            isOk = true;
        }
        catch
        {
        }
        return isOk;
    }

    /// <summary>
    /// Always returns true. The flag is written as encrypted INI text into setting 7.
    /// </summary>
    public bool SaveTrialLimitState()
    {
        string content = string.Empty;
        IniFile iniFile = new IniFile(string.Empty, false);
        iniFile.WriteValue(StringResources.GetString(-1775806108), StringResources.GetString(-1776003752), HasTrialLimitOver, false);
        iniFile.Flush();
        content = iniFile.GetContent();
        iniFile.Close();
        SaveSetting(7, StringCipher.Encrypt(content));
        return true;
    }

    public bool LoadTrialLimitState()
    {
        bool isOk = false;
        object value = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.GetString(-1776003792), BaseApplication.SQLServer.SystemConnection, null);
        // No stored value means the limit is not reached.
        if (value == null)
        {
            HasTrialLimitOver = false;
            isOk = true;
            return isOk;
        }
        try
        {
            IniFile iniFile = new IniFile(StringCipher.Decrypt(value.ToString()), false);
            HasTrialLimitOver = iniFile.ReadValue(StringResources.GetString(-1775806108), StringResources.GetString(-1776003752), false);
            iniFile.Close();
            isOk = true;
        }
        catch
        {
        }
        return isOk;
    }
    #endregion

    // The code calls the checks above under these names too.
    public bool CheckLicence(string moduleName, out string message, SqlTransaction sqlTransaction) { return CheckLicenceStatus(moduleName, out message, sqlTransaction); }
    public bool lcr(string moduleName, out string message, SqlTransaction sqlTransaction) { return CheckLicenceStatus(moduleName, out message, sqlTransaction); }
    public bool IsFeatureAllowed(string moduleName, out string message, SqlTransaction sqlTransaction) { return CheckLicenceStatus(moduleName, out message, sqlTransaction); }
    public bool CheckValidityLocking(string moduleName, out string message, SqlTransaction sqlTransaction) { return CheckLicenceStatus(moduleName, out message, sqlTransaction); }
    public bool GetVedlejsiParametr(string moduleName, out string message, SqlTransaction sqlTransaction) { return CheckLicenceStatus(moduleName, out message, sqlTransaction); }
    /// <summary>
    /// Passes no transaction and drops the message, so the caller gets only the yes or no answer.
    /// </summary>
    public bool InModulList(string moduleName) { string message; return CheckLicenceStatus(moduleName, out message, null); }
    public bool ProcessLicenceAction(valdatra.LicenceActionTypeEnum actionType) { return ActivateLicence(actionType); }

    #region Privátní metody ==================================================================
    /// <summary>
    /// Deletes settings 1 to 9 one after another. The first failing delete returns false, and the
    /// remaining numbers are left in place.
    /// </summary>
    private bool ClearStoredSettings()
    {
        bool isOk = false;
        for (int i = 1; i < 10; i++)
        {
            string settingName = string.Format(StringResources.GetString(-1776003624), i.ToString());
            using (SqlCommand command = BaseApplication.SQLServer.SystemConnection.CreateCommand())
            {
                command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
                command.CommandText = string.Format(StringResources.GetString(-1776003638), settingName);
                command.Parameters.Clear();
                try
                {
                    command.ExecuteNonQuery();
                }
                catch
                {
                    return isOk;
                }
            }
        }
        isOk = true;
        return isOk;
    }

    private bool LoadStoredLicence(out string activationCode, out string databaseId)
    {
        bool isOk = false;
        activationCode = string.Empty;
        databaseId = string.Empty;
        object value = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.GetString(-1776003971), BaseApplication.SQLServer.SystemConnection, null);
        if (value == null)
        {
            isOk = true;
            return isOk;
        }
        try
        {
            IniFile iniFile = new IniFile(StringCipher.Decrypt(value.ToString()), false);
            activationCode = iniFile.ReadValue(StringResources.GetString(-1775806108), StringResources.GetString(-1776004091), string.Empty);
            databaseId = iniFile.ReadValue(StringResources.GetString(-1775806108), StringResources.GetString(-1776003843), string.Empty);
            iniFile.Close();
            isOk = true;
        }
        catch
        {
        }
        return isOk;
    }

    /// <summary>
    /// Example loop: numbers 1, 3, 5, 6, 8 and 9 get random digits, 4 gets the INI text with the
    /// code and database identifier, and 2 and 7 are skipped so the last run date and trial flag
    /// stay intact.
    /// </summary>
    private bool StoreActivationCode(string activationCode)
    {
        for (int i = 1; i < 10; i++)
        {
            string content = string.Empty;
            if (i != 2 && i != 7)
            {
                if (i == 4)
                {
                    IniFile iniFile = new IniFile(string.Empty, false);
                    iniFile.WriteValue(StringResources.GetString(-1775806108), StringResources.GetString(-1776004091), activationCode, false);
                    iniFile.WriteValue(StringResources.GetString(-1775806108), StringResources.GetString(-1776003843), GetDatabaseIdentifier(), false);
                    iniFile.Flush();
                    content = iniFile.GetContent();
                    iniFile.Close();
                }
                else
                {
                    byte[] randomBytes = new byte[4];
                    using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                    {
                        for (int j = 0; j < 90; j++)
                        {
                            random.GetBytes(randomBytes);
                            // Masking with int.MaxValue clears the sign bit, so each of the 90
                            // numbers is non-negative and adds no minus sign.
                            content += (BitConverter.ToInt32(randomBytes, 0) & int.MaxValue).ToString();
                        }
                    }
                }
                SaveSetting(i, StringCipher.Encrypt(content));
            }
        }
        return true;
    }

    /// <summary>
    /// Looks up the row id by setting name. If none is found, a row is inserted with a new Guid and
    /// fixed field values; otherwise the value is updated under the existing id. Exceptions from
    /// ExecuteNonQuery propagate, and otherwise the method returns true.
    /// </summary>
    private bool SaveSetting(int settingNumber, string value)
    {
        string settingName = string.Format(StringResources.GetString(-1776003624), settingNumber.ToString());
        object settingId = SettingsContainer.DatabaseSettings.ExecuteScalar(string.Format(StringResources.GetString(-1776003861), settingName), BaseApplication.SQLServer.SystemConnection, null);
        Guid id = Guid.NewGuid();
        using (SqlCommand command = BaseApplication.SQLServer.SystemConnection.CreateCommand())
        {
            command.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
            command.Parameters.Clear();
            if (settingId == null)
            {
                command.CommandText = StringResources.GetString(-1776003960);
                command.Parameters.AddWithValue(StringResources.GetString(-1775806873), id);
                command.Parameters.AddWithValue(StringResources.GetString(-1776003313), new Guid(StringResources.GetString(-1776003087)));
                command.Parameters.AddWithValue(StringResources.GetString(-1776024087), StringResources.GetString(-1775813685));
                command.Parameters.AddWithValue(StringResources.GetString(-1776024101), settingName);
                command.Parameters.AddWithValue(StringResources.GetString(-1776003132), value);
            }
            else
            {
                // The cast requires the lookup to return a Guid.
                id = (Guid)settingId;
                command.CommandText = StringResources.GetString(-1776003145);
                command.Parameters.AddWithValue(StringResources.GetString(-1776003132), value);
                command.Parameters.AddWithValue(StringResources.GetString(-1775806873), id);
            }
            command.ExecuteNonQuery();
        }
        return true;
    }

    /// <summary>
    /// Returns an empty string when the query returns null.
    /// </summary>
    private string GetDatabaseIdentifier()
    {
        string databaseId = string.Empty;
        object value = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.GetString(-1776003467), BaseApplication.SQLServer.SystemConnection, null);
        if (value != null)
        {
            databaseId = value.ToString();
        }
        return databaseId;
    }
    #endregion
}
