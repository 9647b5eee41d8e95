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

	public string GetPath()
	{
		return path;
	}

	public void SetPath(string value)
	{
		path = value;
	}

	/// <summary>
	/// Reads one key of one section, or the default when the file, section or key is missing.
	/// Where kernel32 is missing (Mono), its stand-in in stubs/Kernel32Profile reads the file.
	/// </summary>
	public virtual string ReadString(string section, string key, string defaultValue)
	{
		StringBuilder result = new StringBuilder(255);
		try
		{
			GetPrivateProfileString(section, key, defaultValue, result, 255, path);
		}
		catch (System.Exception ex) when (ex is System.DllNotFoundException || ex is System.EntryPointNotFoundException)
		{
			Kernel32Profile.PrivateProfile.GetPrivateProfileString(section, key, defaultValue, result, 255, path);
		}
		return result.ToString();
	}
}
