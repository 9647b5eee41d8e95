using System;
using System.Xml;

internal sealed partial class XmlSettings
{
	private string fileName;

	private bool substituteSpecialChars;

	private bool flag;

	private XmlDocument document;

	private XmlElement rootElement;

	private XmlNode currentNode;

	private XmlNode parentNode;

	private string rootName;

	private bool forceLowerCase;

	private string section;

	public XmlSettings(string sINIFile, string strAtlas, bool force_lower_case, bool substitute_special_chars)
	{
		// A null or empty root name falls back to the built-in default name.
		if (string.IsNullOrEmpty(strAtlas))
		{
			rootName = StringDecoder.DecodeString(1675569929);
		}
		else
		{
			rootName = strAtlas;
		}
		forceLowerCase = force_lower_case;
		// Lowering the root name here keeps it consistent with other names when lower-case forcing
		// is on.
		if (forceLowerCase)
		{
			rootName = rootName.ToLower();
		}
		dk(string.Empty);
		fileName = sINIFile;
		substituteSpecialChars = substitute_special_chars;
		dm();
	}
}
