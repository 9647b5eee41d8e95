using System.IO;
using MoneyS3;
using mon2kdbe;

internal sealed partial class IniFileLoader : IniFile
{
	private MoneyS3INIFileType fileType;

	private BFTableClass table;

	/// <summary>
	/// Picks the settings format: a sibling file with the decoded extension means DAT, otherwise
	/// plain INI.
	/// </summary>
	public IniFileLoader(string path)
		: base(path)
	{
		string text = Path.ChangeExtension(GetPath(), StringDecoder.DecodeString(1675570092));
		if (File.Exists(text))
		{
			fileType = MoneyS3INIFileType.DAT;
			SetPath(text);
		}
		else
		{
			fileType = MoneyS3INIFileType.INI;
		}
		// Only the DAT format needs the extra load step.
		if (fileType == MoneyS3INIFileType.DAT)
		{
			OpenTable();
		}
	}

	/// <summary>
	/// Opens the DAT file as a table of settings, one record per key; a file that does not open
	/// leaves no table, and every key then reads as its default.
	/// </summary>
	private void OpenTable()
	{
		table = new BFTableClass();
		if (table.Open(GetPath()) != 0)
		{
			table = null;
		}
	}

	/// <summary>
	/// INI: the base read. DAT: the value of the first record whose section and key match, without
	/// regard to case.
	/// </summary>
	public override string ReadString(string section, string key, string defaultValue)
	{
		if (fileType == MoneyS3INIFileType.INI)
		{
			return base.ReadString(section, key, defaultValue);
		}
		if (table == null || table.RecCount == 0)
		{
			return defaultValue;
		}
		table.Top();
		do
		{
			if (string.Equals(RecordHelper.GetString(table, "Section"), section, System.StringComparison.OrdinalIgnoreCase) && string.Equals(RecordHelper.GetString(table, "Key"), key, System.StringComparison.OrdinalIgnoreCase))
			{
				return RecordHelper.GetString(table, "Value");
			}
		}
		while (table.Next() != 1);
		return defaultValue;
	}

	/// <summary>
	/// Closes the DAT table; an INI loader holds nothing open.
	/// </summary>
	public void Close()
	{
		if (table != null)
		{
			table.Close();
			table = null;
		}
	}
}
