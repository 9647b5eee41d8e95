/// <summary>
/// Builds a database from a backup file and writes database records to the system and catalog
/// connections, reporting each failure through ErrorMessage and a false return. CreateDatabase
/// reads the backup's name and checks its prefixes, then collects the data and log logical names.
/// It runs the creation command into the given target paths, then sends a follow-up batch only for
/// files whose requested name differs from the logical one. SyncDatabaseRecords writes a catalog
/// row for every database listed through the system connection, and RegisterDatabase handles one
/// named database through its id. The RestoreSettings created in the constructor is the only
/// resource Dispose releases.
/// </summary>
internal sealed class DatabaseInstaller : System.IDisposable
{
	private bool disposed;

	private MainApplication baseApplication;

	/// <summary>
	/// Created in the constructor and disposed and nulled by ReleaseResources, so it reads null
	/// after Dispose.
	/// </summary>
	private RestoreSettings infoFile;

	/// <summary>
	/// Set on each failed path of the public methods before they return false; nothing clears it,
	/// so a successful call leaves an earlier message in place.
	/// </summary>
	private string errorMessage;

	public MainApplication BaseApplication
	{
		get
		{
			return this.baseApplication;
		}
		set
		{
			this.baseApplication = value;
		}
	}

	public RestoreSettings InfoFile
	{
		get
		{
			return this.infoFile;
		}
		set
		{
			this.infoFile = value;
		}
	}

	public string ErrorMessage
	{
		get
		{
			return this.errorMessage;
		}
		set
		{
			this.errorMessage = value;
		}
	}

	public DatabaseInstaller(MainApplication application)
	{
		this.BaseApplication = application;
		this.InfoFile = new RestoreSettings(application);
	}

	/// <summary>
	/// Returns true only when every step succeeded; exceptions from the queries and commands are
	/// caught and turned into ErrorMessage, so callers check the result. dataFilePath and
	/// logFilePath go into the creation command, while dataFileName and logFileName are only
	/// compared with the logical names afterwards.
	/// </summary>
	public bool CreateDatabase(valdatra.DBObjectLocationEnum location, System.Data.SqlClient.SqlConnection connection, string backupFolder, string backupFileName, string dataFileName, string dataFilePath, string logFileName, string logFilePath, string databaseName)
	{
		bool result = false;
		// The folder passes through AddTrailingSeparator before the file name is appended, so backupFolder may be
		// given with or without a trailing separator as AddTrailingSeparator produces it.
		string backupPath = SettingsContainer.DatabaseSettings.AddTrailingSeparator(backupFolder) + backupFileName;
		string backupName = string.Empty;
		System.Data.DataTable dataTable;
		try
		{
			using (dataTable = SettingsContainer.DatabaseSettings.GetDataTable(StringResources.hic(-1776155919), connection, null, new object[]
			{
				StringResources.hic(-1776155978),
				backupPath
			}))
			{
				// Only the first row is read; an empty result throws inside the try and is
				// reported as a query failure.
				backupName = dataTable.Rows[0][StringResources.hic(-1775802126)].ToString();
			}
		}
		catch (System.Exception ex)
		{
			this.ErrorMessage = string.Format(StringResources.hic(-1776155988), ex.Message);
			return result;
		}
		// Both checks run on the upper-cased name: the first applies to every backup, and the
		// second requires one prefix for External and another for every other location.
		if (!backupName.ToUpper().StartsWith(StringResources.hic(-1776155365)))
		{
			this.ErrorMessage = string.Format(StringResources.hic(-1776155378), this.BaseApplication.ProgramName, backupName);
			return result;
		}
		if (location == valdatra.DBObjectLocationEnum.External)
		{
			if (!backupName.ToUpper().StartsWith(StringResources.hic(-1776155647)))
			{
				this.ErrorMessage = string.Format(StringResources.hic(-1776155393), backupName);
				return result;
			}
		}
		else if (!backupName.ToUpper().StartsWith(StringResources.hic(-1776154746)))
		{
			this.ErrorMessage = string.Format(StringResources.hic(-1776155020), backupName);
			return result;
		}
		string dataLogicalName = string.Empty;
		string logLogicalName = string.Empty;
		try
		{
			using (dataTable = SettingsContainer.DatabaseSettings.GetDataTable(StringResources.hic(-1776154328), connection, null, new object[]
			{
				StringResources.hic(-1776155978),
				backupPath
			}))
			{
				// Each row describes one file in the backup, and its upper-cased type column puts
				// its logical name in the data or log slot; rows of other types are skipped. If a
				// type occurs twice, the later row wins, so with two data rows the second name is
				// used.
				foreach (System.Data.DataRow dataRow in dataTable.Rows)
				{
					string fileType;
					if ((fileType = dataRow[StringResources.hic(-1776154129)].ToString().ToUpper()) != null)
					{
						if (!(fileType == StringResources.hic(-1775884317)))
						{
							if (!(fileType == StringResources.hic(-1776154158)))
							{
								continue;
							}
						}
						else
						{
							dataLogicalName = dataRow[StringResources.hic(-1776069928)].ToString();
							continue;
						}
						logLogicalName = dataRow[StringResources.hic(-1776069928)].ToString();
					}
				}
			}
		}
		catch (System.Exception ex2)
		{
			this.ErrorMessage = string.Format(StringResources.hic(-1776154150), ex2.Message);
			return result;
		}
		// The creation command maps both logical names to target paths, so a backup lacking either
		// one stops here.
		if (string.IsNullOrEmpty(dataLogicalName) || string.IsNullOrEmpty(logLogicalName))
		{
			this.ErrorMessage = string.Format(StringResources.hic(-1776154571), backupPath);
			return result;
		}
		using (System.Data.SqlClient.SqlCommand sqlCommand = new System.Data.SqlClient.SqlCommand())
		{
			sqlCommand.Connection = connection;
			sqlCommand.CommandType = System.Data.CommandType.Text;
			// The six values fill template positions 0 to 5 in this order, so the template and
			// this array must change together.
			sqlCommand.CommandText = string.Format(StringResources.hic(-1776153812), new object[]
			{
				databaseName,
				backupPath,
				dataLogicalName,
				dataFilePath,
				logLogicalName,
				logFilePath
			});
			// The timeout never drops below 10800 seconds: a configured 600 becomes 10800, while
			// 20000 is kept.
			sqlCommand.CommandTimeout = ((SettingsContainer.DatabaseSettings.CommandTimeout < 10800) ? 10800 : SettingsContainer.DatabaseSettings.CommandTimeout);
			try
			{
				sqlCommand.ExecuteNonQuery();
			}
			catch (System.Exception ex3)
			{
				this.ErrorMessage = string.Format(StringResources.hic(-1776153656), ex3.Message);
				return result;
			}
		}
		// One block is added per file whose requested name differs from its logical name, ignoring
		// case: a requested data name sales against logical SALES adds nothing, while Sales_Data
		// adds a block.
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		if (dataFileName.ToUpper() != dataLogicalName.ToUpper())
		{
			stringBuilder.AppendLine(string.Format(StringResources.hic(-1776154009), databaseName));
			stringBuilder.AppendLine(StringResources.hic(-1776154025));
			stringBuilder.AppendLine(string.Format(StringResources.hic(-1776154020), databaseName, dataLogicalName, dataFileName));
			stringBuilder.AppendLine(StringResources.hic(-1776154025));
		}
		if (logFileName.ToUpper() != logLogicalName.ToUpper())
		{
			stringBuilder.AppendLine(string.Format(StringResources.hic(-1776154009), databaseName));
			stringBuilder.AppendLine(StringResources.hic(-1776154025));
			stringBuilder.AppendLine(string.Format(StringResources.hic(-1776154020), databaseName, logLogicalName, logFileName));
			stringBuilder.AppendLine(StringResources.hic(-1776154025));
		}
		// When both names already match, no second command is sent; this batch uses the configured
		// timeout without the 10800-second floor.
		if (stringBuilder.Length > 0)
		{
			using (System.Data.SqlClient.SqlCommand sqlCommand2 = new System.Data.SqlClient.SqlCommand())
			{
				sqlCommand2.Connection = connection;
				sqlCommand2.CommandType = System.Data.CommandType.Text;
				sqlCommand2.CommandText = stringBuilder.ToString();
				sqlCommand2.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
				try
				{
					SettingsContainer.DatabaseSettings.ExecuteNonQuery(sqlCommand2);
				}
				catch (System.Exception ex4)
				{
					// This reuses the creation error format, and the database created above is not
					// removed.
					this.ErrorMessage = string.Format(StringResources.hic(-1776153656), ex4.Message);
					return result;
				}
			}
		}
		result = true;
		return result;
	}

	/// <summary>
	/// Runs one preparatory command on the catalog connection, then opens each database listed
	/// through the system connection and writes one catalog row from its info row. Any failure
	/// returns false at once, and rows written for earlier databases remain.
	/// </summary>
	public bool SyncDatabaseRecords(System.Data.SqlClient.SqlConnection systemConnection, System.Data.SqlClient.SqlConnection catalogConnection, string connectionStringTemplate)
	{
		bool result = false;
		using (System.Data.SqlClient.SqlCommand sqlCommand = catalogConnection.CreateCommand())
		{
			sqlCommand.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
			sqlCommand.CommandText = StringResources.hic(-1776154087);
			try
			{
				sqlCommand.ExecuteNonQuery();
			}
			catch (System.Exception ex)
			{
				this.ErrorMessage = string.Format(StringResources.hic(-1776153860), ex.Message);
				bool result2 = result;
				return result2;
			}
		}
		System.Data.DataTable dataTable = null;
		using (SchemaUpdater schemaUpdater = new SchemaUpdater(this.BaseApplication, valdatra.DBObjectLocationEnum.System, systemConnection))
		{
			dataTable = schemaUpdater.GetDatabases();
		}
		foreach (System.Data.DataRow dataRow in dataTable.Rows)
		{
			// The name is upper-cased once, so both the connection string and the catalog row
			// carry the upper-case form.
			string databaseName = dataRow[StringResources.hic(-1775980722)].ToString().ToUpper();
			using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection())
			{
				// Every occurrence of the placeholder token is replaced; a template without the
				// token connects to the same database on every pass.
				sqlConnection.ConnectionString = connectionStringTemplate.Replace(StringResources.hic(-1776153263), databaseName);
				try
				{
					sqlConnection.Open();
				}
				catch (System.Exception ex2)
				{
					this.ErrorMessage = string.Format(StringResources.hic(-1776153269), databaseName, ex2.Message);
					bool result2 = result;
					return result2;
				}
				System.Data.DataTable infoTable = SettingsContainer.DatabaseSettings.GetDataTable(StringResources.hic(-1776153138), sqlConnection, null, new object[0]);
				if (infoTable.Rows.Count < 1)
				{
					this.ErrorMessage = string.Format(StringResources.hic(-1776153514), databaseName);
					sqlConnection.Close();
					bool result2 = result;
					return result2;
				}
				string displayName = string.Empty;
				// The info query must have returned at least one row, and only the first is used.
				// When the column exists, its scalar value becomes the display name, and an empty
				// value falls back to the info row's own column below.
				if (SettingsContainer.DatabaseSettings.ColumnExists(StringResources.hic(-1775912421), StringResources.hic(-1776153585), sqlConnection, null))
				{
					displayName = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.hic(-1776153370), sqlConnection, null, new object[0]).ToString();
				}
				using (System.Data.SqlClient.SqlCommand sqlCommand2 = catalogConnection.CreateCommand())
				{
					sqlCommand2.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
					sqlCommand2.CommandText = StringResources.hic(-1776153410);
					sqlCommand2.Parameters.Clear();
					// SqlClient binds these by name, so their order need not follow the command
					// text; the last flag is false for every synced row.
					sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1775806873), infoTable.Rows[0][StringResources.hic(-1775782000)]);
					sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1776152593), databaseName);
					sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1776041588), infoTable.Rows[0][StringResources.hic(-1775780115)]);
					sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1776041863), infoTable.Rows[0][StringResources.hic(-1775801966)].ToString());
					sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1775993879), infoTable.Rows[0][StringResources.hic(-1775799348)]);
					sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1776152613), string.IsNullOrEmpty(displayName) ? infoTable.Rows[0][StringResources.hic(-1775815170)].ToString() : displayName);
					sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1775766223), false);
					try
					{
						sqlCommand2.ExecuteNonQuery();
					}
					catch (System.Exception ex3)
					{
						this.ErrorMessage = string.Format(StringResources.hic(-1776152625), ex3.Message);
						sqlConnection.Close();
						bool result2 = result;
						return result2;
					}
				}
				sqlConnection.Close();
			}
		}
		result = true;
		return result;
	}

	/// <summary>
	/// The id lookup comes first because both later commands need it: one runs on the database
	/// itself and the other writes its info values with the id through the system connection. A
	/// failure in the last step leaves the first command's effect in place.
	/// </summary>
	public bool RegisterDatabase(System.Data.SqlClient.SqlConnection systemConnection, System.Data.SqlClient.SqlConnection databaseConnection, string databaseName)
	{
		bool result = false;
		object databaseId = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.hic(-1776153048), systemConnection, null, new object[]
		{
			StringResources.hic(-1776152891),
			databaseName
		});
		// A null lookup result stops the method before either write.
		if (databaseId == null)
		{
			this.ErrorMessage = string.Format(StringResources.hic(-1776152904), databaseName);
			return result;
		}
		using (System.Data.SqlClient.SqlCommand sqlCommand = databaseConnection.CreateCommand())
		{
			sqlCommand.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
			sqlCommand.Parameters.Clear();
			sqlCommand.CommandText = StringResources.hic(-1776127668);
			sqlCommand.Parameters.AddWithValue(StringResources.hic(-1776127714), databaseId);
			try
			{
				sqlCommand.ExecuteNonQuery();
			}
			catch (System.Exception ex)
			{
				this.ErrorMessage = string.Format(StringResources.hic(-1776127730), databaseName, ex.Message);
				bool result2 = result;
				return result2;
			}
		}
		// Read after the id command has run, with the same at-least-one-row rule and display-name
		// fallback as SyncDatabaseRecords.
		System.Data.DataTable dataTable = SettingsContainer.DatabaseSettings.GetDataTable(StringResources.hic(-1776127571), databaseConnection, null, new object[0]);
		if (dataTable.Rows.Count < 1)
		{
			this.ErrorMessage = string.Format(StringResources.hic(-1776153514), databaseName);
			return result;
		}
		string displayName = string.Empty;
		if (SettingsContainer.DatabaseSettings.ColumnExists(StringResources.hic(-1775912421), StringResources.hic(-1776153585), databaseConnection, null))
		{
			displayName = SettingsContainer.DatabaseSettings.ExecuteScalar(StringResources.hic(-1776153370), databaseConnection, null, new object[0]).ToString();
		}
		using (System.Data.SqlClient.SqlCommand sqlCommand2 = systemConnection.CreateCommand())
		{
			sqlCommand2.CommandTimeout = SettingsContainer.DatabaseSettings.CommandTimeout;
			sqlCommand2.Parameters.Clear();
			sqlCommand2.CommandText = StringResources.hic(-1776127921);
			sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1776041588), dataTable.Rows[0][StringResources.hic(-1775780115)]);
			sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1776041863), dataTable.Rows[0][StringResources.hic(-1775801966)].ToString());
			sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1775993879), dataTable.Rows[0][StringResources.hic(-1775799348)]);
			sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1776152613), string.IsNullOrEmpty(displayName) ? dataTable.Rows[0][StringResources.hic(-1775815170)].ToString() : displayName);
			sqlCommand2.Parameters.AddWithValue(StringResources.hic(-1775806873), databaseId);
			try
			{
				sqlCommand2.ExecuteNonQuery();
			}
			catch (System.Exception ex2)
			{
				this.ErrorMessage = string.Format(StringResources.hic(-1776127839), ex2.Message);
				bool result2 = result;
				return result2;
			}
		}
		result = true;
		return result;
	}

	public void Dispose()
	{
		this.ReleaseResources(true);
		System.GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Disposes the RestoreSettings only on the first call with disposing true; later calls do
	/// nothing, and a call with disposing false only marks the object disposed.
	/// </summary>
	protected void ReleaseResources(bool disposing)
	{
		if (!this.disposed)
		{
			if (disposing)
			{
				if (this.InfoFile != null)
				{
					this.InfoFile.Dispose();
					this.InfoFile = null;
				}
			}
			this.disposed = true;
		}
	}
}
