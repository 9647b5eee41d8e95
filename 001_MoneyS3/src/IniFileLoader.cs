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
}
