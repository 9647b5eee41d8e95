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
		SelectSection(string.Empty);
		fileName = sINIFile;
		substituteSpecialChars = substitute_special_chars;
		LoadDocument();
	}

	/// <summary>
	/// Settings given as XML text (the form the import task uses for settings kept in the data
	/// file): a document that does not parse throws.
	/// </summary>
	public XmlSettings(string xml, bool force_lower_case)
	{
		flag = true;
		rootName = StringDecoder.DecodeString(1675569929);
		forceLowerCase = force_lower_case;
		if (forceLowerCase)
		{
			rootName = rootName.ToLower();
		}
		SelectSection(string.Empty);
		fileName = xml;
		LoadDocument();
	}

	/// <summary>
	/// Selects the current section.
	/// </summary>
	public void SelectSection(string sectionName)
	{
		section = forceLowerCase ? sectionName.ToLower() : sectionName;
	}

	/// <summary>
	/// Loads the document: from the text when the settings were given as text, else from the file,
	/// or a new document holding only the root element when the file does not exist.
	/// </summary>
	private void LoadDocument()
	{
		document = new XmlDocument();
		if (flag)
		{
			document.LoadXml(fileName);
		}
		else if (System.IO.File.Exists(fileName))
		{
			document.Load(fileName);
		}
		rootElement = document.DocumentElement;
		if (rootElement == null)
		{
			rootElement = document.CreateElement(XmlConvert.EncodeLocalName(rootName));
			document.AppendChild(rootElement);
		}
	}

	/// <summary>
	/// The text of element root/section/key, or the default when either element is missing.
	/// Element names are compared decoded (XmlConvert), so names that are not valid XML names can
	/// be stored encoded.
	/// </summary>
	public string ReadString(string sectionName, string key, string defaultValue)
	{
		SelectSection(sectionName);
		parentNode = FindChild(rootElement, section);
		currentNode = parentNode == null ? null : FindChild(parentNode, forceLowerCase ? key.ToLower() : key);
		return currentNode == null ? defaultValue : currentNode.InnerText;
	}

	/// <summary>
	/// A flag: "1" or "true" (any case) is true, any other stored text false.
	/// </summary>
	public bool ReadBool(string sectionName, string key, bool defaultValue)
	{
		string value = ReadString(sectionName, key, null);
		if (value == null)
		{
			return defaultValue;
		}
		value = value.Trim();
		return value == "1" || string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Releases the document.
	/// </summary>
	public void Release()
	{
		currentNode = null;
		parentNode = null;
		rootElement = null;
		document = null;
	}

	private XmlNode FindChild(XmlNode parent, string name)
	{
		foreach (XmlNode child in parent.ChildNodes)
		{
			if (child.NodeType == XmlNodeType.Element && string.Equals(forceLowerCase ? XmlConvert.DecodeName(child.LocalName).ToLower() : XmlConvert.DecodeName(child.LocalName), name, StringComparison.Ordinal))
			{
				return child;
			}
		}
		return null;
	}
}
