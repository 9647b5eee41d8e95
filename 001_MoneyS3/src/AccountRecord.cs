using System.IO;
using MoneyS3;

/// <summary>
/// Holds one account's code, name and amount plus a set of flags, texts and Money S3 access-right
/// states; only the first three are set by the constructor, the rest keep their defaults.
/// </summary>
internal sealed class AccountRecord
{
	private string code;

	private string name;

	private decimal amount;

	private string text1;

	private bool flag1;

	private string text2;

	private string text3;

	private int number;

	private string text4;

	private S3AccessRightsStatus right1;

	private S3AccessRightsStatus right2;

	private S3AccessRightsStatus right3;

	private S3AccessRightsStatus right4;

	private bool flag2;

	private bool flag3;

	private S3AccessRightsStatus right5;

	private bool flag4;

	private S3AccessRightsStatus right6;

	private S3AccessRightsStatus right7;

	private S3AccessRightsStatus right8;

	private S3AccessRightsStatus right9;

	private S3AccessRightsStatus right10;

	private S3AccessRightsStatus right11;

	private S3AccessRightsStatus right12;

	private S3AccessRightsStatus right13;

	private S3AccessRightsStatus right14;

	private S3AccessRightsStatus right15;

	private S3AccessRightsStatus right16;

	private S3AccessRightsStatus right17;

	private S3AccessRightsStatus right18;

	private S3AccessRightsStatus right19;

	private S3AccessRightsStatus right20;

	private S3AccessRightsStatus right21;

	private S3AccessRightsStatus right22;

	private S3AccessRightsStatus right23;

	private S3AccessRightsStatus right24;

	private S3AccessRightsStatus right25;

	private S3AccessRightsStatus right26;

	private S3AccessRightsStatus right27;

	private S3AccessRightsStatus right28;

	private S3AccessRightsStatus right29;

	private S3AccessRightsStatus right30;

	private S3AccessRightsStatus right31;

	private S3AccessRightsStatus right32;

	private S3AccessRightsStatus right33;

	private S3AccessRightsStatus right34;

	/// <summary>
	/// Stores the arguments as given; no check is made for null codes or names or for negative
	/// amounts.
	/// </summary>
	public AccountRecord(string s1, string s2, decimal dec)
	{
		code = s1;
		name = s2;
		amount = dec;
	}

	/// <summary>
	/// Opens the session of company <c>name</c> in data folder <c>code</c>: the company folder must
	/// exist, and the access rights come from its session file (INI or DAT, through IniFileLoader):
	/// section Rights, keys Items and PriceList (a S3AccessRightsStatus name or number; missing means
	/// None), and section Prices, key SecondPrice ("1" uses the second price). On failure GetErrorText() tells
	/// what was missing.
	/// </summary>
	public bool OpenSession()
	{
		text1 = string.Empty;
		string folder = Path.Combine(code, name);
		if (string.IsNullOrEmpty(name) || !Directory.Exists(folder))
		{
			text1 = folder;
			return false;
		}
		IniFileLoader loader = new IniFileLoader(Path.Combine(folder, "Session.ini"));
		right1 = ParseRight(loader.ReadString("Rights", "Items", string.Empty));
		right2 = ParseRight(loader.ReadString("Rights", "PriceList", string.Empty));
		flag1 = loader.ReadString("Prices", "SecondPrice", "0") == "1";
		loader.Close();
		return true;
	}

	/// <summary>
	/// Why the session did not open.
	/// </summary>
	public string GetErrorText()
	{
		return text1;
	}

	/// <summary>
	/// Access right to the items (0 = none).
	/// </summary>
	public int GetItemsRight()
	{
		return (int)right1;
	}

	/// <summary>
	/// Access right to the price list (0 = none).
	/// </summary>
	public int GetPriceListRight()
	{
		return (int)right2;
	}

	/// <summary>
	/// Whether the second price is used.
	/// </summary>
	public bool UsesSecondPrice()
	{
		return flag1;
	}

	private static S3AccessRightsStatus ParseRight(string text)
	{
		S3AccessRightsStatus right;
		return System.Enum.TryParse(text, true, out right) ? right : S3AccessRightsStatus.None;
	}
}
