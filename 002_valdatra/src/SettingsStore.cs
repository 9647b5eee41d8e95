/*
 * Keeps per-user and shared settings as text values keyed by an owner ID plus the smer and kod
 * strings. Every typed reader converts the string returned by ReadString and falls back to its
 * default when nothing or an empty value comes back. Every writer turns its value into text and
 * passes it to StoreValue, which updates the matching _gbBaseData_S row or inserts a new one. User
 * and Shared variants differ only in the owner ID they pass, and Where picks the system or agenda
 * connection. BaseApplication must supply CurrentUser and SQLServer before any call.
 */
using System;

internal sealed class SettingsStore : System.IDisposable
	{
		private bool disposed;
		/// <summary>
		/// Source of the current user's ID and of both connections; assigning a new application
		/// changes which user and databases all later calls use.
		/// </summary>
		private MainApplication m_BaseApplication;
		public MainApplication BaseApplication
		{
			get { return m_BaseApplication; }
			set { m_BaseApplication = value; }
		}
		public SettingsStore(MainApplication BaseApplication)
		{
			this.BaseApplication = BaseApplication;
		}

		/// <summary>
		/// ReadString is given an empty default, so a missing row and an empty stored value both
		/// yield _default; other text goes to Convert.ToBoolean, which accepts "True"/"False" in
		/// any letter case and throws FormatException for anything else.
		/// </summary>
		public bool ReadBool(string smer, string kod, bool _default, valdatra.DBObjectLocationEnum Where, bool sendNULL)
		{
			string result = ReadString(smer, kod, string.Empty, Where, sendNULL);
			if (string.IsNullOrEmpty(result)) { return _default; }
			else { return Convert.ToBoolean(result); }
		}

		/// <summary>
		/// Reads the current user's own value.
		/// </summary>
		public bool ReadUserBool(string smer, string kod, bool _default, valdatra.DBObjectLocationEnum Where)
		{
			return ReadBool(smer, kod, _default, Where, false);
		}

		/// <summary>
		/// Reads the value kept under the shared owner key instead of the user's ID.
		/// </summary>
		public bool ReadSharedBool(string smer, string kod, bool _default, valdatra.DBObjectLocationEnum Where)
		{
			return ReadBool(smer, kod, _default, Where, true);
		}

		/// <summary>
		/// Non-empty text that is not a valid Guid makes new Guid throw FormatException.
		/// </summary>
		public Guid ReadGuid(string smer, string kod, Guid _default, valdatra.DBObjectLocationEnum Where, bool sendNULL)
		{
			string result = ReadString(smer, kod, string.Empty, Where, sendNULL);
			if (string.IsNullOrEmpty(result)) { return _default; }
			else { return new Guid(result); }
		}

		public Guid ReadUserGuid(string smer, string kod, Guid _default, valdatra.DBObjectLocationEnum Where)
		{
			return ReadGuid(smer, kod, _default, Where, false);
		}

		public Guid ReadSharedGuid(string smer, string kod, Guid _default, valdatra.DBObjectLocationEnum Where)
		{
			return ReadGuid(smer, kod, _default, Where, true);
		}

		/// <summary>
		/// Convert.ToInt32 throws FormatException for non-numeric text and OverflowException
		/// outside the int range, for example on "3000000000".
		/// </summary>
		public int ReadInt(string smer, string kod, int _default, valdatra.DBObjectLocationEnum Where, bool sendNULL)
		{
			string result = ReadString(smer, kod, string.Empty, Where, sendNULL);
			if (string.IsNullOrEmpty(result)) { return _default; }
			else { return Convert.ToInt32(result); }
		}

		public int ReadUserInt(string smer, string kod, int _default, valdatra.DBObjectLocationEnum Where)
		{
			return ReadInt(smer, kod, _default, Where, false);
		}

		public int ReadSharedInt(string smer, string kod, int _default, valdatra.DBObjectLocationEnum Where)
		{
			return ReadInt(smer, kod, _default, Where, true);
		}

		public string ReadString(string smer, string kod, string _default, valdatra.DBObjectLocationEnum Where, bool sendNULL)
		{
			object result = null;
			// Shared calls pass Guid.Empty in place of the user's ID, so shared values and each
			// user's own values sit under different owner keys.
			Guid user_id = sendNULL ? Guid.Empty : this.BaseApplication.CurrentUser.ID;

			// Only DBObjectLocationEnum.System selects the system connection; every other location
			// uses the agenda connection.
			System.Data.SqlClient.SqlConnection ConnectionUsed = (Where == valdatra.DBObjectLocationEnum.System) ? this.BaseApplication.SQLServer.SystemConnection : this.BaseApplication.SQLServer.AgendaConnection;
			System.Data.SqlClient.SqlTransaction Transaction = null;

			// The owner ID travels as text in @FirmaKod; a null result returns _default, and any
			// other result is returned through ToString.
			result = SettingsContainer.DatabaseSettings.BA_Req(StringResources.hic(-1776095811), ConnectionUsed, Transaction,
				"@FirmaKod", user_id.ToString(),
				"@gbAliasKey", smer,
				"@gbTextKey", kod);

			return result != null ? result.ToString() : _default;
		}

		public string ReadUserString(string smer, string kod, string _default, valdatra.DBObjectLocationEnum Where)
		{
			return ReadString(smer, kod, _default, Where, false);
		}

		public string ReadSharedString(string smer, string kod, string _default, valdatra.DBObjectLocationEnum Where)
		{
			return ReadString(smer, kod, _default, Where, true);
		}

		/// <summary>
		/// Convert.ToString on a bool gives "True" or "False", which ReadBool parses back.
		/// </summary>
		public void WriteBool(string smer, string kod, bool val, valdatra.DBObjectLocationEnum Where, bool sendNULL)
		{
			WriteString(smer, kod, Convert.ToString(val), Where, sendNULL);
		}

		public void WriteUserBool(string smer, string kod, bool val, valdatra.DBObjectLocationEnum Where)
		{
			WriteBool(smer, kod, val, Where, false);
		}

		public void WriteSharedBool(string smer, string kod, bool val, valdatra.DBObjectLocationEnum Where)
		{
			WriteBool(smer, kod, val, Where, true);
		}

		/// <summary>
		/// Guid.ToString gives the hyphenated form that ReadGuid's Guid constructor accepts.
		/// </summary>
		public void WriteGuid(string smer, string kod, Guid val, valdatra.DBObjectLocationEnum Where, bool sendNULL)
		{
			WriteString(smer, kod, val.ToString(), Where, sendNULL);
		}

		public void WriteUserGuid(string smer, string kod, Guid val, valdatra.DBObjectLocationEnum Where)
		{
			WriteGuid(smer, kod, val, Where, false);
		}

		public void WriteSharedGuid(string smer, string kod, Guid val, valdatra.DBObjectLocationEnum Where)
		{
			WriteGuid(smer, kod, val, Where, true);
		}

		public void WriteInt(string smer, string kod, int val, valdatra.DBObjectLocationEnum Where, bool sendNULL)
		{
			WriteString(smer, kod, Convert.ToString(val), Where, sendNULL);
		}

		public void WriteUserInt(string smer, string kod, int val, valdatra.DBObjectLocationEnum Where)
		{
			WriteInt(smer, kod, val, Where, false);
		}

		public void WriteSharedInt(string smer, string kod, int val, valdatra.DBObjectLocationEnum Where)
		{
			WriteInt(smer, kod, val, Where, true);
		}

		/// <summary>
		/// Owner key follows the same rule as in ReadString: Guid.Empty when shared, the current
		/// user's ID otherwise.
		/// </summary>
		public void WriteString(string smer, string kod, string val, valdatra.DBObjectLocationEnum Where, bool sendNULL)
		{
			StoreValue(smer, kod, val, Where, sendNULL ? Guid.Empty : BaseApplication.CurrentUser.ID);
		}

		public void WriteUserString(string smer, string kod, string val, valdatra.DBObjectLocationEnum Where)
		{
			WriteString(smer, kod, val, Where, false);
		}

		public void WriteSharedString(string smer, string kod, string val, valdatra.DBObjectLocationEnum Where)
		{
			WriteString(smer, kod, val, Where, true);
		}

		/// <summary>Writes the value for the given user (owner) rather than the logged-in one.</summary>
		public void WriteOwnerString(string smer, string kod, string val, valdatra.DBObjectLocationEnum Where, Guid owner)
		{
			StoreValue(smer, kod, val, Where, owner);
		}

		/// <summary>
		/// Writes the same value as each listed user's own value; user IDs are read from tabUSER on
		/// the system connection even when Where selects the agenda database. No rows means nothing
		/// is written, and each Kod must be a Guid or the cast throws.
		/// </summary>
		public void WriteBoolForEachUser(string smer, string kod, bool val, valdatra.DBObjectLocationEnum Where)
		{
			using (System.Data.DataTable dtFIRMA = SettingsContainer.DatabaseSettings.LQ("SELECT Kod FROM tabUSER", this.BaseApplication.SQLServer.SystemConnection, null, new object[0]))
			{
				foreach (System.Data.DataRow row in dtFIRMA.Rows)
				{
					StoreValue(smer, kod, Convert.ToString(val), Where, (System.Guid)row["Kod"]);
				}
			}
		}

		/// <summary>
		/// Upsert in two steps: a lookup query for an existing row ID, then either an insert with a
		/// fresh ID or an update of that row's gbValue.
		/// </summary>
		private void StoreValue(string smer, string kod, string val, valdatra.DBObjectLocationEnum Where, Guid user_id)
		{
			System.Data.SqlClient.SqlConnection ConnectionUsed = (Where == valdatra.DBObjectLocationEnum.System) ? this.BaseApplication.SQLServer.SystemConnection : this.BaseApplication.SQLServer.AgendaConnection;
			System.Data.SqlClient.SqlTransaction Transaction = null;

			object result = SettingsContainer.DatabaseSettings.BA_Req(StringResources.hic(-1776096251), ConnectionUsed, Transaction, "@FirmaKod", user_id.ToString(), "@gbAliasKey", smer, "@gbTextKey", kod);
			// Used only when no row exists; the update branch replaces it with the found ID.
			Guid record_ID = Guid.NewGuid();
			using (System.Data.SqlClient.SqlCommand SQLCommand = ConnectionUsed.CreateCommand())
			{
				SQLCommand.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
				SQLCommand.Parameters.Clear();
				if (result == null)
				{
					SQLCommand.CommandText = "insert into _gbBaseData_S (ID,Firma_Kod,gbAliasKey,gbTextKey,gbValue) values(@ID,@FirmaKod,@gbAliasKey,@gbTextKey,@gbValue)";

					SQLCommand.Parameters.AddWithValue("@ID", record_ID);
					SQLCommand.Parameters.AddWithValue("@FirmaKod", user_id.ToString());
					SQLCommand.Parameters.AddWithValue("@gbAliasKey", smer);
					SQLCommand.Parameters.AddWithValue("@gbTextKey", kod);
					SQLCommand.Parameters.AddWithValue("@gbValue", val);
				}
				else
				{
					// The lookup result must be a Guid, or this cast throws InvalidCastException.
					record_ID = (Guid)result;
					SQLCommand.CommandText = "update _gbBaseData_S set gbValue=@gbValue where ID=@ID";

					SQLCommand.Parameters.AddWithValue("@gbValue", val);
					SQLCommand.Parameters.AddWithValue("@ID", record_ID);
				}

				SQLCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// The user's own value, typed by its default (bool, int, Guid or text), as the Read*
		/// methods above read it.
		/// </summary>
		private T ReadUserValue<T>(string smer, string kod, T _default, valdatra.DBObjectLocationEnum Where)
		{
			object value;
			// The typeof checks pick the matching typed reader, and boxing through object makes
			// the casts compile for a generic T; any other T goes through ReadUserString with
			// Convert.ToString(_default) as its default, and the resulting string is cast to T.
			if (typeof(T) == typeof(bool)) { value = ReadUserBool(smer, kod, (bool)(object)_default, Where); }
			else if (typeof(T) == typeof(int)) { value = ReadUserInt(smer, kod, (int)(object)_default, Where); }
			else if (typeof(T) == typeof(Guid)) { value = ReadUserGuid(smer, kod, (Guid)(object)_default, Where); }
			else { value = ReadUserString(smer, kod, Convert.ToString(_default), Where); }
			return (T)value;
		}

		/// <summary>Stores the user's own value as the Write* methods above store it.</summary>
		private void WriteUserValue<T>(string smer, string kod, T val, valdatra.DBObjectLocationEnum Where)
		{
			// Convert.ToString yields the same text the typed writers produce for bool, int and
			// Guid, so the values read back: Set(s, k, 42, w) stores "42", and Get(s, k, 0, w)
			// then returns 42.
			WriteUserString(smer, kod, Convert.ToString(val), Where);
		}

		// The code reads and writes the user's values under these names too.
		public T GetAgendaObjectValue<T>(string smer, string kod, T _default, valdatra.DBObjectLocationEnum Where) { return ReadUserValue(smer, kod, _default, Where); }
		public T ReadSetting<T>(string smer, string kod, T _default, valdatra.DBObjectLocationEnum Where) { return ReadUserValue(smer, kod, _default, Where); }
		public T Read_UserSettings<T>(string smer, string kod, T _default, valdatra.DBObjectLocationEnum Where) { return ReadUserValue(smer, kod, _default, Where); }
		public T GetSetting<T>(string smer, string kod, T _default, valdatra.DBObjectLocationEnum Where) { return ReadUserValue(smer, kod, _default, Where); }
		public T GetValue<T>(string smer, string kod, T _default, valdatra.DBObjectLocationEnum Where) { return ReadUserValue(smer, kod, _default, Where); }
		public T Get<T>(string smer, string kod, T _default, valdatra.DBObjectLocationEnum Where) { return ReadUserValue(smer, kod, _default, Where); }
		public T Read<T>(string smer, string kod, T _default, valdatra.DBObjectLocationEnum Where) { return ReadUserValue(smer, kod, _default, Where); }
		public T G<T>(string smer, string kod, T _default, valdatra.DBObjectLocationEnum Where) { return ReadUserValue(smer, kod, _default, Where); }
		public T LoadSetting<T>(string smer, string kod, T _default, valdatra.DBObjectLocationEnum Where) { return ReadUserValue(smer, kod, _default, Where); }
		/// <summary>
		/// These non-generic readers skip the type checks and call the typed user reader directly;
		/// like the generic ones, they never read shared values.
		/// </summary>
		public bool ReadBoolSetting(string smer, string kod, bool _default, valdatra.DBObjectLocationEnum Where) { return ReadUserBool(smer, kod, _default, Where); }
		public int GetIntValue(string smer, string kod, int _default, valdatra.DBObjectLocationEnum Where) { return ReadUserInt(smer, kod, _default, Where); }
		public Guid GetGuidValue(string smer, string kod, Guid _default, valdatra.DBObjectLocationEnum Where) { return ReadUserGuid(smer, kod, _default, Where); }

		/// <summary>
		/// Every write alias here stores the current user's own value as text through
		/// WriteUserValue.
		/// </summary>
		public void SetAgendaObjectValue<T>(string smer, string kod, T val, valdatra.DBObjectLocationEnum Where) { WriteUserValue(smer, kod, val, Where); }
		public void Write_UserSettings<T>(string smer, string kod, T val, valdatra.DBObjectLocationEnum Where) { WriteUserValue(smer, kod, val, Where); }
		public void SetSetting<T>(string smer, string kod, T val, valdatra.DBObjectLocationEnum Where) { WriteUserValue(smer, kod, val, Where); }
		public void SetValue<T>(string smer, string kod, T val, valdatra.DBObjectLocationEnum Where) { WriteUserValue(smer, kod, val, Where); }
		public void Set<T>(string smer, string kod, T val, valdatra.DBObjectLocationEnum Where) { WriteUserValue(smer, kod, val, Where); }
		public void Update<T>(string smer, string kod, T val, valdatra.DBObjectLocationEnum Where) { WriteUserValue(smer, kod, val, Where); }
		public void S<T>(string smer, string kod, T val, valdatra.DBObjectLocationEnum Where) { WriteUserValue(smer, kod, val, Where); }
		public void SaveSetting<T>(string smer, string kod, T val, valdatra.DBObjectLocationEnum Where) { WriteUserValue(smer, kod, val, Where); }
		/// <summary>
		/// Takes only a bool, despite its general-sounding name.
		/// </summary>
		public void SaveUserSetting(string smer, string kod, bool val, valdatra.DBObjectLocationEnum Where) { WriteUserBool(smer, kod, val, Where); }
		public void WriteIntSetting(string smer, string kod, int val, valdatra.DBObjectLocationEnum Where) { WriteUserInt(smer, kod, val, Where); }
		public void WriteBoolSetting(string smer, string kod, bool val, valdatra.DBObjectLocationEnum Where) { WriteUserBool(smer, kod, val, Where); }
		public void WriteStringSetting(string smer, string kod, string val, valdatra.DBObjectLocationEnum Where) { WriteUserString(smer, kod, val, Where); }
		public void SetIntValue(string smer, string kod, int val, valdatra.DBObjectLocationEnum Where) { WriteUserInt(smer, kod, val, Where); }

		#region Dispose
		/// <summary>
		/// Closes no connection; both connections belong to BaseApplication.SQLServer.
		/// </summary>
		public void Dispose()
		{
			ReleaseResources(true);
			// This ensures that any finalizer(destructor) is not called.
			GC.SuppressFinalize(this);
		}

		protected void ReleaseResources(bool disposing)
		{
			//Only execute during the first dispose not when the object is re-disposed
			if (!this.disposed)
			{
				this.disposed = true;
			}
		}
		#endregion

	}
