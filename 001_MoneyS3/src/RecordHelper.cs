using System;
using System.Globalization;
using mon2kdbe;

/// <summary>
/// Reads one field of the current record of a Money S3 table as text, whole number, flag or amount.
/// An empty field reads as the empty text, 0, false or 0M.
/// </summary>
internal static class RecordHelper
{
	public static string GetString(BFTableClass table, string field)
	{
		object value = table.get_Value(field);
		return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	public static int GetInt(BFTableClass table, string field)
	{
		object value = table.get_Value(field);
		return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
	}

	public static bool GetBool(BFTableClass table, string field)
	{
		object value = table.get_Value(field);
		return value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
	}

	public static decimal GetDecimal(BFTableClass table, string field)
	{
		object value = table.get_Value(field);
		return value == null ? 0M : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
	}
}
