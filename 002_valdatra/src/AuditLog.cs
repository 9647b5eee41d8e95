/*
 * Writes, reads and soft-deletes audit rows in the jhf_History table, and looks up the newest live
 * history id in a per-table "{name}_History" table. WriteLog and LoadRecord both fill the
 * instance's properties, so afterwards the object describes one history row, and ConfirmChange and
 * ConfirmDelete build their prompts from its UserName and BeginDateTime. Every query runs on the
 * SqlConnection given to the constructor; the shown methods neither open nor close it. DeleteLog
 * only sets Deleted = 1, and both reads skip such rows.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

internal sealed class AuditLog : IDisposable
{
	private bool _isDisposed;

	private MainApplication _BaseApplication;

	private Guid _ID;

	private Guid _UserID;

	private string _ObjectName;

	private Guid _RecordID;

	private DateTime _BeginDateTime;

	private string _UserName;

	private SqlConnection _CurrentConnection;

	public AuditLog(MainApplication applicationObject, SqlConnection connection)
	{
		BaseApplication = applicationObject;
		CurrentConnection = connection;
	}

	public MainApplication BaseApplication
	{
		get
		{
			return _BaseApplication;
		}
		set
		{
			_BaseApplication = value;
		}
	}

	public Guid ID
	{
		get
		{
			return _ID;
		}
		set
		{
			_ID = value;
		}
	}

	public Guid UserID
	{
		get
		{
			return _UserID;
		}
		set
		{
			_UserID = value;
		}
	}

	public string ObjectName
	{
		get
		{
			return _ObjectName;
		}
		set
		{
			_ObjectName = value;
		}
	}

	public Guid RecordID
	{
		get
		{
			return _RecordID;
		}
		set
		{
			_RecordID = value;
		}
	}

	public DateTime BeginDateTime
	{
		get
		{
			return _BeginDateTime;
		}
		set
		{
			_BeginDateTime = value;
		}
	}

	public string UserName
	{
		get
		{
			return _UserName;
		}
		set
		{
			_UserName = value;
		}
	}
	public SqlConnection CurrentConnection
	{
		get
		{
			return _CurrentConnection;
		}
		set
		{
			_CurrentConnection = value;
		}
	}
	/// <summary>
	/// Returns Guid.Empty when the name fails IsSafeIdentifier or no row matches. For tableName
	/// "Contact", the query selects Contact_ID from Contact_History for that Record_ID and takes
	/// the row with the latest DateTimeBegin.
	/// </summary>
	public Guid FindRecordId(string tableName, Guid recordID)
	{
		Guid result = default(Guid);
		if (!IsSafeIdentifier(tableName))
		{
			return result;
		}
		// The table name is put straight into the SQL text, which is why IsSafeIdentifier must
		// pass first; the Guid goes in as its string form inside quotes.
		string strServerSqlCommand = String.Format("select top 1 {0}_ID from {0}_History with(nolock) where Record_ID = '{1}' and Deleted = 0 order by DateTimeBegin desc", tableName, recordID.ToString());

		object objResponse = SettingsContainer.DatabaseSettings.ExecuteScalar(strServerSqlCommand, this.CurrentConnection, null, new object[0]);

		if (objResponse == null)
		{
			return result;
		}
		result = (Guid)objResponse;
		return result;
	}

	/// <summary>
	/// Accepts only a non-empty string of letters, digits and underscores, e.g. "Contact_1" passes
	/// and "a b" or "x;y" fails. char.IsLetterOrDigit also accepts non-ASCII letters.
	/// </summary>
	private static bool IsSafeIdentifier(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return false;
		}
		foreach (char c in name)
		{
			if (!char.IsLetterOrDigit(c) && c != '_')
			{
				return false;
			}
		}
		return true;
	}

	public void LoadRecord(Guid idHistory)
	{
		string sql = string.Format("Select top 1 * from jhf_History with(nolock) where Deleted = 0 and jhf_History_ID = '{0}'", idHistory.ToString());
		using (DataTable dt = SettingsContainer.DatabaseSettings.GetDataTable(sql, CurrentConnection, null, new object[0]))
		{
			// With no live row, the properties keep whatever values they held before the call.
			if (dt.Rows.Count < 1)
			{
				return;
			}
			ID = (Guid)dt.Rows[0]["jhf_History_ID"];
			UserID = (Guid)dt.Rows[0]["User_ID"];
			ObjectName = dt.Rows[0]["ObjectName"].ToString();
			RecordID = (Guid)dt.Rows[0]["Record_ID"];
			BeginDateTime = (DateTime)dt.Rows[0]["DateTimeBegin"];
			UserName = dt.Rows[0]["UserFullName"].ToString();
		}
	}
	/// <summary>Vložení nového záznamu do tabulky Historie</summary>
	public void WriteLog(string tableName, Guid recordID)
	{
		// The properties are set before the insert, so after the call ID holds the new row's key,
		// which DeleteLog can take later. BeginDateTime is local time from DateTime.Now.
		this.ID = Guid.NewGuid();
		this.UserID = this.BaseApplication.CurrentUser.ID;
		this.ObjectName = tableName;
		this.RecordID = recordID;
		this.BeginDateTime = DateTime.Now;
		this.UserName = this.BaseApplication.CurrentUser.Jmeno;
		using (SqlCommand commandToDbServer = this.CurrentConnection.CreateCommand())
		{
			commandToDbServer.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
			commandToDbServer.CommandText = "insert into jhf_History ([jhf_History_ID], [User_ID], ObjectName, Record_ID, DateTimeBegin, UserFullName, Deleted) Values (@ID,@UserID,@ObjectName,@RecordID,@BeginDateTime,@UserName,0)";
			commandToDbServer.Parameters.Clear();
			commandToDbServer.Parameters.AddWithValue("@ID", this.ID);
			commandToDbServer.Parameters.AddWithValue("@UserID", this.UserID);
			commandToDbServer.Parameters.AddWithValue("@ObjectName", this.ObjectName);
			commandToDbServer.Parameters.AddWithValue("@RecordID", this.RecordID);
			commandToDbServer.Parameters.AddWithValue("@BeginDateTime", this.BeginDateTime);
			commandToDbServer.Parameters.AddWithValue("@UserName", this.UserName);
			commandToDbServer.ExecuteNonQuery();
		}
	}

	public void DeleteLog(Guid operationID)
	{
		using (SqlCommand commandToDbServer = this.CurrentConnection.CreateCommand())
		{
			commandToDbServer.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
			// The row stays in the table; LoadRecord and FindRecordId filter on Deleted = 0, so
			// they no longer see it.
			commandToDbServer.CommandText = "update jhf_History set Deleted = 1 where jhf_History_ID = @ID ";
			commandToDbServer.Parameters.Clear();
			commandToDbServer.Parameters.AddWithValue("@ID", operationID);
			commandToDbServer.ExecuteNonQuery();
		}
	}

	/// <summary>Dotaz při editaci záznamu</summary>
	public DialogResult ConfirmChange()
	{
		return this.BaseApplication.ShowMessage(String.Format("Vybrat uložený záznam k editaci?{0}{0}Záznam uložen:&oslash;{1}{2}{2}Kliknutím na 'Ano' bude následně spuštěn planý editační dialog pro vybraný modul, ale nepůjde uložit ani zrušit. Pro tyto akce použijte obvyklou editaci. Archivační kopie slouží pouze pro prohlížení a tisk dokumentu.", this.UserName, this.BeginDateTime.ToString(), Environment.NewLine + Environment.NewLine, Environment.NewLine, Environment.NewLine), "Historie záznamu - otevření uložené historické verze k úpravě", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
	}

	/// <summary>
	/// Same as ConfirmChange but with only Yes and No; the message text comes from a resource
	/// string.
	/// </summary>
	public DialogResult ConfirmDelete()
	{
		return this.BaseApplication.ShowMessage(String.Format(StringResources.hic(-1776005360), this.UserName, this.BeginDateTime.ToString()), "Historie záznamu - otevření uložené historické verze k úpravě", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
	}



	/// <summary>Uvolneni alokovanych zdroju nebo pouzitych objektu.</summary>
	public void Dispose()
	{
		this.Dispose(true);
		System.GC.SuppressFinalize(this);
	}

	/// <summary>Obecna metoda pro Dispose.</summary>
	protected void Dispose(bool disposing)
	{
		if (!this._isDisposed)
		{
			this._isDisposed = true;
		}
	}
}
