// Stand-in for the program's hidden text table. The texts are not decoded: each member
// returns its key as text (the number as text, or the member's name).
using System.Globalization;

/// <summary>
/// Every member returns its key as text without looking anything up, so no member can fail on a
/// missing entry.
/// </summary>
internal static class StringResources
{
    /// <summary>
    /// InvariantCulture keeps the result independent of the current culture: 1234 gives "1234" and
    /// -5 gives "-5" on every machine.
    /// </summary>
    static string Key(int id) { return id.ToString(CultureInfo.InvariantCulture); }

    /// <summary>
    /// All five int members go through Key, so GetString(7), hic(7), Get(7) and
    /// GetCaptionFromResources(7) all give "7".
    /// </summary>
    public static string GetString(int id) { return Key(id); }
    /// <summary>
    /// The name is returned unchanged, so GetString("SettingsDialog_Ok") gives "SettingsDialog_Ok"
    /// as the button's text, and a null name gives null.
    /// </summary>
    public static string GetString(string name) { return name; }
    public static string hic(int id) { return Key(id); }
    public static string Get(int id) { return Key(id); }
    public static string GetCaptionFromResources(int id) { return Key(id); }

    /// <summary>
    /// nameof yields the identifier itself, so atf reads "atf", and renaming a property also
    /// changes the text it returns.
    /// </summary>
    public static string atf { get { return nameof(atf); } }
    public static string atg { get { return nameof(atg); } }
    public static string ath { get { return nameof(ath); } }
    public static string cfk { get { return nameof(cfk); } }
    public static string cho { get { return nameof(cho); } }
    public static string cib { get { return nameof(cib); } }
    public static string cic { get { return nameof(cic); } }
    public static string cig { get { return nameof(cig); } }
    public static string cih { get { return nameof(cih); } }
    public static string cik { get { return nameof(cik); } }
    public static string cip { get { return nameof(cip); } }
    public static string civ { get { return nameof(civ); } }
    public static string cix { get { return nameof(cix); } }
    public static string ciz { get { return nameof(ciz); } }
    public static string cja { get { return nameof(cja); } }
    public static string cjb { get { return nameof(cjb); } }
    public static string cjc { get { return nameof(cjc); } }
    public static string cjd { get { return nameof(cjd); } }
    public static string cje { get { return nameof(cje); } }
    public static string cjf { get { return nameof(cjf); } }
    public static string cjg { get { return nameof(cjg); } }
    public static string cjh { get { return nameof(cjh); } }
    public static string cji { get { return nameof(cji); } }
    public static string cjj { get { return nameof(cjj); } }
    public static string cjl { get { return nameof(cjl); } }
    public static string cjm { get { return nameof(cjm); } }
    public static string cjn { get { return nameof(cjn); } }
    public static string cjo { get { return nameof(cjo); } }
    public static string cjp { get { return nameof(cjp); } }
    public static string cjq { get { return nameof(cjq); } }
    /// <summary>
    /// The named properties follow the same rule, so PathSeparator returns the 13-character text
    /// "PathSeparator" rather than a single character.
    /// </summary>
    public static string AgendaDatabaseCaption { get { return nameof(AgendaDatabaseCaption); } }
    public static string BackupDatabaseCommand { get { return nameof(BackupDatabaseCommand); } }
    public static string BackupFailedMessage { get { return nameof(BackupFailedMessage); } }
    /// <summary>
    /// The three DataPathQueryPart properties give their own names, so joining them yields
    /// "DataPathQueryPart1DataPathQueryPart2DataPathQueryPart3".
    /// </summary>
    public static string DataPathQueryPart1 { get { return nameof(DataPathQueryPart1); } }
    public static string DataPathQueryPart2 { get { return nameof(DataPathQueryPart2); } }
    public static string DataPathQueryPart3 { get { return nameof(DataPathQueryPart3); } }
    public static string OverwriteFileQuestion { get { return nameof(OverwriteFileQuestion); } }
    public static string PathSeparator { get { return nameof(PathSeparator); } }
}
