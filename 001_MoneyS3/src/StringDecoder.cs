/// <summary>
/// Stand-in for the program's hidden-string decoder: it decodes nothing and returns the key itself
/// as text, so every hidden text, name and format reads as its number.
/// </summary>
internal static class StringDecoder
{
	public static string DecodeString(int key)
	{
		return key.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
