using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using valdatra;

/// <summary>
/// Shared helpers of the program: SQL commands (values go in as name/value pairs of parameters),
/// lists of IDs, texts, paths, and price arithmetic. Where the code calls one helper under
/// several names, the other names call the one implementation.
/// </summary>
internal sealed partial class SettingsContainer
{
	public static partial class DatabaseSettings
	{
		#region Timeouts and formats
		/// <summary>The SqlConnection default, in seconds.</summary>
		public static int GetDefaultConnectionTimeout() { return 15; }

		/// <summary>The SqlCommand default, in seconds.</summary>
		public static int GetDefaultCommandTimeout() { return 30; }

		/// <summary>ISO 8601, which SQL Server and filter expressions read alike whatever the language.</summary>
		public static string GetSqlDateFormat() { return "yyyy-MM-ddTHH:mm:ss"; }
		public static string SqlDateFormat() { return GetSqlDateFormat(); }
		public static string GetDateFormat() { return GetSqlDateFormat(); }

		public static Font GetEditorFont() { return new Font("Microsoft Sans Serif", 9F); }
		public static Font GetNoteFont() { return GetEditorFont(); }
		public static Font GetDefaultFont() { return GetEditorFont(); }
		#endregion

		#region SQL
		/// <summary>
		/// A command on the connection with the shared command timeout. The arguments are pairs of
		/// parameter name and value; a name may carry ":column" after it, which is dropped.
		/// </summary>
		private static SqlCommand CreateCommand(string commandText, SqlConnection connection, SqlTransaction transaction, object[] parameters)
		{
			SqlCommand command = connection.CreateCommand();
			command.CommandText = commandText;
			command.CommandTimeout = CommandTimeout;
			command.Transaction = transaction;
			if (parameters != null)
			{
				for (int i = 0; i + 1 < parameters.Length; i += 2)
				{
					string name = Convert.ToString(parameters[i]);
					int colon = name.IndexOf(':');
					if (colon >= 0)
					{
						name = name.Substring(0, colon);
					}
					command.Parameters.AddWithValue(name, parameters[i + 1] ?? DBNull.Value);
				}
			}
			return command;
		}

		/// <summary>First column of the first row; null when there is no row, DBNull when the value is NULL.</summary>
		public static object ExecuteScalar(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters)
		{
			using (SqlCommand command = CreateCommand(commandText, connection, transaction, parameters))
			{
				return command.ExecuteScalar();
			}
		}

		public static object BA_Req(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return ExecuteScalar(commandText, connection, transaction, parameters); }
		public static object ComputeScalarResult(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return ExecuteScalar(commandText, connection, transaction, parameters); }
		public static object DbExecuteScalar(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return ExecuteScalar(commandText, connection, transaction, parameters); }
		public static object ExecuteScalarCommand(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return ExecuteScalar(commandText, connection, transaction, parameters); }
		public static object ExecuteScalarSQL(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return ExecuteScalar(commandText, connection, transaction, parameters); }
		public static object ExecuteSingleValueSQL(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return ExecuteScalar(commandText, connection, transaction, parameters); }
		public static object LoadScalar(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return ExecuteScalar(commandText, connection, transaction, parameters); }
		public static object SelectValue(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return ExecuteScalar(commandText, connection, transaction, parameters); }
		public static object GetScalarValue(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return ExecuteScalar(commandText, connection, transaction, parameters); }
		public static object GlobalExecuteScalarFromMaster(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return ExecuteScalar(commandText, connection, transaction, parameters); }

		/// <summary>All rows of the query in a new table.</summary>
		public static DataTable GetDataTable(string commandText, SqlConnection connection, SqlTransaction transaction = null, params object[] parameters)
		{
			using (SqlCommand command = CreateCommand(commandText, connection, transaction, parameters))
			using (SqlDataAdapter adapter = new SqlDataAdapter(command))
			{
				DataTable table = new DataTable();
				adapter.Fill(table);
				return table;
			}
		}

		public static DataTable ExecuteQuery(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return GetDataTable(commandText, connection, transaction, parameters); }
		public static DataTable LQ(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return GetDataTable(commandText, connection, transaction, parameters); }
		public static DataTable OpenDataTable(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return GetDataTable(commandText, connection, transaction, parameters); }
		public static DataTable ExecuteDataTable(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return GetDataTable(commandText, connection, transaction, parameters); }
		public static DataTable SelectToDataTable(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return GetDataTable(commandText, connection, transaction, parameters); }
		public static DataTable DbExecuteQuery(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return GetDataTable(commandText, connection, transaction, parameters); }
		public static DataTable sort_sql_table_fromsql(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return GetDataTable(commandText, connection, transaction, parameters); }
		public static DataTable GlobalExecuteDataTableFromMaster(string commandText, SqlConnection connection, SqlTransaction transaction, params object[] parameters) { return GetDataTable(commandText, connection, transaction, parameters); }

		/// <summary>Runs a prepared command with the shared command timeout.</summary>
		public static int ExecuteNonQuery(SqlCommand command)
		{
			command.CommandTimeout = CommandTimeout;
			return command.ExecuteNonQuery();
		}

		public static int GlobalExecuteNonQueryFromMaster(SqlCommand command) { return ExecuteNonQuery(command); }

		/// <summary>Whether the table has the column.</summary>
		public static bool ColumnExists(string tableName, string columnName, SqlConnection connection, SqlTransaction transaction)
		{
			return ExecuteScalar("SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @Table AND COLUMN_NAME = @Column", connection, transaction,
				"@Table", tableName, "@Column", columnName) != null;
		}

		/// <summary>Whether another record than id has the value in the column.</summary>
		public static bool IsValueUsedElsewhere(string tableName, string columnName, string value, Guid id, SqlConnection connection, SqlTransaction transaction)
		{
			return ExecuteScalar(string.Format("SELECT 1 FROM [{0}] WHERE [{1}] = @Value AND ID <> @ID", tableName, columnName), connection, transaction,
				"@Value", value, "@ID", id) != null;
		}

		/// <summary>The column's text of the record with the ID, or an empty text.</summary>
		public static string GetDescription(SqlConnection connection, string tableName, string columnName, Guid id)
		{
			object value = ExecuteScalar(string.Format("SELECT [{0}] FROM [{1}] WHERE ID = @ID", columnName, tableName), connection, null, "@ID", id);
			return value == null ? string.Empty : value.ToString();
		}

		public static string LookupString(SqlConnection connection, string tableName, string columnName, Guid id) { return GetDescription(connection, tableName, columnName, id); }

		/// <summary>
		/// The next number of the counter: the column of the table's row with the ID goes up by one
		/// (a missing row starts at 1), and the new value is returned as text.
		/// </summary>
		public static string GetNextNumber(SqlConnection connection, string tableName, string columnName, Guid id)
		{
			object value = ExecuteScalar(string.Format("UPDATE [{0}] SET [{1}] = ISNULL([{1}], 0) + 1 OUTPUT inserted.[{1}] WHERE ID = @ID", tableName, columnName), connection, null, "@ID", id);
			if (value == null)
			{
				ExecuteScalar(string.Format("INSERT INTO [{0}] (ID, [{1}]) VALUES (@ID, 1)", tableName, columnName), connection, null, "@ID", id);
				value = 1;
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
		#endregion

		#region Binding lists
		/// <summary>Moves the list to the row whose field holds the value; stays put when none does.</summary>
		public static void LocateRecord(BindingSource list, string fieldName, object value)
		{
			int position = list.Find(fieldName, value);
			if (position >= 0)
			{
				list.Position = position;
			}
		}

		public static void BindingSourceFind(BindingSource list, string fieldName, object value) { LocateRecord(list, fieldName, value); }
		public static void FindInBindingSource(BindingSource list, string fieldName, object value) { LocateRecord(list, fieldName, value); }
		public static void MoveToRecord(BindingSource list, string fieldName, object value) { LocateRecord(list, fieldName, value); }
		public static void LocateRow(BindingSource list, string fieldName, object value) { LocateRecord(list, fieldName, value); }
		#endregion

		#region Lists of IDs
		/// <summary>IDs as quoted, comma-separated text, as an SQL IN list takes them: 'id1','id2'.</summary>
		public static string GuidListToString(IEnumerable<Guid> ids)
		{
			StringBuilder text = new StringBuilder();
			if (ids != null)
			{
				foreach (Guid id in ids)
				{
					if (text.Length > 0)
					{
						text.Append(',');
					}
					text.Append('\'').Append(id.ToString()).Append('\'');
				}
			}
			return text.ToString();
		}

		public static string JoinIds(List<Guid> ids) { return GuidListToString(ids); }
		public static string JoinGuidList(List<Guid> ids) { return GuidListToString(ids); }
		public static string IdsToString(List<Guid> ids) { return GuidListToString(ids); }
		public static string FormatGuidList(List<Guid> ids) { return GuidListToString(ids); }
		public static string IdListToString(List<Guid> ids) { return GuidListToString(ids); }
		public static string GetIniStringFromGuids(List<Guid> ids) { return GuidListToString(ids); }
		public static string ConvertListGuidsToString(List<Guid> ids) { return GuidListToString(ids); }

		/// <summary>The IDs in a text of IDs separated by commas, semicolons or spaces, quoted or not; other items are skipped.</summary>
		public static List<Guid> ParseGuidList(string text)
		{
			List<Guid> ids = new List<Guid>();
			if (!string.IsNullOrEmpty(text))
			{
				foreach (string item in text.Split(new[] { ',', ';', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries))
				{
					Guid id;
					if (Guid.TryParse(item.Trim('\''), out id))
					{
						ids.Add(id);
					}
				}
			}
			return ids;
		}

		public static List<Guid> ParseIds(string text) { return ParseGuidList(text); }
		public static List<Guid> ParseIdList(string text) { return ParseGuidList(text); }
		public static List<Guid> ConvertStringToListGuids(string text) { return ParseGuidList(text); }
		public static List<Guid> GetGuidsFromIniString(string text) { return ParseGuidList(text); }

		/// <summary>The list with the ID added at its end when it is not in it yet.</summary>
		public static string AddToGuidList(string idList, Guid id)
		{
			List<Guid> ids = ParseGuidList(idList);
			if (!ids.Contains(id))
			{
				ids.Add(id);
			}
			return GuidListToString(ids);
		}

		public static bool IsGuid(string text)
		{
			Guid id;
			return Guid.TryParse(text, out id);
		}


		/// <summary>
		/// The node's text read as an int, decimal, bool or Guid in XML form; false, with the node
		/// and its text as the message, when it is not one.
		/// </summary>
		public static bool TryReadXmlValue<T>(System.Xml.XmlNode node, out T value, out string errorMessage)
		{
			value = default(T);
			errorMessage = string.Empty;
			try
			{
				string text = node.InnerText.Trim();
				object result;
				if (typeof(T) == typeof(int)) { result = System.Xml.XmlConvert.ToInt32(text); }
				else if (typeof(T) == typeof(decimal)) { result = System.Xml.XmlConvert.ToDecimal(text); }
				else if (typeof(T) == typeof(bool)) { result = System.Xml.XmlConvert.ToBoolean(text); }
				else if (typeof(T) == typeof(Guid)) { result = System.Xml.XmlConvert.ToGuid(text); }
				else { result = text; }
				value = (T)result;
				return true;
			}
			catch (FormatException)
			{
				errorMessage = string.Format("{0}: {1}", node.Name, node.InnerText);
				return false;
			}
			catch (OverflowException)
			{
				errorMessage = string.Format("{0}: {1}", node.Name, node.InnerText);
				return false;
			}
		}
		#endregion

		#region Texts
		/// <summary>
		/// Replaces the old text by the new one. A pattern ending in '*' replaces only a leading
		/// occurrence, one starting with '*' only a trailing one (the star stands for the rest).
		/// </summary>
		public static string ReplaceText(string text, string oldText, string newText)
		{
			if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(oldText))
			{
				return text;
			}
			if (oldText.Length > 1 && oldText.EndsWith("*"))
			{
				string prefix = oldText.Substring(0, oldText.Length - 1);
				return text.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ? newText + text.Substring(prefix.Length) : text;
			}
			if (oldText.Length > 1 && oldText.StartsWith("*"))
			{
				string suffix = oldText.Substring(1);
				return text.EndsWith(suffix, StringComparison.OrdinalIgnoreCase) ? text.Substring(0, text.Length - suffix.Length) + newText : text;
			}
			return text.Replace(oldText, newText ?? string.Empty);
		}

		public static string Queries(string text, string oldText, string newText) { return ReplaceText(text, oldText, newText); }

		/// <summary>At most maxLength characters of the text; null gives an empty text.</summary>
		public static string Truncate(string text, int maxLength)
		{
			if (text == null)
			{
				return string.Empty;
			}
			return text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}

		public static string TruncateText(string text, int maxLength) { return Truncate(text, maxLength); }
		public static string VratDelkuRetezceStrShort(string text, int maxLength) { return Truncate(text, maxLength); }
		public static string GetMax(string text, int maxLength) { return Truncate(text, maxLength); }

		/// <summary>Whether the text has nothing but white space.</summary>
		public static bool IsEmpty(string text)
		{
			return string.IsNullOrEmpty(text) || text.Trim().Length == 0;
		}


		/// <summary>Whether the text is empty or a rich text (RTF) that a text box can read.</summary>
		public static bool IsValidRichText(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return true;
			}
			using (RichTextBox box = new RichTextBox())
			{
				try
				{
					box.Rtf = text;
				}
				catch (ArgumentException)
				{
					return false;
				}
			}
			return true;
		}


		/// <summary>Whether every character of the text is one of the allowed characters.</summary>
		public static bool ContainsOnly(string text, string allowedCharacters)
		{
			foreach (char c in text ?? string.Empty)
			{
				if (allowedCharacters.IndexOf(c) < 0)
				{
					return false;
				}
			}
			return true;
		}

		public static string AppendWithDelimiter(string text, string value, string delimiter)
		{
			return string.IsNullOrEmpty(text) ? value : text + delimiter + value;
		}

		public static string TrimNumber(string text)
		{
			return (text ?? string.Empty).Trim();
		}

		/// <summary>The text with accents removed (é becomes e).</summary>
		public static string RemoveDiacritics(string text)
		{
			StringBuilder result = new StringBuilder();
			foreach (char c in (text ?? string.Empty).Normalize(NormalizationForm.FormD))
			{
				if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
				{
					result.Append(c);
				}
			}
			return result.ToString().Normalize(NormalizationForm.FormC);
		}


		public static string RemoveNotAllowedFileNameChars(string fileName, char replacement)
		{
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				fileName = fileName.Replace(c, replacement);
			}
			return fileName;
		}

		/// <summary>Whether the text can be an XML element name; the characters that cannot are returned.</summary>
		public static bool IsValidXmlName(string name, out string invalidCharacters)
		{
			StringBuilder invalid = new StringBuilder();
			for (int i = 0; i < (name ?? string.Empty).Length; i++)
			{
				char c = name[i];
				bool valid = i == 0 ? System.Xml.XmlConvert.IsStartNCNameChar(c) : System.Xml.XmlConvert.IsNCNameChar(c);
				if (!valid && invalid.ToString().IndexOf(c) < 0)
				{
					invalid.Append(c);
				}
			}
			invalidCharacters = invalid.ToString();
			return !string.IsNullOrEmpty(name) && invalid.Length == 0;
		}

		/// <summary>The plain text of a rich text.</summary>
		public static string GetPlainText(string richText)
		{
			if (string.IsNullOrEmpty(richText) || !richText.TrimStart().StartsWith(@"{\rtf"))
			{
				return richText ?? string.Empty;
			}
			using (RichTextBox box = new RichTextBox())
			{
				box.Rtf = richText;
				return box.Text;
			}
		}

		/// <summary>
		/// Whether the text is a Czech company number (IČO) in form: eight digits.
		/// </summary>
		public static bool IsCompanyIdFormat(string companyId)
		{
			if (companyId == null || companyId.Length != 8)
			{
				return false;
			}
			foreach (char c in companyId)
			{
				if (c < '0' || c > '9')
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Whether the company number's last digit is its check digit: the first seven digits
		/// weighted 8 to 2 are summed, and the check digit is (11 - sum mod 11) mod 10.
		/// </summary>
		public static bool IsValidCompanyId(string companyId)
		{
			if (!IsCompanyIdFormat(companyId))
			{
				return false;
			}
			int sum = 0;
			for (int i = 0; i < 7; i++)
			{
				sum += (companyId[i] - '0') * (8 - i);
			}
			return (11 - sum % 11) % 10 == companyId[7] - '0';
		}

		public static string GetStateName(ObjRalsalioPopDokladTypeEnum documentType, ObjRalsalioPopStavTypeEnum state) { return state.ToString(); }
		public static string GetStateText(ObjRalsalioPopDokladTypeEnum documentType, ObjRalsalioPopStavTypeEnum state) { return GetStateName(documentType, state); }

		public static string GetEntityTypeCaption(UzivatelskePoleEntityTypeEnum entityType) { return entityType.ToString(); }
		public static string English(UzivatelskePoleEntityTypeEnum entityType) { return GetEntityTypeCaption(entityType); }
		#endregion

		#region Paths and files
		/// <summary>The path with a directory separator at its end.</summary>
		public static string AddTrailingSeparator(string path)
		{
			if (string.IsNullOrEmpty(path) || path.EndsWith("\\") || path.EndsWith("/"))
			{
				return path;
			}
			return path + Path.DirectorySeparatorChar;
		}


		/// <summary>The full path, ending in a separator, so that paths under a folder start with it.</summary>
		public static string NormalizePath(string path)
		{
			return string.IsNullOrEmpty(path) ? path : AddTrailingSeparator(Path.GetFullPath(path));
		}

		/// <summary>The path with environment variables (%TEMP% and the like) filled in.</summary>
		public static string ResolvePath(string path)
		{
			return Environment.ExpandEnvironmentVariables(path ?? string.Empty);
		}

		public static string GetFileName(string path) { return Path.GetFileName(path); }
		public static string LookupDescription(string path) { return GetFileName(path); }
		public static string GetScriptName(string path) { return GetFileName(path); }

		public static string GetDirectoryName(string path) { return Path.GetDirectoryName(path); }
		public static string GetDirectoryPart(string path) { return GetDirectoryName(path); }

		public static string GetFileExtension(string path) { return Path.GetExtension(path); }

		/// <summary>The nearest directory of the path that exists, or an empty text.</summary>
		public static string GetExistingDirectory(string path)
		{
			string directory = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
			while (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
			{
				directory = Path.GetDirectoryName(directory);
			}
			return directory ?? string.Empty;
		}

		/// <summary>The path, with its directory created when missing.</summary>
		public static string PrepareFilePath(string path)
		{
			string directory = Path.GetDirectoryName(path);
			if (!string.IsNullOrEmpty(directory))
			{
				Directory.CreateDirectory(directory);
			}
			return path;
		}

		/// <summary>Whether the file can be created (an old one is replaced by an empty one).</summary>
		public static bool CanCreateFile(string fileName)
		{
			try
			{
				using (File.Create(fileName))
				{
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>Opens the file in the program the system has for it, waiting for it to end when asked.</summary>
		public static void OpenFile(string fileName, bool waitForExit, MainApplication application)
		{
			try
			{
				using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(fileName))
				{
					if (waitForExit && process != null)
					{
						process.WaitForExit();
					}
				}
			}
			catch (Exception exception)
			{
				application.ShowErrorMessage(string.Format("{0}: {1}", fileName, exception.Message));
			}
		}

		public static void OpenFileInApp(string fileName, bool waitForExit, MainApplication application) { OpenFile(fileName, waitForExit, application); }
		public static void RunExternalProgram(string fileName, bool waitForExit, MainApplication application) { OpenFile(fileName, waitForExit, application); }

		/// <summary>The default instance of SQL Server LocalDB of that version: v11.0 for 2012, MSSQLLocalDB later.</summary>
		public static string GetLocalDbVersionName(int version)
		{
			return version == 2012 ? "v11.0" : "MSSQLLocalDB";
		}


		/// <summary>A stored report layout (UTF-8 text) as a stream to load it from.</summary>
		public static MemoryStream ToStream(string data) { return new MemoryStream(Encoding.UTF8.GetBytes(data ?? string.Empty)); }

		/// <summary>A saved report layout as the UTF-8 text it is stored as.</summary>
		public static string ReadStream(Stream stream)
		{
			MemoryStream memory = stream as MemoryStream;
			if (memory != null)
			{
				return Encoding.UTF8.GetString(memory.ToArray());
			}
			using (memory = new MemoryStream())
			{
				stream.CopyTo(memory);
				return Encoding.UTF8.GetString(memory.ToArray());
			}
		}
		#endregion

		#region Prices
		/// <summary>Rounds to tenths or to whole units away from zero, or leaves the value.</summary>
		public static decimal RoundPrice(decimal value, ZaokrouhleniTypeEnum rounding)
		{
			switch (rounding)
			{
				case ZaokrouhleniTypeEnum.Desetiny:
					return Math.Round(value, 1, MidpointRounding.AwayFromZero);
				case ZaokrouhleniTypeEnum.Jednotky:
					return Math.Round(value, 0, MidpointRounding.AwayFromZero);
				default:
					return value;
			}
		}

		public static decimal CalculatePrice(decimal value, ZaokrouhleniTypeEnum rounding) { return RoundPrice(value, rounding); }
		public static decimal PlusOper(decimal value, ZaokrouhleniTypeEnum rounding) { return RoundPrice(value, rounding); }

		/// <summary>The price with the VAT rate (in per cent) added, rounded to the given decimals.</summary>
		public static decimal AddVat(decimal price, decimal vatRate, int decimals, bool useVatCoefficient)
		{
			return Math.Round(price * (100 + vatRate) / 100, decimals, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// The price without its VAT. With the VAT coefficient the VAT is the price times the rate
		/// over (100 + rate) rounded to four places, and is taken off the price; otherwise the
		/// price is divided by (100 + rate) per cent.
		/// </summary>
		public static decimal RemoveVat(decimal priceWithVat, decimal vatRate, int decimals, bool useVatCoefficient)
		{
			if (useVatCoefficient)
			{
				decimal coefficient = Math.Round(vatRate / (100 + vatRate), 4, MidpointRounding.AwayFromZero);
				return priceWithVat - Math.Round(priceWithVat * coefficient, decimals, MidpointRounding.AwayFromZero);
			}
			return Math.Round(priceWithVat * 100 / (100 + vatRate), decimals, MidpointRounding.AwayFromZero);
		}

		public static decimal CalculatePrice(decimal price, decimal vatRate, int decimals, bool useVatCoefficient) { return AddVat(price, vatRate, decimals, useVatCoefficient); }
		public static decimal CalculateWithRate(decimal priceWithVat, decimal vatRate, int decimals, bool useVatCoefficient) { return RemoveVat(priceWithVat, vatRate, decimals, useVatCoefficient); }

		/// <summary>A foreign amount in the home currency: value times the rate per quantity of units.</summary>
		public static decimal ConvertCurrency(decimal value, decimal rate, decimal quantity, int decimals)
		{
			return Math.Round(value * rate / quantity, decimals, MidpointRounding.AwayFromZero);
		}

		/// <summary>A home-currency amount in the foreign currency, the reverse of ConvertCurrency.</summary>
		public static decimal ConvertFromHomeCurrency(decimal value, decimal rate, decimal quantity, int decimals)
		{
			return Math.Round(value * quantity / rate, decimals, MidpointRounding.AwayFromZero);
		}


		/// <summary>The cost with the markup (per cent of the cost) added.</summary>
		public static decimal AddMarkup(decimal cost, decimal markup, int decimals)
		{
			return Math.Round(cost * (100 + markup) / 100, decimals, MidpointRounding.AwayFromZero);
		}

		public static decimal CalculatePriceFromMarkup(decimal cost, decimal markup, int decimals) { return AddMarkup(cost, markup, decimals); }
		public static decimal CalculateWithRate(decimal cost, decimal markup, int decimals) { return AddMarkup(cost, markup, decimals); }

		/// <summary>The price whose margin (per cent of the price) over the cost is the given one.</summary>
		public static decimal AddMargin(decimal cost, decimal margin, int decimals)
		{
			return Math.Round(cost * 100 / (100 - margin), decimals, MidpointRounding.AwayFromZero);
		}

		public static decimal CalculatePriceFromMargin(decimal cost, decimal margin, int decimals) { return AddMargin(cost, margin, decimals); }
		public static decimal CalculateWithMargin(decimal cost, decimal margin, int decimals) { return AddMargin(cost, margin, decimals); }
		public static decimal MarginOper(decimal value, decimal percent, NumberProcesingEnum mode) { return AddMargin(value, percent, 4); }

		/// <summary>A price level's change: PlusOper takes the discount off the value, MinusOper adds the markup to it.</summary>
		public static decimal PlusOper(decimal value, decimal percent, NumberProcesingEnum mode) { return ApplyDiscount(value, percent, 4); }
		public static decimal MinusOper(decimal value, decimal percent, NumberProcesingEnum mode) { return AddMarkup(value, percent, 4); }

		/// <summary>The VAT (percent) added to a net value or taken off a gross one; round false leaves the result unrounded.</summary>
		public static decimal PlusOper(decimal value, decimal percent, NumberProcesingEnum mode, bool round)
		{
			decimal result = value * (100 + percent) / 100;
			return round ? Math.Round(result, 4, MidpointRounding.AwayFromZero) : result;
		}

		public static decimal MinusOper(decimal value, decimal percent, NumberProcesingEnum mode, bool round)
		{
			decimal result = value * 100 / (100 + percent);
			return round ? Math.Round(result, 4, MidpointRounding.AwayFromZero) : result;
		}

		/// <summary>The price less the discount (per cent).</summary>
		public static decimal ApplyDiscount(decimal price, decimal discount, int decimals)
		{
			return Math.Round(price * (100 - discount) / 100, decimals, MidpointRounding.AwayFromZero);
		}

		/// <summary>A price of one type (with or without VAT) as the other type; the same type keeps it.</summary>
		public static decimal ConvertPriceType(decimal price, CenaTypeEnum fromType, decimal vatRate, CenaTypeEnum toType, bool useVatCoefficient)
		{
			if (fromType == toType)
			{
				return price;
			}
			return fromType == CenaTypeEnum.BezDPH ? AddVat(price, vatRate, 4, useVatCoefficient) : RemoveVat(price, vatRate, 4, useVatCoefficient);
		}
		#endregion

		#region Checks
		/// <summary>
		/// The three VAT rates of the company settings: each from 0 to below 100, and the rates
		/// that are set (not 0) differ from each other, since a rate is told by its value.
		/// </summary>
		public static bool CheckVatRates(decimal basicRate, decimal reducedRate, decimal thirdRate, out string errorMessage)
		{
			errorMessage = string.Empty;
			foreach (decimal rate in new decimal[] { basicRate, reducedRate, thirdRate })
			{
				if (rate < 0 || rate >= 100)
				{
					errorMessage = string.Format(StringResources.GetString("DatabaseSettings_VatRateOutOfRange"), rate);
					return false;
				}
			}
			if ((basicRate != 0 && (basicRate == reducedRate || basicRate == thirdRate)) || (reducedRate != 0 && reducedRate == thirdRate))
			{
				errorMessage = StringResources.GetString("DatabaseSettings_VatRatesEqual");
				return false;
			}
			return true;
		}

		#endregion

		#region Availability
		// The availability choices of the price list item, in the order of its combo boxes; the
		// first (index 0) is "none" and is stored as an empty code.
		private static readonly int[] AvailabilityKeys = { -1775881526, -1775881544, -1775881578, -1775881586, -1775880837, -1775880874 };

		/// <summary>The code stored for the combo box index; empty for none or an unknown index.</summary>
		public static string GetAvailabilityCode(int index)
		{
			if (index <= 0 || index >= AvailabilityKeys.Length)
			{
				return string.Empty;
			}
			return StringResources.GetString(AvailabilityKeys[index]);
		}

		/// <summary>The combo box index of the code; 0 (none) for an empty or unknown code.</summary>
		public static int GetAvailabilityIndex(string code)
		{
			for (int i = 1; i < AvailabilityKeys.Length; i++)
			{
				if (!string.IsNullOrEmpty(code) && code == StringResources.GetString(AvailabilityKeys[i]))
				{
					return i;
				}
			}
			return 0;
		}

		#endregion

		#region Tools
		/// <summary>The calculator button of the cards: starts the system calculator.</summary>
		public static void ShowCalculator()
		{
			try
			{
				System.Diagnostics.Process.Start("calc.exe");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public static void ShowSettings() { ShowCalculator(); }
		public static void Show() { ShowCalculator(); }
		public static void DeleteCalculationMove() { ShowCalculator(); }
		#endregion
	}
}
