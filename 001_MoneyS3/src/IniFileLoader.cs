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
		string text = Path.ChangeExtension(cz(), StringDecoder.DecodeString(1675570092));
		if (File.Exists(text))
		{
			fileType = MoneyS3INIFileType.DAT;
			cz(text);
		}
		else
		{
			fileType = MoneyS3INIFileType.INI;
		}
		// Only the DAT format needs the extra load step.
		if (fileType == MoneyS3INIFileType.DAT)
		{
			jr();
		}
	}

	/// <summary>
	/// Opens the DAT file as a table of settings, one record per key; a file that does not open
	/// leaves no table, and every key then reads as its default.
	/// </summary>
	private void jr()
	{
		table = new BFTableClass();
		if (table.Open(cz()) != 0)
		{
			table = null;
		}
	}

	/// <summary>
	/// INI: the base read. DAT: the value of the first record whose section and key match, without
	/// regard to case.
	/// </summary>
	public override string __nf7483eaab141109c730c915f(string section, string key, string defaultValue)
	{
		if (fileType == MoneyS3INIFileType.INI)
		{
			return base.__nf7483eaab141109c730c915f(section, key, defaultValue);
		}
		if (table == null || table.RecCount == 0)
		{
			return defaultValue;
		}
		table.Top();
		do
		{
			if (string.Equals(RecordHelper.cx(table, "Section"), section, System.StringComparison.OrdinalIgnoreCase) && string.Equals(RecordHelper.cx(table, "Key"), key, System.StringComparison.OrdinalIgnoreCase))
			{
				return RecordHelper.cx(table, "Value");
			}
		}
		while (table.Next() != 1);
		return defaultValue;
	}

	/// <summary>
	/// Closes the DAT table; an INI loader holds nothing open.
	/// </summary>
	public void dr()
	{
		if (table != null)
		{
			table.Close();
			table = null;
		}
	}
}
