using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Wraps one INI file path for the kernel32 private-profile functions, which read and write keys in
/// that file.
/// </summary>
internal class IniFile
{
	private string path;

	[DllImport("kernel32")]
	private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string filePath);

	[DllImport("kernel32")]
	private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);

	/// <summary>
	/// The path is stored unchecked; the file need not exist yet.
	/// </summary>
	public IniFile(string path)
	{
		this.path = path;
	}
}
